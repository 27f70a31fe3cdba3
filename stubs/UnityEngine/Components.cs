/*
 * Stand-in for the Unity engine: the built-in components, keeping the state the scripts read
 * (nothing is drawn, played or simulated), and the UI components.
 */
using System.Linq;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
        public int sortingOrder { get; set; }
    }

    public class SpriteMask : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        /// <summary>For the host: the state last played.</summary>
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Stop(bool withChildren)
        {
            isPlaying = false;
        }

        public bool IsAlive(bool withChildren)
        {
            return isPlaying;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class BoxCollider : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Takes the first active object with an enabled Camera and ignores tags. Unity's main is
        /// the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public float aspect { get; set; } = 0.5625f;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Returns its input unchanged. Unity maps screen pixels to world space through the
            // camera.
            return position;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Button : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        float current;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, 0, 1); }
        }
    }
}
