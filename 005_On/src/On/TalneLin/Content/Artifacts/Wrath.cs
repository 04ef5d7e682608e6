/*
 * Lets callers detour the Wrath artifact's instance methods and its parameterless constructor
 * through MonoMod HookGen events. Each event accessor finds its target by reflection and registers
 * or removes the subscriber with HookEndpointManager. A subscriber is a hook_ delegate that
 * receives an orig_ delegate plus the instance. It decides whether and when the original body runs
 * by invoking orig.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using MonoMod.RuntimeDetour.HookGen;
using SceneDirector = RoR2.SceneDirector;
using Target = TalneLin.Content.Artifacts.Wrath;

namespace On.TalneLin.Content.Artifacts
{
    public static class Wrath
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Matches by exact parameter types among public and non-public instance methods, so a
        /// static or differently typed member gives null rather than another overload.
        /// </summary>
        private static MethodBase Method(string name, params Type[] parameters)
        {
            return typeof(Target).GetMethod(name, Flags, null, parameters, null);
        }

        private static MethodBase Constructor()
        {
            return typeof(Target).GetConstructor(Flags, null, new Type[0], null);
        }

        public static event hook_Init Init
        {
            add { HookEndpointManager.Add<hook_Init>(Method("Init"), value); }
            remove { HookEndpointManager.Remove<hook_Init>(Method("Init"), value); }
        }

        public static event hook_SetHooks SetHooks
        {
            add { HookEndpointManager.Add<hook_SetHooks>(Method("SetHooks"), value); }
            remove { HookEndpointManager.Remove<hook_SetHooks>(Method("SetHooks"), value); }
        }

        public static event hook_UnsetHooks UnsetHooks
        {
            add { HookEndpointManager.Add<hook_UnsetHooks>(Method("UnsetHooks"), value); }
            remove { HookEndpointManager.Remove<hook_UnsetHooks>(Method("UnsetHooks"), value); }
        }

        /// <summary>
        /// The lookup passes SceneDirector as the only parameter type, so only the single-argument
        /// instance overload is detoured; the hook also receives that argument and has to forward
        /// it to orig.
        /// </summary>
        public static event hook_SceneDirector_onPostPopulateSceneServer SceneDirector_onPostPopulateSceneServer
        {
            add { HookEndpointManager.Add<hook_SceneDirector_onPostPopulateSceneServer>(Method("SceneDirector_onPostPopulateSceneServer", typeof(SceneDirector)), value); }
            remove { HookEndpointManager.Remove<hook_SceneDirector_onPostPopulateSceneServer>(Method("SceneDirector_onPostPopulateSceneServer", typeof(SceneDirector)), value); }
        }

        public static event hook_ctor ctor
        {
            add { HookEndpointManager.Add<hook_ctor>(Constructor(), value); }
            remove { HookEndpointManager.Remove<hook_ctor>(Constructor(), value); }
        }

        /// <summary>
        /// Hook signatures are hidden from editor completion; a subscriber that never calls orig
        /// skips the original Init entirely.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_SceneDirector_onPostPopulateSceneServer(orig_SceneDirector_onPostPopulateSceneServer orig, Target self, SceneDirector obj);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_SetHooks(orig_SetHooks orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_UnsetHooks(orig_UnsetHooks orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, Target self);

        /// <summary>
        /// orig_ delegates mirror the original signature with the instance as first argument;
        /// invoking one runs the next hook in the chain or the original body.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_SceneDirector_onPostPopulateSceneServer(Target self, SceneDirector obj);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_SetHooks(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_UnsetHooks(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(Target self);
    }
}
