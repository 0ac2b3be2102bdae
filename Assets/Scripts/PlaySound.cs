using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PlaySound : MonoBehaviour
{
    public int samplesPerSecond;

    public PlaySound()
    {
        samplesPerSecond = 0xac44;
    }

    public virtual void PlayCompleteSound(object delay)
    {
        AudioSource audioSource = (AudioSource) GetComponent(typeof(AudioSource));
        object delayText = delay;
        if (!(delay is string))
        {
            delayText = RuntimeServices.Coerce(delayText, typeof(string));
        }
        // Seconds become a sample count: "1.5" at 44100 gives a 66150-sample delay. Non-numeric
        // text makes float.Parse throw.
        audioSource.Play((ulong) (float.Parse((string) delayText) * ((float) samplesPerSecond)));
    }

    public virtual void Main()
    {
    }
}
