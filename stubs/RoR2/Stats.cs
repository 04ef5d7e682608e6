// Stand-in for R2API's stat event, folded into the game stand-in's CharacterBody.RecalculateStats: the
// handlers fill one StatHookEventArgs per recalculation and the body applies it.
using System;
using RoR2;

namespace R2API
{
    public static class RecalculateStatsAPI
    {
        public delegate void StatHookEventHandler(CharacterBody sender, StatHookEventArgs args);
        public static event StatHookEventHandler GetStatCoefficients;

        public class StatHookEventArgs
        {
            public float baseHealthAdd, healthMultAdd, baseShieldAdd, shieldMultAdd, baseRegenAdd, regenMultAdd;
            public float baseMoveSpeedAdd, moveSpeedMultAdd, moveSpeedReductionMultAdd;
            public float baseDamageAdd, damageMultAdd, baseAttackSpeedAdd, attackSpeedMultAdd;
            public float critAdd, critDamageMultAdd, armorAdd, cooldownMultAdd, cooldownReductionAdd;
            public float levelHealthAdd, levelDamageAdd;
        }

        internal static StatHookEventArgs Collect(CharacterBody body)
        {
            var args = new StatHookEventArgs();
            GetStatCoefficients?.Invoke(body, args);
            return args;
        }
    }
}
