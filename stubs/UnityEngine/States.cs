// Stand-in for the engine members that the game's states, skills and movement need and that the other engine files lack.
namespace UnityEngine
{
    public enum Space { World, Self }
}
