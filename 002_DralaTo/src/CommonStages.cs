/*
 * Holds the internal scene names of common stages under readable constant names, plus a helper
 * that builds a Simulacrum stage name from a base stage name.
 */
namespace DralaTo
{
    // stage names listed here to remember the most common ones instead of finding the asset name each time
    public static class CommonStages
    {
        // vanilla
        public const string AphelianSanctuary = "ancientloft";
        public const string VoidFields = "arena";
        public const string ArtifactReliquary = "artifactworld";
        public const string DistantRoost = "blackbeach";
        /// <summary>
        /// Each Alt constant differs from its base entry only by a trailing 2 in the scene name.
        /// </summary>
        public const string DistantRoostAlt = "blackbeach2";
        public const string AbyssalDepths = "dampcavesimple";
        public const string WetlandAspect = "foggyswamp";
        public const string RallypointDelta = "frozenwall";
        public const string GoldenCoast = "goldshores";
        public const string TitanicPlains = "golemplains";
        public const string TitanicPlainsAlt = "golemplains2";
        public const string AbandonedAqueduct = "goolake";
        public const string Commencement = "moon2";
        public const string SunderedGrove = "rootjungle";
        public const string SirensCall = "shipgraveyard";
        public const string SkyMeadow = "skymeadow";
        public const string SiphonedForest = "snowyforest";
        public const string SulfurPools = "sulfurpools";
        public const string VoidLocus = "voidstage";
        public const string ScorchedAcres = "wispgraveyard";

        /// <summary>
        /// Prepends it to the given name, so Simulacrum(TitanicPlains) returns itgolemplains; the
        /// input is not checked against these constants, and a null input yields just it.
        /// </summary>
        public static string Simulacrum(string baseStageName) => "it" + baseStageName;
    }
}
