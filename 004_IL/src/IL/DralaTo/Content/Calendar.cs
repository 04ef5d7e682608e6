/*
 * Lets other code rewrite the IL of methods and constructors on DralaTo.Content.Calendar and four
 * types nested in it, through static events. Subscribing with += finds the target by reflection
 * from its name and exact parameter types, then passes the ILContext.Manipulator to
 * HookEndpointManager.Modify so the target's body is changed. Unsubscribing with -= repeats the
 * same lookup and calls HookEndpointManager.Unmodify. No state is held here: the lookup runs again
 * on each add and remove, and HookEndpointManager keeps the registrations. The nested static
 * classes copy the nesting of the target types, so each event's path mirrors its target.
 */
namespace IL.DralaTo.Content
{
    using global::System;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;

    using MonoMod.Cil;

    using MonoMod.RuntimeDetour.HookGen;


    /// <summary>
    /// Holds the events for members declared directly on Calendar. Each event name repeats its
    /// target method's name, and ctor stands for the parameterless instance constructor.
    /// </summary>
    public static class Calendar
    {
        /// <summary>
        /// Targets Init with no parameters. The empty Type array matters because GetMethod with a
        /// types argument only matches an overload whose parameter list is exactly that list, so an
        /// Init overload that takes arguments would not be picked.
        /// </summary>
        public static event ILContext.Manipulator Init{
            add{
                // A subscriber's manipulator receives an ILContext over Init's body and edits its
                // instructions there. The cast to Delegate is needed because
                // HookEndpointManager.Modify takes a plain Delegate rather than the Manipulator
                // type.
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
            } 
            remove{
                // Unmodify gets whatever delegate was passed to -=. Code that removes a hook
                // should therefore keep the delegate it added. A freshly written lambda with a new
                // closure does not compare equal to the first one and would not match the
                // registration.
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
            }
        }
        
