/*
 * Declares delegate pairs for hooking GasolineGup's methods. Each orig_ delegate has the original
 * method's signature with the instance first. Each matching hook_ delegate takes that orig plus
 * the same arguments, so a hook can run code around the original or skip it. The nested FadeOutGoo
 * class does the same for the nested type of that name.
 */
using System.ComponentModel;
using Target = DralaTo.Content.GasolineGup;

namespace On.DralaTo.Content
{
    /// <summary>
    /// The hook delegate types of GasolineGup that IL.DralaTo.Content.GasolineGup names as tags
    /// (the On events of this class are not in the source; only these types are written).
    /// </summary>
    public static class GasolineGup
    {
        /// <summary>
        /// Hidden from editor completion, though the types stay public so hooks can still use them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Init(orig_Init orig, Target self);

        /// <summary>
        /// Mirrors the stat-coefficient handler, so sender and args pass through to orig as given.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_RecalculateStatsAPI_GetStatCoefficients(orig_RecalculateStatsAPI_GetStatCoefficients orig, Target self, global::RoR2.CharacterBody sender, global::R2API.RecalculateStatsAPI.StatHookEventArgs args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnProcServer(orig_OnProcServer orig, Target self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignEffectPrefab(orig_AssignEffectPrefab orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_AssignItemModels(orig_AssignItemModels orig, Target self);

        /// <summary>
        /// The ctor pair covers the constructor, with self as the instance being built.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Init(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_RecalculateStatsAPI_GetStatCoefficients(Target self, global::RoR2.CharacterBody sender, global::R2API.RecalculateStatsAPI.StatHookEventArgs args);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnProcServer(Target self, global::RoR2.HurtBox hurtBox, global::UnityEngine.Vector3 procOrigin, int stack);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignEffectPrefab(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_AssignItemModels(Target self);

        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(Target self);

        /// <summary>
        /// Nested to match the target type's nesting, so its hooks are named by the same path.
        /// </summary>
        public static class FadeOutGoo
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Start(orig_Start orig, Target.FadeOutGoo self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_FixedUpdate(orig_FixedUpdate orig, Target.FadeOutGoo self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, Target.FadeOutGoo self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Start(Target.FadeOutGoo self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_FixedUpdate(Target.FadeOutGoo self);

            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(Target.FadeOutGoo self);
        }
    }
}
