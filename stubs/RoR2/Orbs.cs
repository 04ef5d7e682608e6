// Stand-in for the game's orbs: an Orb travels from origin to its target hurt box over its duration; OrbManager
// begins each added orb and calls OnArrival when its time has come.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RoR2.Orbs
{
    public abstract class Orb
    {
        public Vector3 origin;
        public HurtBox target;
        public float duration;
        public float arrivalTime;

        /// <summary>Runs when the orb is added; subclasses set duration and spawn their effect here.</summary>
        public virtual void Begin() { }
        /// <summary>Runs when the orb reaches its target.</summary>
        public virtual void OnArrival() { }
    }

    /// <summary>Holds the travelling orbs and lands each when its arrival time has passed.</summary>
    public class OrbManager : MonoBehaviour
    {
        static OrbManager current;
        /// <summary>The manager of the scene (made on first use).</summary>
        public static OrbManager instance
        {
            get
            {
                if (!current) current = Object.FindObjectOfType<OrbManager>() ?? new GameObject("OrbManager").AddComponent<OrbManager>();
                return current;
            }
        }

        public float time;
        readonly List<Orb> travelingOrbs = new List<Orb>();

        public void OnEnable() { if (!current) current = this; }
        public void OnDisable() { if (current == this) current = null; }

        /// <summary>Begins the orb and sets it travelling.</summary>
        public void AddOrb(Orb orb)
        {
            if (orb == null) return;
            orb.Begin();
            orb.arrivalTime = time + Mathf.Max(0f, orb.duration);
            travelingOrbs.Add(orb);
        }

        public void FixedUpdate()
        {
            time += Time.fixedDeltaTime;
            foreach (var orb in travelingOrbs.Where(o => o.arrivalTime <= time).ToArray())
            {
                travelingOrbs.Remove(orb);
                try { orb.OnArrival(); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
        }
    }
}
