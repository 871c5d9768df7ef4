/*
 * Each test sets inputs, positions or touches, steps one or more frames and checks the values the
 * components wrote into the material, the mixer, transforms and audio sources. Load replaces the
 * scene objects, but input, spectrum and quit state are static and carry over from one test to the
 * next.
 */
using System;
using System.Linq;
using HoloPlaySDK;
using UnityEngine;
using Xunit;
using static Scene;

public class SceneTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Load runs before every one.
    /// </summary>
    public SceneTests() => Load();

    [Fact]
    public void ThereminDrivesShaderAndEscapeQuits()
    {
        theremin.transform.position = new(0, -15, 10);
        Frame();
        var color = (Color)thereminMat["_Color"];
        Assert.Equal(new Vector4(0, -15, 10, 0), thereminMat["_inputVector"]);
        Assert.Equal([.65, .1, .6, .42, .42], new[] { (float)thereminMat["_radiateSpeed"], (float)thereminMat["_scaleDistance"], color.r, color.g, color.b }.Select(v => Math.Round(v, 2)));
        Frame(KeyCode.Escape);
        Assert.True(Application.quit);
    }

    [Fact]
    public void SphereGathersTapesWhileShiftIsHeld()
    {
        // It has a collider but no tag, so it must stay unparented.
        var untagged = new GameObject().AddComponent<Collider>();
        tape.transform.localScale = new(3, 3, 3);
        Frame(KeyCode.LeftShift);
        sphere.SendMessage("OnTriggerEnter", tape.GetComponent<Collider>());
        sphere.SendMessage("OnTriggerEnter", untagged);
        Assert.Equal((12f, sphere.transform, null), (sphere.transform.localScale.x, tape.transform.parent, untagged.transform.parent));
        Frame();
        Assert.Equal((7f, manager.transform, 1f), (sphere.transform.localScale.x, tape.transform.parent, tape.transform.localScale.x));
    }

    [Fact]
    public void TapePositionSetsItsSound()
    {
        tape.transform.position = new(0, 0, 50);
        Frame();
        var source = tape.GetComponent<AudioSource>();
        Assert.Equal((1.25f, .5f, -40f, true, true), (source.pitch, source.volume, mixer["Wet"], source.isPlaying, source.clip != null));
    }

    [Fact]
    public void DeckPlaysNearTouchesAndPicksEachClip()
    {
        var tapeSwitch = deck.GetComponent<tapeSwitch>();
        var source = deck.GetComponent<AudioSource>();
        tapeSwitch.onDepthTouch([new depthTouch(new(0, 0, 20))]);
        Frame();
        Assert.False(source.isPlaying);
        // Each round releases and then touches near again; the set must reach all six clips.
        var picked = Enumerable.Range(0, 100).Select(_ => { tapeSwitch.onNoDepthTouches(); tapeSwitch.onDepthTouch([new depthTouch(new(0, 0, 5))]); return source.clip; }).ToHashSet();
        Frame();
        // The next Frame must leave time at 1, so a deck that is already playing is not restarted.
        source.time = 1;
        Frame();
        Assert.Equal((true, true, true, 1f), (source.isPlaying, source.loop, picked.SetEquals(tapeSwitch.clips), source.time));
    }

    [Fact]
    public void SpectrumHoldsWhatIsHeard()
    {
        AudioListener.heard[7] = 3;
        Frame();
        // Assert.Equal compares the arrays element by element, so spectrum must match heard after
        // the change.
        AudioListener.heard[7] = .5f;
        Frame();
        Assert.Equal(0f, listener.GetComponent<waveForm>().avgSpect);
        Assert.Equal(AudioListener.heard, waveForm.spectrum);
    }
}
