// Stand-in for the Unity engine, which can't be had here: the scene's objects, their components and
// transforms, with only the members that the scripts and the example host call. Not Unity's code.
using System.Collections;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // As in Unity, `if (component)` tests that it is there.
        public static implicit operator bool(Object o) => o is not null;

        // The components of that type on active objects.
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.Components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        // Every object of the scene, in the order it was made.
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = Add(new Transform());
            all.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal IEnumerable<Component> Components => components;

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new() => Add(new T());

        T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Active objects only, as in Unity.
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // This object and all below it; without includeInactive, only those active in the hierarchy.
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            transform.SelfAndDescendants()
                .Where(t => includeInactive || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.Components.OfType<T>())
                .ToArray();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Calls the parameterless method of that name, private ones too, if the script has one.
        internal void Call(string methodName)
        {
            var key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Console.Error.WriteLine(e.InnerException);
            }
        }

        public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((this, methodName, PlayerLoop.time + time));

        public bool IsInvoking(string methodName) => PlayerLoop.invokes.Any(i => i.target == this && i.method == methodName);

        public void CancelInvoke(string methodName) => PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName);

        // Runs to the first yield now, then on from frame to frame.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                PlayerLoop.coroutines.Add(routine);
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Num.Quaternion localRotation = Num.Quaternion.Identity;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        // Host side: puts this under another transform, keeping its local values.
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        // A direct child, active or not.
        public Transform Find(string childName) => children.FirstOrDefault(c => c.gameObject.name == childName);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal IEnumerable<Transform> SelfAndDescendants() => children.SelectMany(c => c.SelfAndDescendants()).Prepend(this);

        Num.Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Num.Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 localEulerAngles
        {
            get => Euler(localRotation);
            set => localRotation = Rotation(value);
        }

        public Vector3 eulerAngles
        {
            get => Euler(rotation);
            set => rotation = Rotation(value);
        }

        public Vector3 position => parent == null ? localPosition : parent.TransformPoint(localPosition);

        public Vector3 up => Vector3.From(Num.Vector3.Transform(Num.Vector3.UnitY, rotation));

        internal Vector3 TransformPoint(Vector3 point)
        {
            var p = Num.Vector3.Transform(point.Num * localScale.Num, localRotation) + localPosition.Num;
            return parent == null ? Vector3.From(p) : parent.TransformPoint(Vector3.From(p));
        }

        // Turns the forward axis (z) to the target, with the up axis toward worldUp.
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            var forward = Num.Vector3.Normalize(worldPosition.Num - position.Num);
            var right = Num.Vector3.Normalize(Num.Vector3.Cross(worldUp.Num, forward));
            var newUp = Num.Vector3.Cross(forward, right);
            rotation = Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(
                right.X, right.Y, right.Z, 0, newUp.X, newUp.Y, newUp.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
        }

        // Unity's Euler order: z, then x, then y, in degrees.
        static Num.Quaternion Rotation(Vector3 e) =>
            Num.Quaternion.CreateFromYawPitchRoll(e.y * MathF.PI / 180, e.x * MathF.PI / 180, e.z * MathF.PI / 180);

        static Vector3 Euler(Num.Quaternion q)
        {
            var f = Num.Vector3.Transform(Num.Vector3.UnitZ, q);
            var r = Num.Vector3.Transform(Num.Vector3.UnitX, q);
            var u = Num.Vector3.Transform(Num.Vector3.UnitY, q);
            float x = MathF.Asin(Math.Clamp(-f.Y, -1, 1));
            float y = MathF.Atan2(f.X, f.Z);
            float z = MathF.Atan2(r.Y, u.Y);
            if (MathF.Abs(f.Y) > 0.9999f)
            {
                // Looking straight up or down: y and z turn about the same axis, so z takes it all.
                y = 0;
                z = MathF.Atan2(-u.X, r.X);
            }
            return new Vector3(Degrees(x), Degrees(y), Degrees(z));
        }

        static float Degrees(float radians)
        {
            float d = MathF.Round(radians * 180 / MathF.PI, 4) % 360;
            return d < 0 ? d + 360 : d;
        }
    }
}
