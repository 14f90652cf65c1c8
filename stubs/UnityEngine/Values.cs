// Stand-in for the Unity engine's value types, which can't be had here: only the members that the
// scripts and the example host call. Not Unity's code.
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Num.Vector3 Num => new Num.Vector3(x, y, z);
        internal static Vector3 From(Num.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color clear => new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// The members here take the default numbers 0 to 5, unlike Unity's KeyCode, whose members
    /// carry fixed numbers such as 13 for Return and 27 for Escape.
    /// </summary>
    public enum KeyCode
    {
        Return,
        Escape,
        UpArrow,
        DownArrow,
        KeypadPlus,
        KeypadMinus,
    }
}
