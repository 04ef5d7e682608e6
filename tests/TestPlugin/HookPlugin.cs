// A plugin for the hook test from the start: its GUID sorts before DralaTo's, so its Awake hooks DralaTo's
// Base.Awake through the hook classes of MMHOOK_DralaTo (On and IL, as ZenmeRex does) and logs what it saw.
using System;
using System.IO;
using System.Linq;
using BepInEx;
using Mono.Cecil.Cil;
using MonoMod.Cil;

namespace TestPlugin
{
    [BepInPlugin("_test.hooks", "TestHooks", "1.0.0")]
    public class HookPlugin : BaseUnityPlugin
    {
        public void Awake()
        {
            On.DralaTo.Base.Awake += (orig, self) =>
            {
                Logger.LogInfo("Hook: before Base.Awake");
                orig(self);
                Logger.LogInfo("Hook: after Base.Awake");
            };
            IL.DralaTo.Base.Awake += il =>
            {
                var c = new ILCursor(il);
                int files = -1;
                if (!c.TryGotoNext(MoveType.After, x => x.MatchLdstr("*.dll"), x => x.MatchCallvirt<DirectoryInfo>("GetFiles"), x => x.MatchStloc(out files)))
                {
                    Logger.LogError("Hook: *.dll scan not found");
                    return;
                }
                c.Emit(OpCodes.Ldloc, files);
                c.EmitDelegate<Func<FileInfo[], FileInfo[]>>(found =>
                {
                    Logger.LogInfo("Hook: scan local holds " + string.Join(", ", found.Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal)));
                    return found.Where(f => !f.Name.Contains("MMHOOK")).ToArray();
                });
                c.Emit(OpCodes.Stloc, files);
            };
        }
    }
}