        /// <summary>
        /// The target's parameters are the orig_InflictDot_refInflictDotInfo delegate from the
        /// On.RoR2.DotController namespace and an InflictDotInfo. So the target is itself an
        /// On-hook handler, and this event rewrites that handler's IL, not the game method's.
        /// </summary>
        public static event ILContext.Manipulator DotController_InflictDot_refInflictDotInfo{
            add{
                // MakeByRefType turns InflictDotInfo into InflictDotInfo&, which matches the ref
                // parameter. With plain typeof(InflictDotInfo) the signatures would differ and
                // GetMethod would find no method.
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetMethod("DotController_InflictDot_refInflictDotInfo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(On.RoR2.DotController.orig_InflictDot_refInflictDotInfo), typeof(global::RoR2.InflictDotInfo).MakeByRefType() }, null),(Delegate)value);
            } 
            remove{
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetMethod("DotController_InflictDot_refInflictDotInfo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(On.RoR2.DotController.orig_InflictDot_refInflictDotInfo), typeof(global::RoR2.InflictDotInfo).MakeByRefType() }, null),(Delegate)value); 
            }
        }
        
        /// <summary>
        /// Matches a handler that takes the orig_RecalculateStats delegate first and the
        /// CharacterBody second. The types array must keep this order for the lookup to match.
        /// </summary>
        public static event ILContext.Manipulator CharacterBody_RecalculateStats{
            add{
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetMethod("CharacterBody_RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody) }, null),(Delegate)value);
            } 
            remove{
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetMethod("CharacterBody_RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody) }, null),(Delegate)value); 
            }
        }
        
        /// <summary>
        /// The parameters are a CharacterBody and R2API's RecalculateStatsAPI.StatHookEventArgs.
        /// The flags name Instance but not Static, so the lookup only finds this method while it is
        /// declared as an instance method.
        /// </summary>
        public static event ILContext.Manipulator RecalculateStatsAPI_GetStatCoefficients{
            add{
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::RoR2.CharacterBody), typeof(R2API.RecalculateStatsAPI.StatHookEventArgs) }, null),(Delegate)value);
            } 
            remove{
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::RoR2.CharacterBody), typeof(R2API.RecalculateStatsAPI.StatHookEventArgs) }, null),(Delegate)value); 
            }
        }
        
        /// <summary>
        /// Another target with no parameters; as with Init, only an instance overload with an empty
        /// parameter list matches.
        /// </summary>
        public static event ILContext.Manipulator AssignItemModels{
            add{
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
            } 
            remove{
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
            }
        }
        
        /// <summary>
        /// Matches the instance overload whose single parameter is an R2API.ItemDisplayRuleDict.
        /// </summary>
        public static event ILContext.Manipulator PopulateItemDisplayRules{
            add{
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(R2API.ItemDisplayRuleDict) }, null),(Delegate)value);
            } 
            remove{
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(R2API.ItemDisplayRuleDict) }, null),(Delegate)value); 
            }
        }
        
        /// <summary>
        /// GetConstructor with Instance and an empty types array finds the parameterless instance
        /// constructor. A static constructor is not matched because BindingFlags.Static is absent.
        /// </summary>
        public static event ILContext.Manipulator ctor{
            add{
                HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
            } 
            remove{
                HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
            }
        }
        /// <summary>
        /// Every lookup in this class uses typeof(Calendar.SyncedCalendarBehaviour). If that nested
        /// type is renamed or moved, these references and this class's name have to change with it.
        /// </summary>
        public static class SyncedCalendarBehaviour
        { 
            /// <summary>
            /// Matches the OnStackChanged overload that takes a single bool; an overload with any
            /// other parameter type is not picked.
            /// </summary>
            public static event ILContext.Manipulator OnStackChanged{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("OnStackChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(bool) }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("OnStackChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(bool) }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Matches FixedUpdate with no parameters, declared as an instance method.
            /// </summary>
            public static event ILContext.Manipulator FixedUpdate{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Matches SetDayOfWeek taking one System.DayOfWeek. The type is written fully
            /// qualified here, as in the lookup.
            /// </summary>
            public static event ILContext.Manipulator SetDayOfWeek{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("SetDayOfWeek", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::System.DayOfWeek) }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("SetDayOfWeek", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::System.DayOfWeek) }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Resolves the parameterless instance constructor of SyncedCalendarBehaviour, in the
            /// same way as the outer ctor event.
            /// </summary>
            public static event ILContext.Manipulator ctor{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
        } 
        /// <summary>
        /// This type's two constructors are told apart only by their types arrays. The ctor event
        /// uses an empty array, and ctor_DayOfWeek_NetworkInstanceId uses DayOfWeek followed by
        /// NetworkInstanceId.
        /// </summary>
        public static class SyncDayOfWeek
        { 
            public static event ILContext.Manipulator ctor{
                add{
                    // Resolves only the parameterless instance constructor; the two-argument
                    // constructor is reached through the next event.
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// The order of parameter types matters. A constructor declared as (DayOfWeek,
            /// NetworkInstanceId) matches, and one declared in the reverse order would not.
            /// </summary>
            public static event ILContext.Manipulator ctor_DayOfWeek_NetworkInstanceId{
                add{
                    // NetworkInstanceId comes from UnityEngine.Networking, the same namespace as
                    // the writer and reader types used by Serialize and Deserialize below.
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof( global::System.DayOfWeek), typeof( global::UnityEngine.Networking.NetworkInstanceId) }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof( global::System.DayOfWeek), typeof( global::UnityEngine.Networking.NetworkInstanceId) }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Matches Serialize taking one UnityEngine.Networking.NetworkWriter; an overload with
            /// a different writer type is not picked.
            /// </summary>
            public static event ILContext.Manipulator Serialize{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Serialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::UnityEngine.Networking.NetworkWriter) }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Serialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::UnityEngine.Networking.NetworkWriter) }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Matches Deserialize taking one UnityEngine.Networking.NetworkReader, looked up the
            /// same way as Serialize.
            /// </summary>
            public static event ILContext.Manipulator Deserialize{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Deserialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::UnityEngine.Networking.NetworkReader) }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Deserialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ typeof(global::UnityEngine.Networking.NetworkReader) }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Matches OnReceived with no parameters, as an instance method.
            /// </summary>
            public static event ILContext.Manipulator OnReceived{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("OnReceived", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("OnReceived", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
        } 
        /// <summary>
        /// Exposes two targets on CalendarEffectController: its Start method and its parameterless
        /// constructor.
        /// </summary>
        public static class CalendarEffectController
        { 
            /// <summary>
            /// Matches Start with no parameters, as an instance method.
            /// </summary>
            public static event ILContext.Manipulator Start{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Resolves the parameterless instance constructor of CalendarEffectController.
            /// </summary>
            public static event ILContext.Manipulator ctor{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
        } 
        /// <summary>
        /// Exposes two targets on ClockHandController: Update and the parameterless constructor.
        /// </summary>
        public static class ClockHandController
        { 
            /// <summary>
            /// Matches Update with no parameters, as an instance method.
            /// </summary>
            public static event ILContext.Manipulator Update{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
            
            /// <summary>
            /// Resolves the parameterless instance constructor of ClockHandController, with the
            /// same flags as every other ctor event here.
            /// </summary>
            public static event ILContext.Manipulator ctor{
                add{
                    HookEndpointManager.Modify(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value);
                } 
                remove{
                    HookEndpointManager.Unmodify(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetConstructor( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.DefaultBinder, new Type[]{ }, null),(Delegate)value); 
                }
            }
        }
    }
}
