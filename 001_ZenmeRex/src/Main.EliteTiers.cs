using DralaTo;
using RoR2;

namespace ZenmeRex
{
    public partial class Main
    {
        /// <summary>
        /// Puts the elite's EliteDef in the tiers its Tier calls for and takes it out of the others: a
        /// tier-one elite stands in the first tier and, like the game's own tier-one elites, in the honor
        /// tier; an honor elite in the honor tier only; a tier-two elite in the second tier; a lunar elite
        /// in none of the three. An elite whose content did not Init has no EliteDef and is left alone, and
        /// a tier that was not found (null) is skipped.
        /// </summary>
        public static void EnsureAppropriateEliteTier<T>(T elite, CombatDirector.EliteTierDef tier1, CombatDirector.EliteTierDef tier2, CombatDirector.EliteTierDef honorTier) where T : SpikestripEliteBase<T>
        {
            if (elite == null || !elite.EliteDef)
            {
                return;
            }

            var tier = elite.Tier;
            SetEliteInTier(tier1, elite.EliteDef, tier == SpikestripEliteTier.TierOne);
            SetEliteInTier(tier2, elite.EliteDef, tier == SpikestripEliteTier.TierTwo);
            SetEliteInTier(honorTier, elite.EliteDef, tier == SpikestripEliteTier.TierOne || tier == SpikestripEliteTier.Honor);
        }

        private static void SetEliteInTier(CombatDirector.EliteTierDef tier, EliteDef eliteDef, bool belongs)
        {
            if (tier == null)
            {
                return;
            }
            if (belongs)
            {
                AddEliteToTier(tier, eliteDef);
            }
            else
            {
                RemoveEliteFromTier(tier, eliteDef);
            }
        }
    }
}
