// A plain stand-in for the Unity engine, which these machines do not have: colliders, particles,
// animators, renderers and UI text, with only the members that the scripts, the example and the
// tests call. Nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component { }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Renderer : Component { }

    // Does nothing by itself; the host plays its clips.
    public class Animator : Behaviour { }

    // Plays when its object becomes active, and is alive for its duration in scaled seconds.
    public class ParticleSystem : Component
    {
        public float duration = 1;
        float startTime;
        bool playing;

        public bool enableEmission { get; set; } = true;

        internal override void Enabled() => Play(false);

        public bool IsAlive(bool withChildren) =>
            playing && Engine.time - startTime < duration ||
            withChildren && GetComponentsInChildren<ParticleSystem>().Any(ps => ps != this && ps.IsAlive(false));

        public void Play(bool withChildren)
        {
            startTime = Engine.time;
            playing = true;
            if (withChildren)
                foreach (var ps in GetComponentsInChildren<ParticleSystem>())
                    if (ps != this)
                        ps.Play(false);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
