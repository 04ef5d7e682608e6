/*
 * Lets callers attach and detach IL manipulators to methods and parameterless constructors of
 * DralaTo.Content.LoaderVoidBeam and its nested VoidBeam type, using C# event syntax. Each event's
 * add accessor finds the target member by reflection and passes the manipulator to
 * HookEndpointManager.Modify. The remove accessor repeats the same lookup and calls Unmodify. The
 * generic argument is the matching delegate type from the On namespace, so the IL and On hooks for
 * a member share one hook type. Nothing is stored here; all registration lives in
 * HookEndpointManager.
 */
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
namespace IL.DralaTo.Content
{
    /// <summary>
    /// Mirrors LoaderVoidBeam and has no state of its own. Each event below stands for one member
    /// of that type.
    /// </summary>
    public static class LoaderVoidBeam
    {
        /// <summary>
        /// Adding a manipulator rewrites the IL of the instance method GetSkillDef. The manipulator
        /// gets an ILContext for that method's body.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator GetSkillDef
        {
            // The lookup asks for an instance method with an empty parameter list, public or not.
            // Only the parameterless GetSkillDef matches, and a static method of that name is not
            // found because BindingFlags.Static is absent.
            add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.hook_GetSkillDef>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("GetSkillDef", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            // Runs the same reflection lookup so that Unmodify gets the same method that Modify
            // received. To detach, pass the same manipulator instance that was added.
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.hook_GetSkillDef>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("GetSkillDef", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
        }
        /// <summary>
        /// Follows the same pattern for the parameterless instance method Init.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init
        {
            add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.hook_Init>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.hook_Init>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
        }
        /// <summary>
        /// Targets the constructor of LoaderVoidBeam rather than a method named ctor.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor
        {
            // GetConstructor with Instance flags and an empty type array selects only the
            // parameterless instance constructor. Constructors that take arguments, and the static
            // initialiser, fall outside this hook.
            add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
        }
        /// <summary>
        /// Holds the hooks for the nested type LoaderVoidBeam.VoidBeam. The reflection calls below
        /// use that nested type, so these events change VoidBeam's members and not the outer
        /// class's.
        /// </summary>
        public static class VoidBeam
        {
            /// <summary>
            /// Unlike the other events, GetBeamRay is looked up by a single by-reference float
            /// parameter.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator GetBeamRay
            {
                // MakeByRefType turns float into float&, which is how both ref and out parameters
                // appear to reflection. An overload taking a plain float would not match this
                // lookup.
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetBeamRay>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetBeamRay", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{typeof(float).MakeByRefType()}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetBeamRay>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetBeamRay", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{typeof(float).MakeByRefType()}, null), (Delegate)value);
            }
            /// <summary>
            /// Hooks VoidBeam.OnEnter, looked up as a parameterless instance method like the other
            /// events in this class except GetBeamRay.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator OnEnter
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnEnter>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnEnter>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            /// <summary>
            /// FixedUpdate and Update are separate targets, so adding a manipulator to one leaves
            /// the other's IL unchanged.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator FixedUpdate
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FixedUpdate>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FixedUpdate>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            public static event MonoMod.Cil.ILContext.Manipulator Update
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_Update>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_Update>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            /// <summary>
            /// FireBullet and FinalBlast each have their own event, so changing one body leaves the
            /// other untouched.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator FireBullet
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FireBullet>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FireBullet", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FireBullet>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FireBullet", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            public static event MonoMod.Cil.ILContext.Manipulator OnExit
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnExit>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnExit", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_OnExit>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("OnExit", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            public static event MonoMod.Cil.ILContext.Manipulator FinalBlast
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FinalBlast>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FinalBlast", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_FinalBlast>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("FinalBlast", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            /// <summary>
            /// Hooks the parameterless instance method GetMinimumInterruptPriority. A manipulator
            /// here can change the value it returns by editing its IL.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator GetMinimumInterruptPriority
            {
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetMinimumInterruptPriority", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetMethod("GetMinimumInterruptPriority", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
            /// <summary>
            /// Targets VoidBeam's own constructor, which is separate from the outer class's ctor
            /// event even though both share the name.
            /// </summary>
            public static event MonoMod.Cil.ILContext.Manipulator ctor
            {
                // As with the outer ctor, only a parameterless instance constructor matches. The
                // hook type is the nested VoidBeam.hook_ctor, so it does not clash with the outer
                // class's hook_ctor.
                add => HookEndpointManager.Modify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
                remove => HookEndpointManager.Unmodify<global::On.DralaTo.Content.LoaderVoidBeam.VoidBeam.hook_ctor>(typeof(global::DralaTo.Content.LoaderVoidBeam.VoidBeam).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[]{}, null), (Delegate)value);
            }
        }
    }
}
