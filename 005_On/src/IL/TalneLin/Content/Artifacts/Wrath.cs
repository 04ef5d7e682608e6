/*
 * Lets callers rewrite the IL of several members of global::TalneLin.Content.Artifacts.Wrath: its
 * instance methods Init, SetHooks, UnsetHooks and SceneDirector_onPostPopulateSceneServer, and its
 * parameterless constructor. Each static event's add accessor finds the target member by
 * reflection and passes the subscriber's ILContext.Manipulator to HookEndpointManager.Modify. Its
 * remove accessor finds the same member and calls Unmodify. The generic argument on each call is
 * the matching hook delegate type from the On.TalneLin.Content.Artifacts.Wrath namespace. Nothing
 * is cached here, so every add and remove repeats the reflection lookup.
 */
using System;
using RoR2;
using UnityEngine;
using MonoMod.Cil;
using System.Reflection;
using UnityEngine.Networking;

namespace IL.TalneLin.Content.Artifacts
{
    public static class Wrath
    {
        /// <summary>
        /// Subscribing rewrites the body of Wrath's parameterless Init. The manipulator is handed
        /// an ILContext for that method, in which it can insert, remove or redirect instructions.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator Init
        {
            add
            {
                // The lookup flags are Public, NonPublic and Instance but not Static, so only an
                // instance Init can match. The empty Type array narrows the match to the overload
                // with no parameters.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Artifacts.Wrath.hook_Init>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                // Removal resolves the member with the same flags and type array, so Unmodify is
                // called for the same method that Modify received. It is passed the handler given
                // here, so taking the edit back needs the delegate instance that was added.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Artifacts.Wrath.hook_Init>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("Init", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Follows the same pattern as Init, aimed at the parameterless instance SetHooks.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator SetHooks
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Artifacts.Wrath.hook_SetHooks>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Artifacts.Wrath.hook_SetHooks>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("SetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        /// <summary>
        /// Targets the parameterless UnsetHooks on its own. An edit made here does not touch
        /// SetHooks, because each event resolves only its own method.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator UnsetHooks
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Artifacts.Wrath.hook_UnsetHooks>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("UnsetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Artifacts.Wrath.hook_UnsetHooks>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("UnsetHooks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }

        public static event MonoMod.Cil.ILContext.Manipulator SceneDirector_onPostPopulateSceneServer
        {
            add
            {
                // The parameter array holds exactly one RoR2.SceneDirector, so only an instance
                // method of this name that takes that single argument is selected. If the method's
                // signature changes, this array must change in both the add and the remove
                // accessor.
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Artifacts.Wrath.hook_SceneDirector_onPostPopulateSceneServer>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("SceneDirector_onPostPopulateSceneServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[1] { typeof(global::RoR2.SceneDirector) }, null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Artifacts.Wrath.hook_SceneDirector_onPostPopulateSceneServer>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetMethod("SceneDirector_onPostPopulateSceneServer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[1] { typeof(global::RoR2.SceneDirector) }, null), value);
            }
        }

        /// <summary>
        /// Uses GetConstructor rather than GetMethod to reach the parameterless instance
        /// constructor. In IL, a C# constructor body also holds field initialisers and the
        /// base-constructor call, so a manipulator here sees those as well.
        /// </summary>
        public static event MonoMod.Cil.ILContext.Manipulator ctor
        {
            add
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<On.TalneLin.Content.Artifacts.Wrath.hook_ctor>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
            remove
            {
                MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<On.TalneLin.Content.Artifacts.Wrath.hook_ctor>(typeof(global::TalneLin.Content.Artifacts.Wrath).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[0], null), value);
            }
        }
    }
}
