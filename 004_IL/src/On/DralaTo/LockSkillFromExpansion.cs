#pragma warning disable CS0108
#pragma warning disable CS1591
#if COMPILER_ATTRIBUTE_HOOKS
namespace On.Microsoft.CodeAnalysis
{
  /// <summary>
  /// Hook events for the parameterless constructor of Microsoft.CodeAnalysis.EmbeddedAttribute. A
  /// handler receives the original constructor as orig and runs it only if it calls orig(self).
  /// </summary>
  public static class EmbeddedAttribute
  {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::Microsoft.CodeAnalysis.EmbeddedAttribute self);
    /// <summary>
    /// The hook runs in place of the original; to keep the attribute's construction, a handler has
    /// to call orig(self).
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::Microsoft.CodeAnalysis.EmbeddedAttribute self);
    public static event hook_ctor ctor
    {
      add
      {
        // GetConstructor with an empty Type array selects only the parameterless constructor; a
        // constructor that takes arguments is not matched by this event.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::Microsoft.CodeAnalysis.EmbeddedAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::Microsoft.CodeAnalysis.EmbeddedAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
namespace IL.Microsoft.CodeAnalysis
{
  public static class EmbeddedAttribute
  {
    public static event MonoMod.Cil.ILContext.Manipulator ctor
    {
      add
      {
        // IL events share the On hook delegate type as the generic argument, so Modify and
        // Unmodify key on the same endpoint that On.EmbeddedAttribute.ctor uses.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.Microsoft.CodeAnalysis.EmbeddedAttribute.hook_ctor>(typeof(global::Microsoft.CodeAnalysis.EmbeddedAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        // The manipulator passed here must be the same instance given to add; a new lambda with
        // the same body is a different delegate, so nothing would be found to unmodify.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.Microsoft.CodeAnalysis.EmbeddedAttribute.hook_ctor>(typeof(global::Microsoft.CodeAnalysis.EmbeddedAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
namespace On.System.Runtime.CompilerServices
{
  /// <summary>
  /// Hook events for the parameterless constructor of
  /// System.Runtime.CompilerServices.IsReadOnlyAttribute, laid out the same way as the
  /// EmbeddedAttribute hooks above.
  /// </summary>
  public static class IsReadOnlyAttribute
  {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::System.Runtime.CompilerServices.IsReadOnlyAttribute self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::System.Runtime.CompilerServices.IsReadOnlyAttribute self);
    public static event hook_ctor ctor
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::System.Runtime.CompilerServices.IsReadOnlyAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::System.Runtime.CompilerServices.IsReadOnlyAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
namespace IL.System.Runtime.CompilerServices
{
  /// <summary>
  /// IL-level counterpart: handlers get an ILContext and can rewrite the constructor body instead
  /// of wrapping the call.
  /// </summary>
  public static class IsReadOnlyAttribute
  {
    public static event MonoMod.Cil.ILContext.Manipulator ctor
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.System.Runtime.CompilerServices.IsReadOnlyAttribute.hook_ctor>(typeof(global::System.Runtime.CompilerServices.IsReadOnlyAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.System.Runtime.CompilerServices.IsReadOnlyAttribute.hook_ctor>(typeof(global::System.Runtime.CompilerServices.IsReadOnlyAttribute).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
#endif
namespace On.DralaTo
{
  /// <summary>
  /// On-style hooks for LockSkillFromExpansion. Each event wraps one parameterless instance method;
  /// a handler is given orig plus the instance.
  /// </summary>
  public static class LockSkillFromExpansion
  {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_Start(global::DralaTo.LockSkillFromExpansion self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_Start(orig_Start orig, global::DralaTo.LockSkillFromExpansion self);
    public static event hook_Start Start
    {
      add
      {
        // Public and NonPublic are both set so the lookup finds Start whether the target declares
        // it private or public.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_Update(global::DralaTo.LockSkillFromExpansion self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_Update(orig_Update orig, global::DralaTo.LockSkillFromExpansion self);
    public static event hook_Update Update
    {
      add
      {
        // A handler that skips orig(self) replaces Update's body for every instance, not just one.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Update>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Update>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_RebuildButton(global::DralaTo.LockSkillFromExpansion self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_RebuildButton(orig_RebuildButton orig, global::DralaTo.LockSkillFromExpansion self);
    public static event hook_RebuildButton RebuildButton
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_RebuildButton>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("RebuildButton", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_RebuildButton>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("RebuildButton", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    /// <summary>
    /// The hook must return a string; whatever it returns stands in for the original title, so a
    /// handler that wants to adjust the text should call orig(self) and change the result.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate string orig_GenerateLockedTitleText(global::DralaTo.LockSkillFromExpansion self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate string hook_GenerateLockedTitleText(orig_GenerateLockedTitleText orig, global::DralaTo.LockSkillFromExpansion self);
    public static event hook_GenerateLockedTitleText GenerateLockedTitleText
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_GenerateLockedTitleText>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("GenerateLockedTitleText", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_GenerateLockedTitleText>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("GenerateLockedTitleText", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.LockSkillFromExpansion self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::DralaTo.LockSkillFromExpansion self);
    public static event hook_ctor ctor
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.LockSkillFromExpansion).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.LockSkillFromExpansion).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
namespace IL.DralaTo
{
  /// <summary>
  /// IL-level hooks for the same LockSkillFromExpansion methods; each pairs with the On delegate
  /// type of the same name so both kinds resolve to one endpoint.
  /// </summary>
  public static class LockSkillFromExpansion
  {
    public static event MonoMod.Cil.ILContext.Manipulator Start
    {
      add
      {
        // Modify is keyed by the hook_Start delegate type and the Start MethodBase, so it attaches
        // to the same method the On.Start event detours.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.LockSkillFromExpansion.hook_Start>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.LockSkillFromExpansion.hook_Start>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    public static event MonoMod.Cil.ILContext.Manipulator Update
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.LockSkillFromExpansion.hook_Update>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.LockSkillFromExpansion.hook_Update>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("Update", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    public static event MonoMod.Cil.ILContext.Manipulator RebuildButton
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.LockSkillFromExpansion.hook_RebuildButton>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("RebuildButton", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.LockSkillFromExpansion.hook_RebuildButton>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("RebuildButton", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    public static event MonoMod.Cil.ILContext.Manipulator GenerateLockedTitleText
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.LockSkillFromExpansion.hook_GenerateLockedTitleText>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("GenerateLockedTitleText", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.LockSkillFromExpansion.hook_GenerateLockedTitleText>(typeof(global::DralaTo.LockSkillFromExpansion).GetMethod("GenerateLockedTitleText", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    public static event MonoMod.Cil.ILContext.Manipulator ctor
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.DralaTo.LockSkillFromExpansion.hook_ctor>(typeof(global::DralaTo.LockSkillFromExpansion).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.DralaTo.LockSkillFromExpansion.hook_ctor>(typeof(global::DralaTo.LockSkillFromExpansion).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
namespace On.DralaTo
{
  /// <summary>
  /// Hook events for DralaTo.Base, covering content processing, config-name
  /// cleaning, expansion setup, Awake and construction.
  /// </summary>
  public static class Base
  {
    /// <summary>
    /// The original receives the content item and the full sequence of initial content types; a
    /// handler may pass a different sequence to orig to change what the original sees.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ProcessInitialContent(global::DralaTo.Base self, global::DralaTo.SpikestripContentBase initialContent, global::System.Collections.Generic.IEnumerable<global::System.Type> allInitialContentTypes);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ProcessInitialContent(orig_ProcessInitialContent orig, global::DralaTo.Base self, global::DralaTo.SpikestripContentBase initialContent, global::System.Collections.Generic.IEnumerable<global::System.Type> allInitialContentTypes);
    public static event hook_ProcessInitialContent ProcessInitialContent
    {
      add
      {
        // The parameter type array must match the target's exact signature, SpikestripContentBase
        // then IEnumerable<Type>; if that signature changes, GetMethod returns null and the hook
        // cannot bind.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ProcessInitialContent>(typeof(global::DralaTo.Base).GetMethod("ProcessInitialContent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ typeof(global::DralaTo.SpikestripContentBase), typeof(global::System.Collections.Generic.IEnumerable<global::System.Type>) }, null), value);
      }
      remove
      {
        // Remove repeats the same lookup as add, so the MethodBase it passes resolves to the same
        // target and the handler registered there is found again.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ProcessInitialContent>(typeof(global::DralaTo.Base).GetMethod("ProcessInitialContent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ typeof(global::DralaTo.SpikestripContentBase), typeof(global::System.Collections.Generic.IEnumerable<global::System.Type>) }, null), value);
      }
    }
    /// <summary>
    /// The hook delegate keeps the parameter name waitingDependentcontent from the target method.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ProcessDependentContent(global::DralaTo.Base self, global::DralaTo.SpikestripContentBase waitingDependentcontent);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ProcessDependentContent(orig_ProcessDependentContent orig, global::DralaTo.Base self, global::DralaTo.SpikestripContentBase waitingDependentcontent);
    public static event hook_ProcessDependentContent ProcessDependentContent
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ProcessDependentContent>(typeof(global::DralaTo.Base).GetMethod("ProcessDependentContent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ typeof(global::DralaTo.SpikestripContentBase) }, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ProcessDependentContent>(typeof(global::DralaTo.Base).GetMethod("ProcessDependentContent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ typeof(global::DralaTo.SpikestripContentBase) }, null), value);
      }
    }
    /// <summary>
    /// Hooking this lets a handler post-process or replace the string the original returns for the
    /// given input.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate string orig_SafeForConfig(global::DralaTo.Base self, string original);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate string hook_SafeForConfig(orig_SafeForConfig orig, global::DralaTo.Base self, string original);
    public static event hook_SafeForConfig SafeForConfig
    {
      add
      {
        // Lookup by a single string parameter; an overload with another signature would not be
        // picked up.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_SafeForConfig>(typeof(global::DralaTo.Base).GetMethod("SafeForConfig", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ typeof(string) }, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_SafeForConfig>(typeof(global::DralaTo.Base).GetMethod("SafeForConfig", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{ typeof(string) }, null), value);
      }
    }
    /// <summary>
    /// No event is declared for the static constructor: only these two delegate types exist, so a
    /// cctor hook cannot be attached through this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_cctor();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_cctor(orig_cctor orig);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_Awake(global::DralaTo.Base self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_Awake(orig_Awake orig, global::DralaTo.Base self);
    /// <summary>
    /// Handlers on Awake run inside the Unity lifecycle call; skipping orig(self) leaves out
    /// whatever setup Awake does.
    /// </summary>
    public static event hook_Awake Awake
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_Awake>(typeof(global::DralaTo.Base).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_Awake>(typeof(global::DralaTo.Base).GetMethod("Awake", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    /// <summary>
    /// The original takes no self because IsCharacterSafe is static; the hook therefore gets only
    /// the original and the character.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate bool orig_IsCharacterSafe(char character);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate bool hook_IsCharacterSafe(orig_IsCharacterSafe orig, char character);
    public static event hook_IsCharacterSafe IsCharacterSafe
    {
      add
      {
        // Unlike every other lookup here, this one uses BindingFlags.Static, since the target
        // method is static; Instance here would find nothing.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_IsCharacterSafe>(typeof(global::DralaTo.Base).GetMethod("IsCharacterSafe", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{ typeof(char) }, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_IsCharacterSafe>(typeof(global::DralaTo.Base).GetMethod("IsCharacterSafe", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{ typeof(char) }, null), value);
      }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_CreateExpansionDef(global::DralaTo.Base self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_CreateExpansionDef(orig_CreateExpansionDef orig, global::DralaTo.Base self);
    /// <summary>
    /// A handler that does not call orig(self) stops CreateExpansionDef's own work from running.
    /// </summary>
    public static event hook_CreateExpansionDef CreateExpansionDef
    {
      add
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_CreateExpansionDef>(typeof(global::DralaTo.Base).GetMethod("CreateExpansionDef", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_CreateExpansionDef>(typeof(global::DralaTo.Base).GetMethod("CreateExpansionDef", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.Base self);
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Base self);
    public static event hook_ctor ctor
    {
      add
      {
        // Only the parameterless instance constructor is targeted, as with the other ctor events
        // in this file.
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.Base).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
      remove
      {
        MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.Base).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null), value);
      }
    }
  }
}
