// Stand-in for the generated hook assembly of the game: IL.* hooks, one event per game method the mods rewrite (from il.spec).
using System;
using System.Reflection;
using MonoMod.Cil;
using MonoMod.RuntimeDetour.HookGen;

namespace IL.RoR2
{
    public static partial class CharacterBody
    {
        public static event ILContext.Manipulator RecalculateStats
        {
            add => HookEndpointManager.Modify<global::On.RoR2.CharacterBody.hook_RecalculateStats>(typeof(global::RoR2.CharacterBody).GetMethod("RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Unmodify<global::On.RoR2.CharacterBody.hook_RecalculateStats>(typeof(global::RoR2.CharacterBody).GetMethod("RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
    public static partial class CharacterModel
    {
        public static event ILContext.Manipulator UpdateMaterials
        {
            add => HookEndpointManager.Modify<global::On.RoR2.CharacterModel.hook_UpdateMaterials>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateMaterials", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
            remove => HookEndpointManager.Unmodify<global::On.RoR2.CharacterModel.hook_UpdateMaterials>(typeof(global::RoR2.CharacterModel).GetMethod("UpdateMaterials", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null), value);
        }
    }
}
