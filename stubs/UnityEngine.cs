// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Vector4(float x, float y, float z, float w) { public static implicit operator Vector4(Vector3 v) => new(v.x, v.y, v.z, 0); }

public record struct Color(float r, float g, float b)
{
    public static Color HSVToRGB(float H, float S, float V)
    {
        float F(float n) { float k = (n + H * 6) % 6; return V - V * S * Math.Clamp(Math.Min(k, 4 - k), 0, 1); }
        return new(F(5), F(3), F(1));
    }
}

public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Transform parent;
    public void SetParent(Transform p) => parent = p;
}

public class GameObject
{
    public Transform transform = new();
    public string tag;
    List<Component> components = [];
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, params object[] value)
    {
        // A method that no component declares is skipped silently here, unlike Unity, whose
        // default SendMessage logs an error when nothing receives the message.
        foreach (var c in components) c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { public static void print(object message) => Console.WriteLine(message); }

public class Collider : Component { }
public class AudioClip { }

public class AudioSource : Component
{
    public AudioClip clip;
    public bool playOnAwake, loop, isPlaying;
    public float pitch, volume, time;
    public void Play() => (isPlaying, time) = (true, 0);
}

public class Material : Dictionary<string, object>
{
    public void SetVector(string name, Vector4 value) => this[name] = value;
    public void SetFloat(string name, float value) => this[name] = value;
    public void SetColor(string name, Color value) => this[name] = value;
}

public enum FFTWindow { Blackman }
public enum KeyCode { Escape, LeftShift }

public static class AudioListener
{
    public static float[] heard = new float[256];
    /// <summary>
    /// Channel and window are ignored and heard is copied as is, whereas Unity fills samples with
    /// the spectrum of the audio that is playing.
    /// </summary>
    public static void GetSpectrumData(float[] samples, int channel, FFTWindow window) => Array.Copy(heard, samples, samples.Length);
}

public static class Input
{
    public static KeyCode[] held = [], last = [];
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key);
    public static bool GetKeyUp(KeyCode key) => !GetKey(key) && last.Contains(key);
}

public static class Screen { public static int width = 2560, height = 1600; }
public static class Application { public static bool quit; public static void Quit() => quit = true; }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
