// Stand-in for MonoMod's delegate reference store (behind ILCursor.EmitDelegate) used by the host.
using System;
using System.Collections.Generic;

namespace MonoMod.Utils
{
    /// <summary>Holds delegates emitted into rewritten IL; the IL fetches them back by id.</summary>
    public static class DelegateStore
    {
        static readonly List<Delegate> delegates = new List<Delegate>();

        public static int Add(Delegate del)
        {
            lock (delegates) { delegates.Add(del); return delegates.Count - 1; }
        }

        public static Delegate Get(int id)
        {
            lock (delegates) return delegates[id];
        }
    }
}
