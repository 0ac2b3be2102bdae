/*
 * Drives the main menu: it syncs the sound button and music with GameManager.isMusic, shows ads
 * from the second start onward, and handles button presses and the Escape-key exit dialog. Music
 * state lives in GameManager, while the saved sound flag and the first-start marker go to
 * PlayerPrefsX.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;

public class MainMenu : MonoBehaviour
{
    public GameObject Loading;
    

    public GameObject ExitDialog;
    
    // Use this for initialization
    void Start()
    {

        // With music on, the button shows the sound_off sprite; with music off, it shows sound_on.
        if (GameManager.Instance.isMusic)
        {
            GameObject.Find("SoundBtn").GetComponent<Image>().sprite = Resources.Load<Sprite>("sound_off");
            PersistentSingleton<MySoundManager>.Instance.playMusic();
        }
        else
        {
            GameObject.Find("SoundBtn").GetComponent<Image>().sprite = Resources.Load<Sprite>("sound_on");
        }
        // The marker is read before it is written, so the first start never shows an ad and every
        // later start does.
        if (PlayerPrefsX.GetBool("isNotFirstTime"))
        {
            StartCoroutine(showAd());
        }
        PlayerPrefsX.SetBool("isNotFirstTime", true);
        DMAD.Instance.LogEvent("Level1");
    }

    // Update is called once per frame
    void Update()
    {
        // Escape toggles the exit dialog, so a second press closes it.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (ExitDialog.activeSelf)
            {
                ExitDialog.SetActive(false);
            }
            else
            {
                ExitDialog.SetActive(true);
            }
        }
    }
    /// <summary>
    /// After a three-second wait it shows a banner, and the loading overlay appears only when
    /// ShowInterstitial returns true; hideLoading clears it three seconds later.
    /// </summary>
    IEnumerator showAd()
    {
        yield return new WaitForSeconds(3);
        DMAD.Instance.ShowBanner();
        if (DMAD.Instance.ShowInterstitial("1"))
        {
            Loading.SetActive(true);
            Invoke("hideLoading", 3);
        }
    }

    private void hideLoading()
    {
        Loading.SetActive(false);
    }
    public void playBtnPressed()
    {
        // Fades out, loads the scene at build index 2 and fades back in.
        Fader.Instance.FadeIn(1).LoadLevel(2).FadeOut(1);
    }
    public void MoreFunPressed()
    {
        Application.OpenURL(DMAD.Instance.ShowMoreFun());
        DMAD.Instance.LogEvent("MoreFunBtnPressed");
    }
    public void FaceBook()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");
        DMAD.Instance.LogEvent("FacebookBtnPressed");
    }
    public void Sound()
    {
        // Flips isMusic, starts or stops the music, saves the new state as IS_SOUND_EFFECTS_ACTIVE
        // and swaps the sprite to match the mapping used in Start.
        if (!GameManager.Instance.isMusic)
        {
            GameManager.Instance.isMusic=!GameManager.Instance.isMusic;
            PersistentSingleton<MySoundManager>.Instance.playMusic();
            PlayerPrefsX.SetBool("IS_SOUND_EFFECTS_ACTIVE", true);
            GameObject.Find("SoundBtn").GetComponent<Image>().sprite = Resources.Load<Sprite>("sound_off");
        }
        else
        {
            PlayerPrefsX.SetBool("IS_SOUND_EFFECTS_ACTIVE", false);
            PersistentSingleton<MySoundManager>.Instance.stopMusic();
            GameObject.Find("SoundBtn").GetComponent<Image>().sprite = Resources.Load<Sprite>("sound_on");
            GameManager.Instance.isMusic = !GameManager.Instance.isMusic;
        }

    }
    public void RateUs()
    {
        ExitDialog.SetActive(false);
        Application.OpenURL(DMAD.Instance.ShowRateUs());
        DMAD.Instance.LogEvent("RateUsBtnPressed");
    }
    public void ExitYes()
    {
        Application.Quit();
    }
    
}
