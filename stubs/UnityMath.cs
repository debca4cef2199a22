// Stand-in for the Unity engine's maths types (not Unity itself): Vector2, Vector3, Quaternion,
// Bounds, Mathf and Random, with only the members that the game's scripts call. The vector and
// quaternion work is handed on to System.Numerics, and random numbers to System.Random.
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 one => new Vector3(1f, 1f, 1f);
        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static Vector3 right => new Vector3(1f, 0f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        public static Vector3 operator +(Vector3 a, Vector3 b) { return (N.Vector3)a + (N.Vector3)b; }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return (N.Vector3)a - (N.Vector3)b; }
        public static Vector3 operator *(Vector3 a, float d) { return (N.Vector3)a * d; }

        public static float Dot(Vector3 a, Vector3 b) { return N.Vector3.Dot(a, b); }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return (N.Vector3)a * (N.Vector3)b; }
        public static Vector3 Min(Vector3 a, Vector3 b) { return N.Vector3.Min(a, b); }
        public static Vector3 Max(Vector3 a, Vector3 b) { return N.Vector3.Max(a, b); }
        public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) { return N.Vector3.Lerp(a, b, t); }

        public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
        public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

        // Unity prints two decimals: "(1.00, 2.50, -3.00)".
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        internal N.Quaternion value;

        Quaternion(N.Quaternion value) { this.value = value; }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        // Unity applies Euler angles Z first, then X, then Y: the same order as yaw-pitch-roll.
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
        }

        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * Mathf.Deg2Rad));
        }

        // Turns forward (z) to the direction, keeping the local x axis level.
        public static Quaternion LookRotation(Vector3 forward)
        {
            // A zero direction normalizes to NaN here, so the rotation comes out NaN, whereas
            // Unity logs that the viewing vector is zero and returns the identity.
            N.Vector3 d = N.Vector3.Normalize(forward);
            return Euler((float)System.Math.Asin(-d.Y) * Mathf.Rad2Deg, (float)System.Math.Atan2(d.X, d.Z) * Mathf.Rad2Deg, 0f);
        }

        public static Quaternion Inverse(Quaternion q) { return new Quaternion(N.Quaternion.Inverse(q.value)); }

        public static Quaternion SlerpUnclamped(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(N.Quaternion.Slerp(a.value, b.value, t));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.value * b.value); }
        public static Vector3 operator *(Quaternion q, Vector3 v) { return N.Vector3.Transform(v, q.value); }

        // Degrees in 0 to 360, read back in the same Z, X, Y order.
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * Vector3.right;
                float x = (float)System.Math.Asin(System.Math.Clamp(-f.y, -1f, 1f));
                float y = (float)System.Math.Atan2(f.x, f.z);
                float z = (float)System.Math.Atan2(r.y, u.y);
                return new Vector3(Wrap(x * Mathf.Rad2Deg), Wrap(y * Mathf.Rad2Deg), Wrap(z * Mathf.Rad2Deg));
            }
        }

        static float Wrap(float degrees)
        {
            // Rounding to four decimals first makes a reading such as -0.00001 come out 0 rather
            // than just under 360; Unity does not round, so it can return values like 359.9999.
            float d = (float)System.Math.Round(degrees, 4) % 360f;
            return d < 0f ? d + 360f : d + 0f; // + 0 turns -0 into 0
        }
    }

    public struct Bounds
    {
        Vector3 min, max;

        public Bounds(Vector3 center, Vector3 size)
        {
            min = center - size * 0.5f;
            max = center + size * 0.5f;
        }

        public Vector3 center => (min + max) * 0.5f;
        public Vector3 size => max - min;

        public void Encapsulate(Vector3 point)
        {
            min = Vector3.Min(min, point);
            max = Vector3.Max(max, point);
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(System.Math.PI / 180.0);
        public const float Rad2Deg = (float)(180.0 / System.Math.PI);

        public static float Max(float a, float b) { return a > b ? a : b; }
        /// <summary>
        /// An empty list throws InvalidOperationException here, where Unity's Mathf.Max returns 0.
        /// </summary>
        public static float Max(params float[] values) { return System.Linq.Enumerable.Max(values); }

        // t is clamped to 0..1.
        public static float Lerp(float a, float b, float t) { return a + (b - a) * System.Math.Clamp(t, 0f, 1f); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // Floats include both ends.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
        }

        // Ints leave out the top.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }
    }
}
