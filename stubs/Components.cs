// Stand-in for Unity's built-in components (Unity is not here). Colliders and the camera work for
// real; the renderer, sound, particles and animation are not rebuilt and only keep their state.
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        static int count;
        internal readonly int id = ++count;

        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 Extents()
        {
            Vector3 scale = Vector3.Abs(transform.lossyScale);
            return new Vector3(size.x * scale.x / 2, size.y * scale.y / 2, 0);
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public string sortingLayerName = "Default";
    }

    public class Animator : Behaviour
    {
        public bool isPlaying = true;

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>
        /// The delay is ignored here, while Unity starts the clip only after that many seconds.
        /// </summary>
        public void PlayDelayed(float delay)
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
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public enum RenderMode
    {
        ScreenSpaceCamera
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    /// <summary>
    /// An orthographic camera 10 units high on a screen 720 pixels high.
    /// </summary>
    public class Camera : Behaviour
    {
        const float pixels = 720, unit = 10 / pixels;

        public float aspect = 1.5f;

        public static Camera main
        {
            // Returns the first active object's Camera whatever its tag, unlike Unity, which
            // returns the enabled camera tagged MainCamera.
            get { return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - pixels * aspect / 2) * unit, centre.y + (position.y - pixels / 2) * unit, centre.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3((position.x - centre.x) / unit + pixels * aspect / 2, (position.y - centre.y) / unit + pixels / 2, position.z - centre.z);
        }
    }
}
