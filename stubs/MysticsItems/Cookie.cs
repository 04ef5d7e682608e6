// Stand-in for another content mod's item that DralaTo adjusts when that mod is loaded: only the list
// of buffs that the item leaves alone. The mod itself is not here, so it is never loaded.
using System.Collections.Generic;
using RoR2;

namespace MysticsItems.Items
{
    public static class Cookie
    {
        public static List<BuffDef> ignoredBuffDefs = new List<BuffDef>();
    }
}
