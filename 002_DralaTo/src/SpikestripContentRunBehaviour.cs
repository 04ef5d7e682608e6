/*
 * Pairs a bool flag with an event subscription: SetHook turns the flag from false to true only
 * when the condition holds, UnsetHook turns it from true to false, and each returns whether it
 * changed, so callers subscribe or unsubscribe exactly once.
 */
using UnityEngine;

namespace DralaTo
{
    public class SpikestripContentRunBehaviour : MonoBehaviour
    {
        public bool SetHook(ref bool active, bool condition = true)
        {
            if (!active && condition)
            {
                active = true;
                return true;
            }
            return false;
        }

        public bool UnsetHook(ref bool active)
        {
            if (active)
            {
                active = false;
                return true;
            }
            return false;
        }

        public static void Log(object info)
        {
            Base.groovyLogger.LogWarning(info);
        }
    }
}
