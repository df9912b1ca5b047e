// Stand-in for the Unity engine: the vector, rotation, math and colour types that the game's scripts use.
// Rotation math is handed on to System.Numerics.
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    internal N.Quaternion q;
    internal Quaternion(N.Quaternion q) { this.q = q; }
    /// <summary>
    /// identity, Euler and eulerAngles are internal in this stub, whereas in Unity they are public
    /// Quaternion members.
    /// </summary>
    internal static Quaternion identity => new Quaternion(N.Quaternion.Identity);

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, t));

    public static Quaternion LookRotation(Vector3 forward) =>
        new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -(N.Vector3)forward, Vector3.up)));

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
    public static Vector3 operator *(Quaternion r, Vector3 v) => N.Vector3.Transform(v, r.q);
    internal Quaternion Inverse() => new Quaternion(N.Quaternion.Inverse(q));

    // Euler angles in degrees, applied about z, then x, then y, as the engine does.
    internal static Quaternion Euler(Vector3 e) =>
        new Quaternion(N.Quaternion.CreateFromYawPitchRoll(e.y * Rad, e.x * Rad, e.z * Rad));

    internal Vector3 eulerAngles => new Vector3(
        Deg(System.MathF.Asin(System.Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
        Deg(System.MathF.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
        Deg(System.MathF.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z))));

    const float Rad = System.MathF.PI / 180;
    static float Deg(float r) => (r / Rad + 360) % 360;
}

public static class Mathf
{
    public const float PI = System.MathF.PI;
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}
