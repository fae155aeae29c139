// Stand-in of the Unity engine: the built-in components that the scripts use. They hold state only;
// nothing is drawn, played or simulated.
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    /// <summary>Added with a blank sprite named after its object.</summary>
    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
        public bool flipX { get; set; }
        internal override void Added() => sprite = new Sprite { name = gameObject.name };
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class PolygonCollider2D : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    /// <summary>
    /// Orthographic, 5 world units from centre to top edge, 1000 pixels high and as wide as its
    /// aspect makes it.
    /// </summary>
    public class Camera : Behaviour
    {
        const float unitsPerPixel = 0.01f;
        public static Camera main { get; internal set; }
        public float aspect { get; set; } = 1.5f;
        float width => 1000 * aspect;

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / unitsPerPixel + width / 2, (p.y - c.y) / unitsPerPixel + 500, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - width / 2) * unitsPerPixel + c.x, (p.y - 500) * unitsPerPixel + c.y, c.z + p.z);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Added with a blank sprite named after its object; each colour button "color (N)" holds a
    /// colour of its own.
    /// </summary>
    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }

        internal override void Added()
        {
            sprite = new Sprite { name = gameObject.name };
            var m = Regex.Match(gameObject.name, @"^color \((\d+)\)$");
            if (m.Success)
            {
                int n = int.Parse(m.Groups[1].Value);
                color = new Color(n * 37 % 256 / 255f, n * 91 % 256 / 255f, n * 53 % 256 / 255f);
            }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
