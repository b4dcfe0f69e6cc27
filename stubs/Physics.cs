// Stand-in for the Unity engine's 3D physics: colliders with an axis-aligned box taken from the
// transform, the trigger pass that sends OnTriggerEnter/Stay/Exit to both objects of each overlap,
// and CharacterController.Move, which stops on solid colliders and reports isGrounded.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour, IStateCopy
    {
        public bool isTrigger { get; set; }
        void IStateCopy.CopyTo(Component target) => CopyState((Collider)target);
        internal virtual void CopyState(Collider target) => target.isTrigger = isTrigger;
        internal virtual Vector3 Size => Vector3.one;
        internal virtual Vector3 Offset => Vector3.zero;
        internal bool Takes => !destroyed && enabled && gameObject.activeInHierarchy;

        /// <summary>
        /// The box stays axis-aligned whatever the rotation, and only the offset is turned, unlike
        /// Unity, whose colliders rotate with their transform.
        /// </summary>
        internal (Vector3 min, Vector3 max) Box(Vector3 at)
        {
            Vector3 s = transform.lossyScale, c = at + transform.rotation * Vector3.Scale(Offset, s);
            Vector3 h = Vector3.Scale(Size, s) / 2;
            h = new Vector3(System.Math.Abs(h.x), System.Math.Abs(h.y), System.Math.Abs(h.z));
            return (c - h, c + h);
        }

        internal static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b) =>
            a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;

        internal bool Related(Collider o)
        {
            for (Transform t = transform; t != null; t = t.parent) if (t == o.transform) return true;
            for (Transform t = o.transform; t != null; t = t.parent) if (t == transform) return true;
            return false;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
        internal override Vector3 Size => size;
        internal override Vector3 Offset => center;
        internal override void CopyState(Collider target)
        {
            base.CopyState(target);
            var box = (BoxCollider)target;
            box.size = size; box.center = center;
        }
    }

    public class Rigidbody : Component { }

    public class CharacterController : Collider
    {
        public float height { get; set; } = 2;
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }
        public bool isGrounded { get; private set; }
        internal override Vector3 Size => new Vector3(radius * 2, height, radius * 2);
        internal override Vector3 Offset => center;
        internal override void CopyState(Collider target)
        {
            base.CopyState(target);
            var cc = (CharacterController)target;
            cc.height = height; cc.radius = radius; cc.center = center;
        }

        /// <summary>
        /// Moves one axis at a time and pushes out of any solid box it enters, with no capsule
        /// shape, slopes, step offset or skin width, unlike Unity's controller; isGrounded is true
        /// only if the downward step hit a solid.
        /// </summary>
        public void Move(Vector3 motion)
        {
            if (!Takes) return;
            var solids = Physics.Colliders().Where(c => !c.isTrigger && c != this && !Related(c)).ToList();
            Vector3 p = transform.position;
            bool grounded = false;
            for (int axis = 0; axis < 3; axis++)
            {
                float d = axis == 0 ? motion.x : axis == 1 ? motion.y : motion.z;
                if (d == 0) continue;
                Vector3 next = p + (axis == 0 ? new Vector3(d, 0, 0) : axis == 1 ? new Vector3(0, d, 0) : new Vector3(0, 0, d));
                var me = Box(next);
                foreach (var s in solids)
                {
                    var box = s.Box(s.transform.position);
                    if (!Overlap(me, box)) continue;
                    // Push back to the face of the solid that was crossed.
                    float lo = axis == 0 ? box.min.x - me.max.x : axis == 1 ? box.min.y - me.max.y : box.min.z - me.max.z;
                    float hi = axis == 0 ? box.max.x - me.min.x : axis == 1 ? box.max.y - me.min.y : box.max.z - me.min.z;
                    float back = d > 0 ? lo : hi;
                    if (axis == 0) next.x += back; else if (axis == 1) next.y += back; else next.z += back;
                    if (axis == 1 && d < 0) grounded = true;
                    me = Box(next);
                }
                p = next;
            }
            transform.position = p;
            isGrounded = grounded;
        }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        internal static List<Collider> Colliders() => Host.Objects().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Takes).ToList();

        internal static void Simulate()
        {
            var cols = Colliders();
            var boxes = cols.Select(c => c.Box(c.transform.position)).ToList();
            var now = new HashSet<(Collider, Collider)>();
            // Trigger messages need no Rigidbody here, unlike Unity, where one object of the pair
            // must have a Rigidbody or a CharacterController.
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                    if ((cols[i].isTrigger || cols[j].isTrigger) && !cols[i].Related(cols[j]) && Collider.Overlap(boxes[i], boxes[j]))
                        now.Add((cols[i], cols[j]));
            foreach (var pair in now) Send(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
                if (pair.Item1.Takes && pair.Item2.Takes) Send(pair, "OnTriggerExit");
            touching = now;
        }

        static void Send((Collider a, Collider b) pair, string message)
        {
            foreach (var m in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (m.enabled && !m.destroyed) Host.Send(m, message, pair.b);
            foreach (var m in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (m.enabled && !m.destroyed) Host.Send(m, message, pair.a);
        }
    }
}
