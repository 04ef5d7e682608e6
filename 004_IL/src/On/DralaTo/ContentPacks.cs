/*
 * Exposes static events that attach and detach detour hooks on the instance methods and the
 * parameterless constructor of DralaTo.ContentPacks. Each target has two delegates. The orig
 * delegate matches the target's signature, with the instance passed first as self. The hook
 * delegate receives that orig plus the same arguments. Subscribing passes the hook to
 * HookEndpointManager.Add and unsubscribing passes it to Remove, each after a reflection lookup by
 * name, Instance flags and exact parameter types. A handler runs in place of the original body,
 * and the original runs only if the handler invokes orig.
 */
using MonoMod.RuntimeDetour.HookGen;
using R2API;
using RoR2;
using RoR2.ContentManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace On.DralaTo
{
    public static class ContentPacks
    {
        /// <summary>
        /// EditorBrowsable Never hides these delegates from editor completion. They describe the
        /// original method's signature as a handler sees it, with the instance first as self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Initialize(global::DralaTo.ContentPacks self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Initialize(orig_Initialize orig, global::DralaTo.ContentPacks self);

        /// <summary>
        /// A handler added here replaces the Initialize body. Calling orig(self) runs the original,
        /// and code placed before or after that call runs before or after it.
        /// </summary>
        public static event hook_Initialize Initialize
        {
            add
            {
                HookEndpointManager.Add<hook_Initialize>(typeof(global::DralaTo.ContentPacks).GetMethod("Initialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
            }

            remove
            {
                // Remove repeats the same lookup and only detaches a handler when given the exact
                // delegate that was added.
                HookEndpointManager.Remove<hook_Initialize>(typeof(global::DralaTo.ContentPacks).GetMethod("Initialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ContentManager_collectContentPackProviders(global::DralaTo.ContentPacks self, ContentManager.AddContentPackProviderDelegate addContentPackProvider);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ContentManager_collectContentPackProviders(orig_ContentManager_collectContentPackProviders orig, global::DralaTo.ContentPacks self, ContentManager.AddContentPackProviderDelegate addContentPackProvider);

        /// <summary>
        /// The handler receives the addContentPackProvider delegate that the target would get.
        /// Passing a different delegate to orig changes what the original body registers providers
        /// through.
        /// </summary>
        public static event hook_ContentManager_collectContentPackProviders ContentManager_collectContentPackProviders
        {
            add
            {
                HookEndpointManager.Add<hook_ContentManager_collectContentPackProviders>(typeof(global::DralaTo.ContentPacks).GetMethod("ContentManager_collectContentPackProviders", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(ContentManager.AddContentPackProviderDelegate) }, null), value);
            }

            remove
            {
                HookEndpointManager.Remove<hook_ContentManager_collectContentPackProviders>(typeof(global::DralaTo.ContentPacks).GetMethod("ContentManager_collectContentPackProviders", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(ContentManager.AddContentPackProviderDelegate) }, null), value);
            }
        }

        /// <summary>
        /// Because the return type is IEnumerator, a handler can return orig(self, args) unchanged.
        /// It can also wrap that call in its own iterator that yields from the original enumerator
        /// to add steps around it. Returning an enumerator that never draws from orig's result
        /// skips the original loading work.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate IEnumerator orig_LoadStaticContentAsync(global::DralaTo.ContentPacks self, LoadStaticContentAsyncArgs args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate IEnumerator hook_LoadStaticContentAsync(orig_LoadStaticContentAsync orig, global::DralaTo.ContentPacks self, LoadStaticContentAsyncArgs args);

        /// <summary>
        /// The lookup requires exactly one LoadStaticContentAsyncArgs parameter. An overload with
        /// different parameters is not matched.
        /// </summary>
        public static event hook_LoadStaticContentAsync LoadStaticContentAsync
        {
            add
            {
                HookEndpointManager.Add<hook_LoadStaticContentAsync>(typeof(global::DralaTo.ContentPacks).GetMethod("LoadStaticContentAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(LoadStaticContentAsyncArgs) }, null), value);
            }

            remove
            {
                HookEndpointManager.Remove<hook_LoadStaticContentAsync>(typeof(global::DralaTo.ContentPacks).GetMethod("LoadStaticContentAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(LoadStaticContentAsyncArgs) }, null), value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate IEnumerator orig_GenerateContentPackAsync(global::DralaTo.ContentPacks self, GetContentPackAsyncArgs args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate IEnumerator hook_GenerateContentPackAsync(orig_GenerateContentPackAsync orig, global::DralaTo.ContentPacks self, GetContentPackAsyncArgs args);

        /// <summary>
        /// GenerateContentPackAsync and FinalizeAsync follow the same enumerator rule as
        /// LoadStaticContentAsync. Each one differs only in the args type it passes through to
        /// orig.
        /// </summary>
        public static event hook_GenerateContentPackAsync GenerateContentPackAsync
        {
            add
            {
                HookEndpointManager.Add<hook_GenerateContentPackAsync>(typeof(global::DralaTo.ContentPacks).GetMethod("GenerateContentPackAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(GetContentPackAsyncArgs) }, null), value);
            }

            remove
            {
                HookEndpointManager.Remove<hook_GenerateContentPackAsync>(typeof(global::DralaTo.ContentPacks).GetMethod("GenerateContentPackAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(GetContentPackAsyncArgs) }, null), value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate IEnumerator orig_FinalizeAsync(global::DralaTo.ContentPacks self, FinalizeAsyncArgs args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate IEnumerator hook_FinalizeAsync(orig_FinalizeAsync orig, global::DralaTo.ContentPacks self, FinalizeAsyncArgs args);

        public static event hook_FinalizeAsync FinalizeAsync
        {
            add
            {
                HookEndpointManager.Add<hook_FinalizeAsync>(typeof(global::DralaTo.ContentPacks).GetMethod("FinalizeAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(FinalizeAsyncArgs) }, null), value);
            }

            remove
            {
                HookEndpointManager.Remove<hook_FinalizeAsync>(typeof(global::DralaTo.ContentPacks).GetMethod("FinalizeAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(FinalizeAsyncArgs) }, null), value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.ContentPacks self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.ContentPacks self);

        /// <summary>
        /// Hooks the parameterless instance constructor. The handler receives an allocated instance
        /// as self, and the constructor's own body runs only when the handler calls orig(self).
        /// </summary>
        public static event hook_ctor ctor
        {
            add
            {
                HookEndpointManager.Add<hook_ctor>(typeof(global::DralaTo.ContentPacks).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
            }

            remove
            {
                HookEndpointManager.Remove<hook_ctor>(typeof(global::DralaTo.ContentPacks).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null), value);
            }
        }
    }
}
