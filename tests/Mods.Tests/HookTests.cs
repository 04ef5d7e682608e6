using System;
using System.IO;
using System.Linq;
using Host;
using Mono.Cecil.Cil;
using MonoMod.Cil;
using RoR2;
using UnityEngine;
using Xunit;

namespace Mods.Tests
{
    /// <summary>On and IL hooks through the hook classes, as the mods use them.</summary>
    public class HookTests
    {
        /// <summary>The last handler added runs outermost; its orig is the handler before it, then the method.</summary>
        [Fact]
        public void OnHookChangesTheResultCallsOrigChainsAndIsRemoved()
        {
            _ = TheGame.Started;
            var plain = DamageColor.FindColor(DamageColorIndex.Item);
            var poison = DamageColor.FindColor(DamageColorIndex.Poison);
            On.RoR2.DamageColor.hook_FindColor replace = (orig, index) => index == DamageColorIndex.Item ? Color.red : orig(index);
            On.RoR2.DamageColor.hook_FindColor halve = (orig, index) => orig(index) * 0.5f;

            On.RoR2.DamageColor.FindColor += replace;
            try
            {
                Assert.Equal(Color.red, DamageColor.FindColor(DamageColorIndex.Item));
                Assert.Equal(poison, DamageColor.FindColor(DamageColorIndex.Poison));
                On.RoR2.DamageColor.FindColor += halve;
                Assert.Equal(Color.red * 0.5f, DamageColor.FindColor(DamageColorIndex.Item));
            }
            finally
            {
                On.RoR2.DamageColor.FindColor -= halve;
                On.RoR2.DamageColor.FindColor -= replace;
            }
            Assert.Equal(plain, DamageColor.FindColor(DamageColorIndex.Item));
        }

        [Fact]
        public void IlHookEmitsADelegateCallThatTheMethodRuns()
        {
            _ = TheGame.Started;
            var body = new GameObject("IlHookedBody").AddComponent<CharacterBody>();
            body.baseMaxShield = 20;
            body.RecalculateStats();
            float plain = body.maxShield;
            bool found = false;
            ILContext.Manipulator shieldUp = il =>
            {
                var c = new ILCursor(il);
                found = c.TryGotoNext(MoveType.After, x => x.MatchLdarg(0), x => x.MatchLdfld<CharacterBody>("baseMaxShield"))
                    && c.TryGotoNext(MoveType.After, x => x.MatchCall<CharacterBody>("set_maxShield"));
                if (!found) return;
                c.Emit(OpCodes.Ldarg_0);
                c.EmitDelegate<Action<CharacterBody>>(cb => cb.maxShield += 100);
            };

            IL.RoR2.CharacterBody.RecalculateStats += shieldUp;
            try
            {
                body.RecalculateStats();
                Assert.True(found);
                Assert.Equal(plain + 100, body.maxShield);
            }
            finally { IL.RoR2.CharacterBody.RecalculateStats -= shieldUp; }
            body.RecalculateStats();
            Assert.Equal(plain, body.maxShield);
        }

        /// <summary>From the start: tests/TestPlugin hooks DralaTo's Base.Awake (On and IL) before DralaTo wakes.</summary>
        [Fact]
        public void HooksOnDralaTosAwakeFromTheStart()
        {
            var output = TheGame.RunHost(dir => TheGame.AddPlugin(dir, Path.Combine(Game.PluginBuildDir, "..", "testplugin", "TestPlugin.dll")));
            var lines = output.Split('\n').Select(l => l.Trim()).ToList();
            int First(string text) => lines.FindIndex(l => l.Contains(text));
            int Last(string text) => lines.FindLastIndex(l => l.Contains(text));

            Assert.True(First("Hook: before Base.Awake") >= 0 && First("Hook: before Base.Awake") < First("Scanning Assembly: "), output);
            Assert.True(Last("Hook: after Base.Awake") > Last("Scanning Assembly: "), output);
            var scan = lines[First("Hook: scan local holds ")];
            Assert.All(new[] { " DralaTo.dll", " MMHOOK_DralaTo.dll", " TestPlugin.dll" }, dll => Assert.Contains(dll, scan));
            Assert.Contains("Scanning Assembly: TestPlugin", output);
            Assert.DoesNotContain("Scanning Assembly: MMHOOK", output);
        }
    }
}
