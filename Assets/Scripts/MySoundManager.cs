/*
 * Starts and stops the AudioSource on its own GameObject, as a singleton component.
 */
using MoreMountains.Tools;
using UnityEngine;

public class MySoundManager : PersistentSingleton<MySoundManager> {
    public void playMusic() {
        GetComponent<AudioSource>().Play();
    }
    public void stopMusic() {
        GetComponent<AudioSource>().Stop();
    }
}
