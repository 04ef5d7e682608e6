#pragma warning disable

namespace On.DralaTo.Content {
	public static partial class PotMobileSkills {
		/// <summary>
		/// Has the same shape as the static RegisterSkills target. A hook invokes it with a body
		/// prefab to run the original registration. The attribute only hides the delegate from
		/// editor completion lists and does not change how it runs.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public delegate void orig_RegisterSkills(global::UnityEngine.GameObject bodyPrefab);
		/// <summary>
		/// Handler shape for RegisterSkills. Because orig comes first, the handler can run code
		/// before, after or instead of the original. It may also pass orig a different prefab than
		/// the one it received.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public delegate void hook_RegisterSkills(On.DralaTo.Content.PotMobileSkills.orig_RegisterSkills orig, global::UnityEngine.GameObject bodyPrefab);
		/// <summary>
		/// Subscribing with += installs the handler on the target method, and -= takes it out. The
		/// custom add and remove accessors keep no delegate field here, so the registrations live
		/// only in HookEndpointManager.
		/// </summary>
		public static event hook_RegisterSkills RegisterSkills {
			add {
				// Asks for a static method named RegisterSkills, public or not, whose single
				// parameter is a GameObject. The explicit Type array means an overload with other
				// parameters is never chosen. Renaming the target or changing its parameters
				// breaks the match, and GetMethod then returns null.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_RegisterSkills>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills).GetMethod("RegisterSkills", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::UnityEngine.GameObject)}, null), value);
			}
			// Removal works only if it names the same method and the same delegate that was added.
			// A handler written as a lambda must therefore be kept in a variable so that exactly
			// that delegate can be unsubscribed.
			remove {
				// Uses the same name, flags and parameter types as the add accessor; if either
				// lookup is edited, the other must change with it or the two resolve different
				// targets.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_RegisterSkills>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills).GetMethod("RegisterSkills", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::UnityEngine.GameObject)}, null), value);
			}
		}

		/// <summary>
		/// Receives the object under construction as self; invoking it runs the original
		/// parameterless constructor body on that object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public delegate void orig_ctor(global::DralaTo.Content.PotMobileSkills self);
		/// <summary>
		/// self is already allocated when the handler starts. State that the original constructor
		/// assigns is only set once orig has been called, so code placed before that call sees the
		/// fields at their default values.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public delegate void hook_ctor(On.DralaTo.Content.PotMobileSkills.orig_ctor orig, global::DralaTo.Content.PotMobileSkills self);
		/// <summary>
		/// Hooks object construction rather than a named method, so the lookup below uses
		/// GetConstructor instead of GetMethod.
		/// </summary>
		public static event hook_ctor ctor {
			add {
				// Instance flags combined with an empty Type array select only the parameterless
				// instance constructor. A constructor that takes arguments is not covered by this
				// event.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
			}
			remove {
				// Must mirror the constructor lookup in add exactly, so that the manager removes
				// the handler from the same constructor it was attached to.
				global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
			}
		}

