// Stand-in for the game's buff ward: a zone around its object that, every interval on the server, gives its
// buff for buffDuration seconds to the bodies of its team (or, inverted, of every other team) within radius.
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public class BuffWard : NetworkBehaviour
    {
        public float radius;
        public float Networkradius { get => radius; set => radius = value; }
        public BuffDef buffDef;
        public float buffDuration = 1.5f;
        public float interval = 1f;
        public bool invertTeamFilter;
        public TeamFilter teamFilter;
        float buffTimer;

        public void Awake()
        {
            if (!teamFilter) teamFilter = GetComponent<TeamFilter>();
        }

        public void FixedUpdate()
        {
            if (!NetworkServer.active) return;
            buffTimer -= Time.fixedDeltaTime;
            if (buffTimer > 0f) return;
            buffTimer = interval;
            if (!buffDef || radius <= 0f) return;
            var team = teamFilter ? teamFilter.teamIndex : TeamIndex.None;
            for (var t = TeamIndex.Neutral; t < TeamIndex.Count; t++)
            {
                if ((t == team) == invertTeamFilter) continue;
                foreach (var member in TeamComponent.GetTeamMembers(t))
                {
                    var body = member.body;
                    if (body && Vector3.Distance(transform.position, body.corePosition) <= radius) body.AddTimedBuff(buffDef, buffDuration);
                }
            }
        }
    }
}
