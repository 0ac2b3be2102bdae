/*
 * Plays the attached AudioSource after a delay in seconds; a non-string delay is coerced to a
 * string, then parsed and scaled by samplesPerSecond into samples.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PlaySound : MonoBehaviour
{
    public int samplesPerSecond;

    public PlaySound()
    {
        samplesPerSecond = 44100;
    }

    public virtual void PlayCompleteSound(object delay)
    {
        AudioSource audioSource = GetComponent<AudioSource>();
        if (!(delay is string))
        {
            delay = RuntimeServices.Coerce(delay, typeof(string));
        }
        // A delay of "0.5" gives 0.5 × 44100 = 22050 samples.
        audioSource.Play((ulong) (float.Parse((string) delay) * samplesPerSecond));
    }

    public virtual void Main()
    {
    }
}