		public static partial class PotMobileSuicide {
			/// <summary>
			/// Hook types for PotMobileSuicide. orig_OnEnter carries only the state instance
			/// because the target OnEnter takes no arguments.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_OnEnter(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide self);
			/// <summary>
			/// A handler that never calls orig skips the original entry logic of this state
			/// entirely. Calling orig first lets the handler adjust the state after that logic has
			/// run.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.PotMobileSkills.PotMobileSuicide self);
			/// <summary>
			/// Targets the OnEnter declared on PotMobileSuicide itself; the typeof in the lookup
			/// names the nested type, so OnEnter on the other nested states is not affected.
			/// </summary>
			public static event hook_OnEnter OnEnter {
				add {
					// Instance flags are used here, unlike RegisterSkills, because OnEnter is an
					// instance method. A static method with this name would not match.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Repeats the add lookup so the same OnEnter method is found when
					// unsubscribing.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// The target returns an EntityStates.InterruptPriority, so orig returns the value the
			/// original code computes.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide self);
			/// <summary>
			/// The handler has to return an InterruptPriority itself. It can pass on orig's result
			/// or return another value, and whatever it returns is what every caller of the method
			/// receives.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.PotMobileSkills.PotMobileSuicide self);
			/// <summary>
			/// Subscribing changes the result of GetMinimumInterruptPriority for every
			/// PotMobileSuicide instance, because the hook is attached to the method and not to one
			/// object.
			/// </summary>
			public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority {
				add {
					// Looks up the parameterless instance overload named
					// GetMinimumInterruptPriority on PotMobileSuicide.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same lookup as in add, so the handler is detached from the method it was
					// attached to.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original parameterless constructor of PotMobileSuicide on self.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_ctor(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide self);
			/// <summary>
			/// Any setup the handler adds after calling orig runs on every newly constructed
			/// PotMobileSuicide.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobileSkills.PotMobileSuicide self);
			/// <summary>
			/// Intercepts construction of PotMobileSuicide objects. This is a separate event from
			/// the outer PotMobileSkills constructor hook.
			/// </summary>
			public static event hook_ctor ctor {
				add {
					// The empty Type array restricts the match to the parameterless instance
					// constructor of the nested type.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Must use the same constructor lookup as add for removal to find the
					// registration.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSuicide).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}
		}
		public static partial class PotMobileJump {
			/// <summary>
			/// Takes no arguments because a static constructor has neither an instance nor
			/// parameters.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_cctor();
			/// <summary>
			/// The handler shape receives only orig. Invoking it runs the original type
			/// initialiser.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_cctor(orig_cctor orig);

				/// <summary>
				/// Hook types for PotMobileJump begin here. orig_OnEnter runs the original entry
				/// logic for the given state instance.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_OnEnter(global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// The handler sees the state as self and can run code around the original entry logic
			/// or replace it by not calling orig.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// Attaches to the OnEnter of PotMobileJump only, as fixed by the typeof in the lookup.
			/// </summary>
			public static event hook_OnEnter OnEnter {
				add {
					// Resolves an instance method named OnEnter with no parameters, public or not.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup so that -= detaches from the same OnEnter.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Invoking this runs the original FixedUpdate body for the state instance.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_FixedUpdate(global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// The handler runs on every call of FixedUpdate, so any work placed in it is repeated
			/// each time and adds to the cost of each call. Skipping orig stops the original
			/// per-call logic.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// Subscribing affects FixedUpdate on every PotMobileJump instance, including instances
			/// that already exist.
			/// </summary>
			public static event hook_FixedUpdate FixedUpdate {
				add {
					// Matches only the parameterless instance FixedUpdate declared on
					// PotMobileJump.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same name, flags and empty parameter list as add, so both accessors resolve
					// one method.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original Explode body for the given PotMobileJump instance.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_Explode(global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// A handler can run code before or after the original Explode, or suppress it by not
			/// invoking orig.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_Explode(orig_Explode orig, global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// Exposes Explode as a subscribable hook even though the lookup below also accepts a
			/// non-public target.
			/// </summary>
			public static event hook_Explode Explode {
				add {
					// The NonPublic flag is what allows a private or protected Explode to be
					// found. Without it, only a public method would match.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Explode>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("Explode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Detaches from the same Explode method that add resolved.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Explode>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("Explode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Returns the InterruptPriority that the original PotMobileJump code computes.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// The handler's return value becomes the method's result. For example, a handler that
			/// returns orig(self) unchanged leaves behaviour as it was.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// Hooks GetMinimumInterruptPriority on PotMobileJump only. The same-named method on
			/// other nested types has its own event.
			/// </summary>
			public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority {
				add {
					// Resolves the parameterless instance GetMinimumInterruptPriority, public or
					// not.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same lookup as add for the matching removal.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original parameterless constructor body of PotMobileJump on self.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_ctor(global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// Code before the orig call runs while the constructor's own assignments have not yet
			/// been made.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobileSkills.PotMobileJump self);
			/// <summary>
			/// Intercepts construction of PotMobileJump instances.
			/// </summary>
			public static event hook_ctor ctor {
				add {
					// Selects the parameterless instance constructor through an empty Type array.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup so the constructor hook can be removed.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileJump).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}
		}
		public static partial class PotMobileDeath {
			/// <summary>
			/// Static-constructor delegate for PotMobileDeath. It carries no instance and no
			/// arguments.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_cctor();
			/// <summary>
			/// Receives only orig. Invoking it runs the original type initialiser of
			/// PotMobileDeath.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_cctor(orig_cctor orig);

				/// <summary>
				/// Hook types for PotMobileDeath begin here. orig_OnEnter runs that state's
				/// original entry logic.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_OnEnter(global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// Omitting the orig call replaces the original OnEnter of PotMobileDeath entirely.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// Bound to OnEnter on PotMobileDeath through the typeof in the lookup.
			/// </summary>
			public static event hook_OnEnter OnEnter {
				add {
					// Finds a parameterless instance OnEnter, public or not.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same lookup as add, so -= reaches the registration made by +=.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original FixedUpdate of PotMobileDeath for self.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_FixedUpdate(global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// The handler runs on each FixedUpdate call of every PotMobileDeath instance while it
			/// is subscribed.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// Subscribing here does not touch FixedUpdate on PotMobileJump or PotMobileSpawn,
			/// which have their own events.
			/// </summary>
			public static event hook_FixedUpdate FixedUpdate {
				add {
					// Matches the parameterless instance FixedUpdate on PotMobileDeath.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup for removal.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original ExplodeServer body for the given instance.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_ExplodeServer(global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// The handler wraps ExplodeServer. Whether and when the original runs depends only on
			/// where the handler calls orig.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_ExplodeServer(orig_ExplodeServer orig, global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// Exposes ExplodeServer, a parameterless instance method, as a subscribable hook.
			/// </summary>
			public static event hook_ExplodeServer ExplodeServer {
				add {
					// Resolves ExplodeServer by exact name. A method with a different name on this
					// type is not matched.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ExplodeServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("ExplodeServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same lookup as add, so the handler is detached from ExplodeServer.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ExplodeServer>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("ExplodeServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Returns the InterruptPriority computed by the original PotMobileDeath code.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// The handler must produce an InterruptPriority, either orig's result or a value of
			/// its own, and callers receive that value.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// Hooks GetMinimumInterruptPriority on PotMobileDeath only.
			/// </summary>
			public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority {
				add {
					// Finds the parameterless instance overload of GetMinimumInterruptPriority.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup for the matching removal.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original parameterless constructor of PotMobileDeath on self.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_ctor(global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// State that the original constructor sets is present only after orig returns.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobileSkills.PotMobileDeath self);
			/// <summary>
			/// Intercepts construction of PotMobileDeath instances.
			/// </summary>
			public static event hook_ctor ctor {
				add {
					// The empty Type array limits the match to the parameterless instance
					// constructor.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same constructor lookup as add, so the hook can be removed.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileDeath).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}
		}
		public static partial class PotMobileSpawn {
			/// <summary>
			/// Static-constructor delegate for PotMobileSpawn. It takes no instance and no
			/// arguments.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_cctor();
			/// <summary>
			/// Receives only orig, which runs the original type initialiser of PotMobileSpawn.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_cctor(orig_cctor orig);

				/// <summary>
				/// Hook types for PotMobileSpawn begin here. orig_OnEnter runs that state's
				/// original entry logic.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_OnEnter(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// A handler can act on entry to the spawn state before or after the original logic, or
			/// in place of it.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_OnEnter(orig_OnEnter orig, global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Bound to OnEnter on PotMobileSpawn by the typeof in the lookup.
			/// </summary>
			public static event hook_OnEnter OnEnter {
				add {
					// Resolves a parameterless instance OnEnter, public or not.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup for removal.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnEnter>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnEnter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// PotMobileSpawn is the only type in this file with an Update hook. Invoking orig runs
			/// the original Update body.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_Update(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// The handler runs on every Update call, so any cost it adds is paid on each call for
			/// every instance.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_Update(orig_Update orig, global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Hooks Update separately from FixedUpdate; subscribing to one leaves the other
			/// unchanged.
			/// </summary>
			public static event hook_Update Update {
				add {
					// Matches the parameterless instance Update on PotMobileSpawn.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Update>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same lookup as add, so -= detaches from Update.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Update>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original FixedUpdate of PotMobileSpawn for self.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_FixedUpdate(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// The handler wraps each FixedUpdate call, and skipping orig stops the original
			/// per-call logic.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Affects FixedUpdate on PotMobileSpawn only.
			/// </summary>
			public static event hook_FixedUpdate FixedUpdate {
				add {
					// Resolves the parameterless instance FixedUpdate, public or not.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup for removal.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// OnExit appears only on PotMobileSpawn in this file. Invoking orig runs the original
			/// exit logic.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_OnExit(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Work a handler places after orig runs once the original exit logic has finished.
			/// Omitting orig skips that logic.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_OnExit(orig_OnExit orig, global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Pairs with the OnEnter event above, so a handler can act at both the start and the
			/// end of the spawn state.
			/// </summary>
			public static event hook_OnExit OnExit {
				add {
					// Finds a parameterless instance OnExit by exact name.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_OnExit>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same lookup as add, so the OnExit hook can be removed.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_OnExit>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("OnExit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Returns the InterruptPriority computed by the original PotMobileSpawn code.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority orig_GetMinimumInterruptPriority(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// The handler's returned value replaces the method's result for every caller.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate global::EntityStates.InterruptPriority hook_GetMinimumInterruptPriority(orig_GetMinimumInterruptPriority orig, global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Hooks GetMinimumInterruptPriority on PotMobileSpawn only.
			/// </summary>
			public static event hook_GetMinimumInterruptPriority GetMinimumInterruptPriority {
				add {
					// Resolves the parameterless instance overload, public or not.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Mirrors the add lookup for removal.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GetMinimumInterruptPriority>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetMethod("GetMinimumInterruptPriority", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}

			/// <summary>
			/// Runs the original parameterless constructor of PotMobileSpawn on self.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void orig_ctor(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Fields the original constructor assigns are only set once orig has returned.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.PotMobileSkills.PotMobileSpawn self);
			/// <summary>
			/// Intercepts construction of PotMobileSpawn instances.
			/// </summary>
			public static event hook_ctor ctor {
				add {
					// The empty Type array limits the match to the parameterless instance
					// constructor.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
				remove {
					// Same constructor lookup as add, so unsubscribing finds the registration made
					// when the handler was added.
					global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>((global::System.Reflection.MethodBase)typeof(global::DralaTo.Content.PotMobileSkills.PotMobileSpawn).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
				}
			}
		}
	}
}
