/*
 * Lets callers place detours on methods and constructors of DralaTo.Content.ShrineAegis and its
 * nested ShrineAegisVisuals type. Each target has two delegates. The orig_ delegate matches the
 * target's signature with the instance as its first parameter, and the hook_ delegate takes that
 * orig plus the same arguments. Adding a hook to an event looks up the member by reflection and
 * passes it to HookEndpointManager.Add; removing it passes the member to Remove. Nothing is stored
 * here, and the hook decides whether and when orig continues into the target.
 */
namespace On.DralaTo.Content
{
  public static class ShrineAegis
  {
    /// <summary>
    /// EditorBrowsableState.Never only hides this delegate type from editor completion lists; it
    /// has no effect at run time.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_SetHooks(global::DralaTo.Content.ShrineAegis self);

    /// <summary>
    /// Whatever this hook returns is what callers of SetHooks see. If the hook never invokes orig,
    /// the target's body is skipped for that call.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_SetHooks(orig_SetHooks orig, global::DralaTo.Content.ShrineAegis self);

    /// <summary>
    /// Adding a hook_SetHooks detours the parameterless instance SetHooks of ShrineAegis. Each add
    /// or remove repeats the reflection lookup.
    /// </summary>
    public static event hook_SetHooks SetHooks
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_SetHooks>(
          typeof(global::DralaTo.Content.ShrineAegis).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        // Removal needs the same delegate instance that was added; a new lambda with the same body
        // will not match it.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_SetHooks>(
          typeof(global::DralaTo.Content.ShrineAegis).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Calling this orig with self runs AssignPrefab (or the next hook in line) for that instance.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_AssignPrefab(global::DralaTo.Content.ShrineAegis self);

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_AssignPrefab(orig_AssignPrefab orig, global::DralaTo.Content.ShrineAegis self);

    /// <summary>
    /// Detours the parameterless instance AssignPrefab of ShrineAegis; overloads with parameters
    /// are not reached.
    /// </summary>
    public static event hook_AssignPrefab AssignPrefab
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_AssignPrefab>(
          typeof(global::DralaTo.Content.ShrineAegis).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_AssignPrefab>(
          typeof(global::DralaTo.Content.ShrineAegis).GetMethod("AssignPrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// The last three parameters are ref, so values the target assigns to interactablePrefab, isc
    /// and directorCard travel back to the caller through this delegate.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_CreateAegisShrinePrefab(global::DralaTo.Content.ShrineAegis self, global::UnityEngine.GameObject parentPrefab, string name, ref global::UnityEngine.GameObject interactablePrefab, ref global::RoR2.InteractableSpawnCard isc, ref global::RoR2.DirectorCard directorCard);

    /// <summary>
    /// A hook can read the three ref arguments after calling orig to see what the target produced.
    /// It can also overwrite them before returning, and the caller then receives the overwritten
    /// values.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_CreateAegisShrinePrefab(orig_CreateAegisShrinePrefab orig, global::DralaTo.Content.ShrineAegis self, global::UnityEngine.GameObject parentPrefab, string name, ref global::UnityEngine.GameObject interactablePrefab, ref global::RoR2.InteractableSpawnCard isc, ref global::RoR2.DirectorCard directorCard);

    public static event hook_CreateAegisShrinePrefab CreateAegisShrinePrefab
    {
      add
      {
        // MakeByRefType is needed for the three ref parameters. Without it the lookup would search
        // for by-value GameObject, InteractableSpawnCard and DirectorCard parameters and would not
        // match the method. The first two entries, GameObject and string, are passed by value.
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_CreateAegisShrinePrefab>(
          typeof(global::DralaTo.Content.ShrineAegis).GetMethod("CreateAegisShrinePrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.GameObject), typeof(string), typeof(global::UnityEngine.GameObject).MakeByRefType(), typeof(global::RoR2.InteractableSpawnCard).MakeByRefType(), typeof(global::RoR2.DirectorCard).MakeByRefType() }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_CreateAegisShrinePrefab>(
          typeof(global::DralaTo.Content.ShrineAegis).GetMethod("CreateAegisShrinePrefab", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.GameObject), typeof(string), typeof(global::UnityEngine.GameObject).MakeByRefType(), typeof(global::RoR2.InteractableSpawnCard).MakeByRefType(), typeof(global::RoR2.DirectorCard).MakeByRefType() }, null),
          value);
      }
    }

    /// <summary>
    /// For a constructor, orig runs the constructor body (or the next hook) on the already
    /// allocated self.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.Content.ShrineAegis self);

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.ShrineAegis self);

    /// <summary>
    /// Detours the parameterless instance constructor of ShrineAegis; a static constructor is
    /// excluded by the Instance flag.
    /// </summary>
    public static event hook_ctor ctor
    {
      add
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(
          typeof(global::DralaTo.Content.ShrineAegis).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
      remove
      {
        global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(
          typeof(global::DralaTo.Content.ShrineAegis).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
          value);
      }
    }

    /// <summary>
    /// Mirrors the nested type ShrineAegis.ShrineAegisVisuals. Its orig_/hook_ delegates take that
    /// nested type as self, so they are distinct from the outer class's delegates of the same
    /// names.
    /// </summary>
    public static class ShrineAegisVisuals
    {
      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_Awake(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals self);

      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_Awake(orig_Awake orig, global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals self);

      /// <summary>
      /// Detours the parameterless instance Awake of ShrineAegisVisuals.
      /// </summary>
      public static event hook_Awake Awake
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Awake>(
            typeof(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Awake>(
            typeof(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }

      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_FixedUpdate(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals self);

      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals self);

      /// <summary>
      /// Detours the parameterless instance FixedUpdate of ShrineAegisVisuals. A hook added here
      /// runs in place of that method each time it is called.
      /// </summary>
      public static event hook_FixedUpdate FixedUpdate
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_FixedUpdate>(
            typeof(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_FixedUpdate>(
            typeof(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals).GetMethod("FixedUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }

      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void orig_ctor(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals self);

      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals self);

      /// <summary>
      /// Detours the parameterless instance constructor of ShrineAegisVisuals.
      /// </summary>
      public static event hook_ctor ctor
      {
        add
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(
            typeof(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
        remove
        {
          global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(
            typeof(global::DralaTo.Content.ShrineAegis.ShrineAegisVisuals).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null),
            value);
        }
      }
    }
  }
}
