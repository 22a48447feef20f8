// Stand-in for the Unity engine: the built-in components the scripts read and write. They keep
// state only: nothing is drawn, heard or simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; }

        /// <summary>The first enabled camera; the stand-in has no tags.</summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled);

        float halfWidth => orthographicSize * Screen.width / Screen.height;

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x / (2 * halfWidth) + 0.5f, offset.y / (2 * orthographicSize) + 0.5f, offset.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x - 0.5f) * 2 * halfWidth, (position.y - 0.5f) * 2 * orthographicSize, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
    }

    public class AudioSource : Behaviour
    {
        float level = 1f;
        bool paused;

        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public float volume { get => level; set => level = Mathf.Clamp01(value); }
        /// <summary>Seconds played since Play. There are no clips, so a sound never ends by itself.</summary>
        public float time { get; set; }

        public void Play()
        {
            isPlaying = true;
            time = 0;
            paused = false;
        }

        public void Stop() => isPlaying = paused = false;

        public void Pause()
        {
            paused = isPlaying || paused;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying = isPlaying || paused;
            paused = false;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;

        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        /// <summary>The force acts for one default physics step (0.02 s) on a body of mass 1; nothing else moves the body.</summary>
        public void AddForce(Vector2 force) => velocity += force * 0.02f;
    }

    public static class Physics2D
    {
        /// <summary>The first enabled box collider of an active object on a layer in the mask that the circle touches.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var gameObject in Engine.objects)
            {
                if (!gameObject.activeInHierarchy || (layerMask & (1 << gameObject.layer)) == 0) continue;
                foreach (var component in gameObject.components)
                {
                    if (component is not BoxCollider2D box || !box.enabled) continue;
                    Vector3 centre = gameObject.transform.position;
                    float dx = Math.Max(Math.Abs(point.x - centre.x) - box.size.x / 2, 0);
                    float dy = Math.Max(Math.Abs(point.y - centre.y) - box.size.y / 2, 0);
                    if (dx * dx + dy * dy <= radius * radius) return box;
                }
            }
            return null;
        }
    }
}
