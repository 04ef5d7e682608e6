// Stand-in for R2API's smaller registries: achievements, elite ramps, orbs, deployables and damage over time.
using System;
using System.Collections.Generic;
using RoR2;
using RoR2.Achievements;
using UnityEngine;

namespace R2API
{
    public static class UnlockableAPI
    {
        public static readonly List<AchievementDef> achievements = new List<AchievementDef>();
        /// <summary>Keeps the achievement and hands it to the game's achievement manager.</summary>
        public static void AddAchievement(AchievementDef achievementDef)
        {
            achievements.Add(achievementDef);
            AchievementManager.AddAchievementDef(achievementDef);
        }
    }

    public static class EliteRamp
    {
        public static readonly Dictionary<EliteDef, Texture2D> ramps = new Dictionary<EliteDef, Texture2D>();
        public static void AddRamp(EliteDef eliteDef, Texture2D ramp) => ramps[eliteDef] = ramp;
    }

    /// <summary>Named by DralaTo's submodule list only.</summary>
    public static class OrbAPI { }

    /// <summary>Members come with the content that calls them.</summary>
    public static partial class DeployableAPI { }

    /// <summary>Members come with the content that calls them.</summary>
    public static partial class DotAPI { }
}
