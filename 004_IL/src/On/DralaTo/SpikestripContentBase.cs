#pragma warning disable CS0067
#pragma warning disable CS0414
#pragma warning disable CS0649
#pragma warning disable CS0169

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DralaTo;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Utils;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace On.DralaTo {
    /// <summary>
    /// Static mirror of global::DralaTo.SpikestripContentBase with the same name. The fully
    /// qualified global:: prefix is needed throughout, because inside namespace On.DralaTo a bare
    /// SpikestripContentBase would resolve to this class and not to the hooked type.
    /// </summary>
    public static class SpikestripContentBase {

        /// <summary>
        /// Hooks the parameterless instance method Init. A handler gets orig and self, and must
        /// call orig(self) if the original body should still run. Skipping the call replaces the
        /// method outright.
        /// </summary>
        public static event hook_Init Init {
            // The reflection lookup runs on every subscription and is not cached. The empty Type[]
            // restricts the match to the overload with no parameters, and the Instance flag
            // excludes any static Init.
            add => HookEndpointManager.Add<hook_Init>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
            // Removal performs the same lookup and passes the handler to Remove. To detach a hook,
            // pass the same delegate that was added, not a new lambda with the same body.
            remove => HookEndpointManager.Remove<hook_Init>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
        }
        /// <summary>
        /// Signature of the original Init as seen from a hook. The instance receiver is passed
        /// explicitly as self, because the delegate is not bound to an object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(global::DralaTo.SpikestripContentBase self);
        /// <summary>
        /// Handler shape for Init. It returns void, so a hook can only act before or after orig, or
        /// suppress it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, global::DralaTo.SpikestripContentBase self);

        /// <summary>
        /// Hooks the static Log(object). The Static flag and the single typeof(object) entry must
        /// both match, or the lookup finds nothing. A handler receives the same info argument and
        /// may pass a different one to orig.
        /// </summary>
        public static event hook_Log Log {
            add => HookEndpointManager.Add<hook_Log>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Log", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(object) }, null), value);
            remove => HookEndpointManager.Remove<hook_Log>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Log", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(object) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Log(object info);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Log(orig_Log orig, object info);

        /// <summary>
        /// Hooks the static UpdateGameObjectShader(GameObject, bool). The handler's return value
        /// becomes the method's result for every caller. A hook can return orig's GameObject, a
        /// modified one, or a different object without calling orig.
        /// </summary>
        public static event hook_UpdateGameObjectShader UpdateGameObjectShader {
            add => HookEndpointManager.Add<hook_UpdateGameObjectShader>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("UpdateGameObjectShader", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(GameObject), typeof(bool) }, null), value);
            remove => HookEndpointManager.Remove<hook_UpdateGameObjectShader>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("UpdateGameObjectShader", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(GameObject), typeof(bool) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate GameObject orig_UpdateGameObjectShader(GameObject originalModel, bool dither);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate GameObject hook_UpdateGameObjectShader(orig_UpdateGameObjectShader orig, GameObject originalModel, bool dither);

        /// <summary>
        /// Hooks the static GenerateRendererInfos(GameObject, bool). The RendererInfo array
        /// returned by the handler is what callers receive. A hook can filter or extend orig's
        /// array before returning it.
        /// </summary>
        public static event hook_GenerateRendererInfos GenerateRendererInfos {
            add => HookEndpointManager.Add<hook_GenerateRendererInfos>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("GenerateRendererInfos", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(GameObject), typeof(bool) }, null), value);
            remove => HookEndpointManager.Remove<hook_GenerateRendererInfos>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("GenerateRendererInfos", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(GameObject), typeof(bool) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate CharacterModel.RendererInfo[] orig_GenerateRendererInfos(GameObject obj, bool allRendererTypes);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate CharacterModel.RendererInfo[] hook_GenerateRendererInfos(orig_GenerateRendererInfos orig, GameObject obj, bool allRendererTypes);

        /// <summary>
        /// Hooks the static nseFromString(string), which returns a NetworkSoundEventDef. The
        /// handler receives eventName unchanged and can forward it, alter it, or return its own
        /// result.
        /// </summary>
        public static event hook_nseFromString nseFromString {
            add => HookEndpointManager.Add<hook_nseFromString>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("nseFromString", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(string) }, null), value);
            remove => HookEndpointManager.Remove<hook_nseFromString>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("nseFromString", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(string) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate NetworkSoundEventDef orig_nseFromString(string eventName);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate NetworkSoundEventDef hook_nseFromString(orig_nseFromString orig, string eventName);

        /// <summary>
        /// Hooks the static ColorRGB with four float parameters in the order r, g, b, a. All four
        /// types must be listed for the reflection match, so a change to that signature would break
        /// this lookup.
        /// </summary>
        public static event hook_ColorRGB ColorRGB {
            add => HookEndpointManager.Add<hook_ColorRGB>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("ColorRGB", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(float), typeof(float), typeof(float), typeof(float) }, null), value);
            remove => HookEndpointManager.Remove<hook_ColorRGB>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("ColorRGB", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(float), typeof(float), typeof(float), typeof(float) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate Color orig_ColorRGB(float rUnscaled, float gUnscaled, float bUnscaled, float a);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate Color hook_ColorRGB(orig_ColorRGB orig, float rUnscaled, float gUnscaled, float bUnscaled, float a);

        /// <summary>
        /// Hooks the static Destroy(UnityEngine.Object) declared on the content base. It is not
        /// UnityEngine.Object.Destroy itself, so only calls routed through this class's method pass
        /// through the hook.
        /// </summary>
        public static event hook_Destroy Destroy {
            add => HookEndpointManager.Add<hook_Destroy>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Destroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(UnityEngine.Object) }, null), value);
            remove => HookEndpointManager.Remove<hook_Destroy>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Destroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(UnityEngine.Object) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Destroy(UnityEngine.Object obj);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Destroy(orig_Destroy orig, UnityEngine.Object obj);

        /// <summary>
        /// Hooks the static DestroyImmediate(UnityEngine.Object) on the content base. As with
        /// Destroy, Unity's own method is untouched, and only calls through this class's method are
        /// affected.
        /// </summary>
        public static event hook_DestroyImmediate DestroyImmediate {
            add => HookEndpointManager.Add<hook_DestroyImmediate>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("DestroyImmediate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(UnityEngine.Object) }, null), value);
            remove => HookEndpointManager.Remove<hook_DestroyImmediate>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("DestroyImmediate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(UnityEngine.Object) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_DestroyImmediate(UnityEngine.Object obj);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_DestroyImmediate(orig_DestroyImmediate orig, UnityEngine.Object obj);

        /// <summary>
        /// Hooks the static EmptyPrefab(string, bool). The GameObject returned by the handler
        /// replaces the created prefab for the caller. A hook that skips orig must supply its own
        /// object or return null.
        /// </summary>
        public static event hook_EmptyPrefab EmptyPrefab {
            add => HookEndpointManager.Add<hook_EmptyPrefab>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("EmptyPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(string), typeof(bool) }, null), value);
            remove => HookEndpointManager.Remove<hook_EmptyPrefab>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("EmptyPrefab", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(string), typeof(bool) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate GameObject orig_EmptyPrefab(string name, bool registerNetwork);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate GameObject hook_EmptyPrefab(orig_EmptyPrefab orig, string name, bool registerNetwork);

        /// <summary>
        /// StackScaling has two static overloads. The suffix _int_int_int names this event after
        /// the parameter types it binds to (int, int, int), so each overload can be hooked
        /// separately.
        /// </summary>
        public static event hook_StackScaling_int_int_int StackScaling_int_int_int {
            add => HookEndpointManager.Add<hook_StackScaling_int_int_int>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(int), typeof(int), typeof(int) }, null), value);
            remove => HookEndpointManager.Remove<hook_StackScaling_int_int_int>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(int), typeof(int), typeof(int) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate int orig_StackScaling_int_int_int(int baseValue, int stackValue, int stack);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate int hook_StackScaling_int_int_int(orig_StackScaling_int_int_int orig, int baseValue, int stackValue, int stack);

        /// <summary>
        /// Hooks the static Percent(float), which returns an int. The handler gets coefficient and
        /// decides the returned int, either from orig or on its own.
        /// </summary>
        public static event hook_Percent Percent {
            add => HookEndpointManager.Add<hook_Percent>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Percent", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(float) }, null), value);
            remove => HookEndpointManager.Remove<hook_Percent>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("Percent", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(float) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate int orig_Percent(float coefficient);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate int hook_Percent(orig_Percent orig, float coefficient);

        /// <summary>
        /// Second StackScaling overload, with parameters (float, float, int) and a float return. It
        /// is distinguished from the int overload only by the Type[] passed to GetMethod, which is
        /// why the event name carries the parameter types.
        /// </summary>
        public static event hook_StackScaling_float_float_int StackScaling_float_float_int {
            add => HookEndpointManager.Add<hook_StackScaling_float_float_int>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(float), typeof(float), typeof(int) }, null), value);
            remove => HookEndpointManager.Remove<hook_StackScaling_float_float_int>(typeof(global::DralaTo.SpikestripContentBase).GetMethod("StackScaling", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new Type[]{ typeof(float), typeof(float), typeof(int) }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate float orig_StackScaling_float_float_int(float baseValue, float stackValue, int stack);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate float hook_StackScaling_float_float_int(orig_StackScaling_float_float_int orig, float baseValue, float stackValue, int stack);

        /// <summary>
        /// Hooks the parameterless instance constructor. GetConstructor is used instead of
        /// GetMethod, and the Instance flag restricts it to the instance constructor, never the
        /// static one. A handler that does not call orig(self) leaves the object's constructor body
        /// unrun.
        /// </summary>
        public static event hook_ctor ctor {
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripContentBase).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripContentBase).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.SpikestripContentBase self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.SpikestripContentBase self);

        /// <summary>
        /// Delegate pair for the static constructor. No matching event is declared, so nothing in
        /// this class attaches a hook to it; the delegates only describe its shape.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_cctor();
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_cctor(orig_cctor orig);

        /// <summary>
        /// Mirror of the nested type SpikestripContentBase.UpdateItemFollowerScaleDebug, following
        /// the same event-plus-delegate-pair pattern. Each lookup targets the nested type, not the
        /// outer one.
        /// </summary>
        public static class UpdateItemFollowerScaleDebug {

            /// <summary>
            /// Hooks the nested type's parameterless instance Start. The handler receives the
            /// component instance as self and controls whether the original Start runs, through
            /// orig(self).
            /// </summary>
            public static event hook_Start Start {
                add => HookEndpointManager.Add<hook_Start>(typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
                remove => HookEndpointManager.Remove<hook_Start>(typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
            }
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug self);

            /// <summary>
            /// Hooks the nested type's parameterless instance Update. Once attached, the handler
            /// runs on every call of that method, so work placed here before or after orig happens
            /// on each call.
            /// </summary>
            public static event hook_Update Update {
                add => HookEndpointManager.Add<hook_Update>(typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
                remove => HookEndpointManager.Remove<hook_Update>(typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
            }
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Update(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Update(orig_Update orig, global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug self);

            /// <summary>
            /// Hooks the nested type's parameterless instance constructor, again through
            /// GetConstructor with Instance binding. This orig_ctor and hook_ctor are distinct from
            /// the outer class's delegates of the same names, because they are nested in this
            /// class.
            /// </summary>
            public static event hook_ctor ctor {
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{  }, null), value);
            }
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::DralaTo.SpikestripContentBase.UpdateItemFollowerScaleDebug self);
        }
    }
}
