/*
 * Each frame, fills a shared 256-bin spectrum from channel 0 of the listener. It averages only
 * bins above 1, skipping the first and last, leaving avgSpect 0 when none qualify.
 */
using UnityEngine;

public class waveForm : MonoBehaviour
{
    public static float[] spectrum = new float[256];
    public float avgSpect = 0f;
    int avgNum = 0;

    void Start()
    {
        
    }

    void Update()
    {
        AudioListener.GetSpectrumData(spectrum, 0, FFTWindow.Blackman);
        avgSpect = avgNum = 0;



        for (int i = 1; i < spectrum.Length - 1; i++)
        {
            if (spectrum[i] > 1)
            {
                avgSpect += spectrum[i];
                avgNum++;
            }
        }
        if (avgNum > 0) avgSpect = avgSpect / avgNum;
    }

    void GetSpectrumAudioSource()
    {
        
    }

}
