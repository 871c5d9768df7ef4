// Stand-in for Unity's audio mixer.
using System.Collections.Generic;

namespace UnityEngine.Audio;

/// <summary>
/// Stores any name, unlike Unity, whose SetFloat returns false for a parameter that is not exposed.
/// </summary>
public class AudioMixer : Dictionary<string, float> { public void SetFloat(string name, float value) => this[name] = value; }
