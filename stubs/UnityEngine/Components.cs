// Stand-in for the Unity engine: the built-in components that the scripts use. No rendering, no
// sound and no collision detection; the host sends the collisions.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The scene's camera.</summary>
        public static Camera main
        {
            get { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        /// <summary>A 1280 x 720 screen showing 10 world units of height (72 px a unit) around the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(640 + (position.x - eye.x) * 72, 360 + (position.y - eye.y) * 72, position.z - eye.z);
        }
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public float gravityScale = 1;
        public Vector2 velocity;

        /// <summary>A force over one 0.02 s step on a body of mass 1.</summary>
        public void AddForce(Vector2 force)
        {
            if (isKinematic)
                return;
            velocity.x += force.x * Time.deltaTime;
            velocity.y += force.y * Time.deltaTime;
            Engine.LastLaunched = gameObject;
        }

        internal void Step()
        {
            if (isKinematic)
                return;
            velocity.y -= 9.81f * gravityScale * Time.deltaTime;
            transform.position = transform.position + (Vector3)velocity * Time.deltaTime;
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class AudioSource : Behaviour
    {
        /// <summary>How often it played: the stand-in's only trace of a sound.</summary>
        public int timesPlayed;

        public void Play()
        {
            timesPlayed++;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
