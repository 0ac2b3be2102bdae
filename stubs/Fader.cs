// Stand-in for the screen-fader asset: fades and scene loads run one after another, on a fader kept across loads.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fader : MonoBehaviour
{
    static Fader instance;
    public float alpha;
    readonly Queue<IEnumerator> steps = new();

    public static Fader Instance
    {
        get
        {
            if (!instance)
            {
                instance = new GameObject("Fader").AddComponent<Fader>();
                DontDestroyOnLoad(instance);
                instance.StartCoroutine(instance.Run());
            }
            return instance;
        }
    }

    public Fader FadeIn(float seconds) => Then(Fade(1, seconds));
    public Fader FadeOut(float seconds) => Then(Fade(0, seconds));
    public Fader LoadLevel(int buildIndex) => Then(Load(buildIndex));
    Fader Then(IEnumerator step) { steps.Enqueue(step); return this; }

    IEnumerator Run()
    {
        for (;;)
        {
            if (steps.Count == 0) { yield return null; continue; }
            var step = steps.Dequeue();
            while (step.MoveNext()) yield return step.Current;
        }
    }

    IEnumerator Fade(float to, float seconds) { yield return new WaitForSeconds(seconds); alpha = to; }
    IEnumerator Load(int buildIndex) { SceneManager.LoadScene(buildIndex); yield break; }
    public override string ToString() => "Fader alpha " + alpha;
}
