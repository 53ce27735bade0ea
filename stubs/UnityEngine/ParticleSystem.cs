// Part of the engine stand-in (UnityEngine): ParticleSystem; nothing is emitted.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool loop { get; set; } = true;
    }
}
