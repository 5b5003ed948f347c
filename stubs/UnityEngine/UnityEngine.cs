// A plain stand-in for the Unity engine and the phone it runs on, not Unity itself: only the
// members that the scripts in src/ call. Whoever plays Unity's part sets Input and Time, and what
// the device would do (open a page, vibrate, play a movie) is written as one line to standard output.
using System;
using System.Collections.Generic;
using Q = System.Numerics.Quaternion;
using V = System.Numerics.Vector3;

namespace UnityEngine
{
  public struct Vector3
  {
    public float x, y, z;
    public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
    /// <summary>Moves t of the way from a to b, t clamped to 0..1.</summary>
    public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
    {
      t = Math.Clamp(t, 0f, 1f);
      return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
    public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
  }

  public struct Color
  {
    public float r, g, b, a;
    public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color black => new Color(0, 0, 0, 1);
    public override string ToString () => $"RGBA({r}, {g}, {b}, {a})";
  }

  public enum Space { World }

  public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput }

  /// <summary>An orientation in the world; up and right are the world directions of its own axes.</summary>
  public class Transform
  {
    Q rotation = Q.Identity;
    public Vector3 up => Direction(V.UnitY);
    public Vector3 right => Direction(V.UnitX);
    /// <summary>
    /// Turns by eulers degrees about the world axes, z first, then x, then y, as Unity does.
    /// </summary>
    public void Rotate (Vector3 eulers, Space relativeTo)
    {
      const float toRadians = MathF.PI / 180;
      rotation = Q.Normalize(Q.CreateFromYawPitchRoll(eulers.y * toRadians, eulers.x * toRadians, eulers.z * toRadians) * rotation);
    }
    Vector3 Direction (V axis)
    {
      var d = V.Transform(axis, rotation);
      return new Vector3(d.X, d.Y, d.Z);
    }
  }

  public class MonoBehaviour
  {
    public Transform transform { get; } = new Transform();
  }

  public class Camera : MonoBehaviour
  {
    public static Camera main { get; } = new Camera();
  }

  public static class Input
  {
    /// <summary>Which mouse buttons are held: 0 is the left button, or a finger on the screen.</summary>
    public static bool[] mouseButtons = new bool[3];
    public static Dictionary<string, float> axes = new Dictionary<string, float> { ["Mouse X"] = 0, ["Mouse Y"] = 0 };
    public static bool GetMouseButton (int button) => mouseButtons[button];
    public static float GetAxis (string axisName) => axes[axisName];
  }

  public static class Time
  {
    public static float deltaTime = 1f / 60;
  }

  public static class Application
  {
    public static void OpenURL (string url) => Console.WriteLine($"open page {url}");
  }

  public static class Handheld
  {
    public static void Vibrate () => Console.WriteLine("vibrate");
    public static void PlayFullScreenMovie (string path) => PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.Full);
    public static void PlayFullScreenMovie (string path, Color bgColor, FullScreenMovieControlMode controlMode) =>
      Console.WriteLine($"play movie {path} on {bgColor} with {controlMode} controls");
  }
}
