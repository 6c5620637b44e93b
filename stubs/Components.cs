// Stand-in for the Unity engine's built-in components and assets (Rigidbody, BoxCollider,
// Collision, Renderer, Material, Texture, AudioSource, AudioClip, Animator, Light) and for
// UnityEngine.UI.Text. Sounds are printed, not played; nothing is drawn. The physics that moves
// rigidbodies is the host's plain step (Host.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        internal bool asleep;

        public Vector3 velocity;

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void MovePosition(Vector3 position) => transform.position = position;

        /// <summary>A force over one physics step on a body of mass 1.</summary>
        public void AddForce(float x, float y, float z) => velocity = velocity + new Vector3(x, y, z) * Host.FixedStep;

        public void Sleep() => asleep = true;
        public void WakeUp() => asleep = false;
    }

    /// <summary>An axis-aligned box of the given size around the object's position.</summary>
    public class BoxCollider : Component
    {
        public bool enabled = true;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Texture : Object
    {
        public float mipMapBias;
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out var t) ? t : null;
        public void SetVector(string name, Vector3 value) { }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sound] " + clip?.name);
    }

    public class Animator : Behaviour
    {
        public float speed = 1;

        public void SetBool(string name, bool value) { }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Present so that the scripts' using of this namespace compiles.</summary>
    public class EventSystem : MonoBehaviour
    {
    }
}
