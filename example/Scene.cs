// Plays Unity's part: loads the scene and drives it.
using System;
using HoloPlaySDK;
using UnityEngine;
using UnityEngine.Audio;

public static class Scene
{
    public static GameObject theremin, manager, sphere, tape, deck, listener;
    public static Material thereminMat;
    public static AudioMixer mixer;
    static GameObject[] all;

    public static void Load()
    {
        // Only tape gets a tag, "tape"; the array order is the order in which objects receive
        // messages.
        all = [theremin = new(), manager = new(), sphere = new(), tape = new() { tag = "tape" }, deck = new(), listener = new()];
        theremin.AddComponent<SetShaderVector>().thereminMat = thereminMat = new();
        sphere.AddComponent<sphereCollect>().manager = manager;
        tape.AddComponent<AudioSource>();
        tape.AddComponent<Collider>();
        var tapeCreate = tape.AddComponent<tapeCreate>();
        tapeCreate.mixer = mixer = new();
        deck.AddComponent<AudioSource>();
        deck.AddComponent<pitchShift>();
        var tapeSwitch = deck.AddComponent<tapeSwitch>();
        // Both components get the same six AudioClip instances at the same indices.
        for (int i = 0; i < 6; i++) tapeSwitch.clips[i] = tapeCreate.clips[i] = new();
        listener.AddComponent<waveForm>();
        // The outer loop runs over messages, so every object gets Awake before any object gets
        // Start.
        foreach (var message in new[] { "Awake", "Start" }) foreach (var o in all) o.SendMessage(message);
    }

    /// <summary>
    /// Moving held into last lets GetKeyDown and GetKeyUp compare this frame with the previous one;
    /// any key not passed counts as released.
    /// </summary>
    public static void Frame(params KeyCode[] keys)
    {
        (Input.last, Input.held) = (Input.held, keys);
        foreach (var o in all) o.SendMessage("Update");
    }

    public static void Main()
    {
        Load();
        for (int f = 0; !Application.quit; f++)
        {
            // Frame 0 puts both at (-10, -15, 0), and frame 3 puts them at (2, 0, 12).
            theremin.transform.position = tape.transform.position = new(f * 4 - 10, f * 5 - 15, f * 4);
            AudioListener.heard[1] = f / 10f;
            // Shift goes down on frame 1 and up on frame 3; Escape comes on frame 5.
            Frame(f is 1 or 2 ? [KeyCode.LeftShift] : f == 5 ? [KeyCode.Escape] : []);
            // Sent after frame 1's Update, while shift is still held.
            if (f == 1) sphere.SendMessage("OnTriggerEnter", tape.GetComponent<Collider>());
            if (f == 3) deck.GetComponent<tapeSwitch>().onDepthTouch([new depthTouch(new(0, 0, 10))]);
            Console.WriteLine($"{f}: speed {thereminMat["_radiateSpeed"]} pitch {tape.GetComponent<AudioSource>().pitch} sphere {sphere.transform.localScale.x} deck plays {deck.GetComponent<AudioSource>().isPlaying} spectrum {waveForm.spectrum[1]}");
        }
    }
}
