// Plain stand-in for the Unity engine: 2D colliders and rays as plain geometry on boxes, rigidbodies
// that keep what they are given, the camera and touch input. No gravity and no contacts are found
// here: the host delivers collisions and triggers with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Component { }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        // Where the segment from a to b first enters this box, as a fraction of the way (0 if a is inside).
        internal float? Enter(Vector2 a, Vector2 b)
        {
            Vector2 c = (Vector2)transform.position + offset;
            float t0 = 0, t1 = 1;
            float[] from = { a.x, a.y }, dir = { b.x - a.x, b.y - a.y }, lo = { c.x - size.x / 2, c.y - size.y / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2 };
            for (int i = 0; i < 2; i++)
            {
                if (dir[i] == 0) { if (from[i] < lo[i] || from[i] > hi[i]) return null; continue; }
                float u = (lo[i] - from[i]) / dir[i], v = (hi[i] - from[i]) / dir[i];
                t0 = Math.Max(t0, Math.Min(u, v));
                t1 = Math.Min(t1, Math.Max(u, v));
            }
            return t0 <= t1 ? t0 : (float?)null;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider == null ? null : collider.transform;

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        internal static readonly List<(Collider2D, Collider2D)> ignored = new List<(Collider2D, Collider2D)>();

        public static RaycastHit2D Linecast(Vector2 start, Vector2 end)
        {
            var hits = Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider2D>())
                .Select(b => (box: b, t: b.Enter(start, end))).Where(h => h.t != null).OrderBy(h => h.t);
            return new RaycastHit2D { collider = hits.Select(h => h.box).FirstOrDefault() };
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return Linecast(origin, origin + direction * 100000f);
        }

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) { ignored.Add((collider1, collider2)); }
    }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezeRotation = 4 }

    public enum ForceMode2D { Force, Impulse }

    public sealed class Rigidbody2D : Component
    {
        public RigidbodyConstraints2D constraints { get; set; }
        public Vector2 velocity { get; set; }

        // With a mass of 1: an impulse changes the velocity at once, a force over the frame's time.
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity = velocity + force * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
        }
    }

    public sealed class Camera : Component
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        public static int touchCount => Engine.touches.Length;

        public static Touch GetTouch(int index) { return Engine.touches[index]; }
    }
}
