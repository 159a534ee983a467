// Stand-in for Unity's value types (Unity is not here): Vector3, Quaternion (it holds Euler
// angles) and Color.
using System;
using System.Globalization;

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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * t;
        }

        /// <summary>
        /// Divides each part; a part over a zero scale comes out 0.
        /// </summary>
        internal static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        internal static Vector3 Abs(Vector3 a)
        {
            return new Vector3(Math.Abs(a.x), Math.Abs(a.y), Math.Abs(a.z));
        }

        public override string ToString()
        {
            return "(" + Number(x) + ", " + Number(y) + ", " + Number(z) + ")";
        }

        internal static string Number(float value)
        {
            return Math.Round(value, 3).ToString("0.###", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Unlike Unity's Quaternion, which stores x, y, z and w, this keeps only Euler angles; its
    /// default of zero angles means no turn, while Unity's all-zero default is not the identity.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public Quaternion(Vector3 eulerAngles)
        {
            this.eulerAngles = eulerAngles;
        }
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
    }
}
