// Stand-in for the Unity engine (Unity cannot run here): the vector, rotation, rect and colour values
// that the game's scripts use.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude => MathF.Sqrt(Dot(this, this));
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal) => inDirection - inNormal * (2 * Dot(inDirection, inNormal));
    }

    /// <summary>A rotation kept as Euler angles in degrees: the game turns objects about Y and X only.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Unity's Quaternion stores x, y, z and w and derives eulerAngles from them; this stub
        /// keeps only the Euler angles.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion LookRotation(Vector3 forward) => new Quaternion
        {
            eulerAngles = new Vector3(
                MathF.Atan2(-forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / MathF.PI,
                MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI, 0)
        };

        /// <summary>Turns each angle the short way round by the fraction t (0 to 1).</summary>
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            // Unity's Slerp interpolates on the sphere of rotations; this stub turns each angle on
            // its own, which matches it when a single angle changes.
            float Turn(float from, float to) => from + (Wrap(to - from + 180) - 180) * t;
            return new Quaternion { eulerAngles = new Vector3(Turn(a.eulerAngles.x, b.eulerAngles.x), Turn(a.eulerAngles.y, b.eulerAngles.y), Turn(a.eulerAngles.z, b.eulerAngles.z)) };
        }

        internal static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
    }
}
