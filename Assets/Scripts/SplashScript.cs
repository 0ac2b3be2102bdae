/*
 * Loads the MainMenu scene asynchronously when the splash starts and, once per frame until the
 * load finishes, copies its progress into the bar fill and a percentage label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SplashScript : MonoBehaviour {

    public Image loadingBar;
    void Start()
    {
        StartCoroutine(LoadScene());
    }
    float loadingTime;
    AsyncOperation async;
    public Text loadingPercentage;
    bool isLoading = true;
    IEnumerator LoadScene()
    {
        async = SceneManager.LoadSceneAsync("MainMenu");
        while (!async.isDone)
        {
            if (loadingBar)
            {
                loadingBar.fillAmount = async.progress;
            }
            // Truncates the fill to a whole percent, e.g. 0.456 shows 45%.
            loadingPercentage.text = (int)(loadingBar.fillAmount * 100)+"%";
            print("Loadingbarfilling");
            // Yielding null resumes next frame, letting the label redraw between checks.
            yield return null;
        }
    }
	void Update () {
	}
}
