/*
 * Counts starts on the shared GameManager counter to show a rating dialog periodically; rateUs
 * hides the dialog and opens the URL from RALNELOR.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUsScript : MonoBehaviour {
    public GameObject rateUsDialog;
    void Start() {
        rateUsDialog.SetActive(false);
        GameManager.Instance.RateUsCounter++;
        // The dialog shows only when the count exactly equals the frequency; resetting to zero
        // restarts the cycle.
        if (GameManager.Instance.RateUsCounter == RALNELOR.Instance.getRateUsFrequency()) {
            rateUsDialog.SetActive(true);
            GameManager.Instance.RateUsCounter = 0;
        }
    }

    // Update is called once per frame
    void Update() {

    }

    public void rateUs()
    {
        rateUsDialog.SetActive(false);
        Application.OpenURL(RALNELOR.Instance.ShowRateUs());
    }
}
