// Stand-in for the Unity engine: the built-in components and assets that the game uses.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Color color = Color.white;

        public void SetColor(string propertyName, Color value) => color = value;
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    [Flags]
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material given;
        bool copied;

        /// <summary>Each renderer's own material: the first read copies the one it was given.</summary>
        public Material material
        {
            get
            {
                if (!copied && given != null) given = new Material { name = given.name, color = given.color };
                copied = true;
                return given;
            }
            set
            {
                given = value;
                copied = false;
                Host.Print(gameObject, "material " + gameObject.name + ": " + value?.name);
            }
        }
    }

    public class TrailRenderer : Renderer
    {
        public float widthMultiplier = 1;
    }

    public class Camera : Behaviour
    {
        public DepthTextureMode depthTextureMode;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class Collision
    {
        public Collision(GameObject other, Collider otherCollider) { gameObject = other; collider = otherCollider; }

        public GameObject gameObject { get; }
        public Collider collider { get; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            if (isPlaying) Host.Print(gameObject, "sound " + clip.name);
        }

        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// A trigger plays the animation that brings its object on screen: the stand-in shows it.
    /// </summary>
    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Host.Print(gameObject, "trigger " + gameObject.name + ": " + name);
            gameObject.SetActive(true);
        }
    }
}
