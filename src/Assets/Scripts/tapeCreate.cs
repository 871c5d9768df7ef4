/*
 * Awake picks a random clip before Start configures looping, keeping playback going. Each frame,
 * position sets sound: x drives pitch, y volume, z the mixer's exposed "Wet" parameter.
 */
using UnityEngine;
using UnityEngine.Audio;

public class tapeCreate: MonoBehaviour
{
    AudioSource source;
    public AudioMixer mixer;
    public AudioClip[] clips = new AudioClip[11];


    void Start()
    {
        source.playOnAwake = true;
        source.loop = true;
    }

    private void Awake()
    {
        // Integer Range excludes 5, so only clips 0–4 are ever chosen.
        int r = UnityEngine.Random.Range(0, 5);
        source = GetComponent<AudioSource>();
        source.clip = clips[r];
    }




    void Update()
    {
        if(source.isPlaying == false)
        {
            source.Play();
        }

        float newMap = transform.position.x.Remap(-Screen.width, Screen.width, .5f, 2f);
        float newMapy = transform.position.y.Remap(-Screen.height, Screen.height, 0f, 1f);
        float newMapz = transform.position.z.Remap(-60f, 160f, -80f, 0f);

        source.pitch = newMap;

        source.volume = newMapy;

        mixer.SetFloat("Wet", newMapz);
    }


}
