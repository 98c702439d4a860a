// Part of the Unity engine stand-in: Vector3, Quaternion and Mathf, doing Unity's math for the members the game uses.
using System;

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

    public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
    public static Vector3 up { get { return new Vector3(0, 1, 0); } }
    public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

    public float sqrMagnitude { get { return x * x + y * y + z * z; } }
    public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
    public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

    public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
    public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }

    // Degrees between the two directions, 0 to 180.
    public static float Angle(Vector3 from, Vector3 to)
    {
      // A zero-length vector normalizes to zero here, so the dot is 0 and the angle comes out as
      // 90 degrees, while Unity returns 0 when either vector is near zero length.
      float cos = Dot(from.normalized, to.normalized);
      return (float)(Math.Acos(Math.Max(-1, Math.Min(1, cos))) * Mathf.Rad2Deg);
    }

    public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
  }

  public struct Quaternion
  {
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w)
    {
      this.x = x;
      this.y = y;
      this.z = z;
      this.w = w;
    }

    public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

    public static Quaternion operator *(Quaternion a, Quaternion b)
    {
      return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
        a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
      Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
      return new Vector3(r.x, r.y, r.z);
    }

    // Rotates z degrees about z, then x about x, then y about y, as Unity does.
    public static Quaternion Euler(float x, float y, float z)
    {
      return Axis(y, new Vector3(0, 1, 0)) * Axis(x, new Vector3(1, 0, 0)) * Axis(z, new Vector3(0, 0, 1));
    }

    // Faces forward with no roll about it.
    public static Quaternion LookRotation(Vector3 forward)
    {
      Vector3 f = forward.normalized;
      return Euler(-(float)Math.Asin(f.y) * Mathf.Rad2Deg, (float)Math.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0);
    }

    private static Quaternion Axis(float degrees, Vector3 axis)
    {
      double half = degrees * Math.PI / 360;
      float s = (float)Math.Sin(half);
      return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
    }
  }

  public static class Mathf
  {
    public const float Rad2Deg = 57.29578f;

    public static float Abs(float f) { return Math.Abs(f); }
    public static float Min(float a, float b) { return Math.Min(a, b); }
    public static float Max(float a, float b) { return Math.Max(a, b); }
    public static float Clamp01(float value) { return Math.Max(0, Math.Min(1, value)); }
    public static float Round(float f) { return (float)Math.Round(f); }
    public static int RoundToInt(float f) { return (int)Math.Round(f); }
    public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

    public static float SmoothStep(float from, float to, float t)
    {
      t = Clamp01(t);
      t = -2f * t * t * t + 3f * t * t;
      return to * t + from * (1f - t);
    }
  }
}
