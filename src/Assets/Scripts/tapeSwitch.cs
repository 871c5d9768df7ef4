using System.Collections.Generic;
using UnityEngine;
using HoloPlaySDK;

/// <summary>
/// Depth-touch target that picks a random clip on the first touch of each contact. It starts
/// looping once the touch at the pitchShift component's ambPriority index is nearer than local z
/// 20; losing all touches allows a new pick.
/// </summary>
public class tapeSwitch : depthTouchTarget {

    AudioSource source;
    bool isPlaying = false;
    bool tapeSet = false;
    public AudioClip[] clips = new AudioClip[6];

    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once started, playback restarts whenever it stops; nothing here clears isPlaying.
        if(isPlaying && !source.isPlaying)
        {
            source.Play();
            source.loop = true;
        }
    }

    public override void onDepthTouch(List<depthTouch> touches)
    {
        base.onDepthTouch(touches);
        print(touches[GetComponent<pitchShift>().ambPriority].getLocalPos().z);
        if (touches[GetComponent<pitchShift>().ambPriority].getLocalPos().z < 20)
        {
            isPlaying = true;
        }
        if(tapeSet == false)
        {
            // Integer Range excludes 6, so indexes 0–5 cover all six clips.
            int r = Random.Range(0, 6);
            source.clip = clips[r];
            tapeSet = true;
        }
    }

    public override void onNoDepthTouches()
    {
        base.onNoDepthTouches();
        tapeSet = false;
    }
}
