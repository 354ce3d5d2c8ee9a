/*
 * Runs the main menu. play swaps to the loading panel and loads Level Selection through the same
 * delayed async LoadScene used on the level screen. setting and ok switch between the main and
 * settings panels, and soundon and soundoff write the 0 or 1 sound flag that Update copies into
 * the AudioSource volume each frame. Two handlers open external pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MM : MonoBehaviour
{
    private AsyncOperation async = null; // When assigned, load is in progress.
    public GameObject loadingbar;
    public GameObject mainPanel;
    public GameObject loadingPanel;
    public GameObject settingPanel;
    public GameObject sound;
    void Awake()
    {
        // Restores normal time so the one-second wait in LoadScene elapses.
        Time.timeScale = 1;
        AdManager.instence.InitialAds();
    }
    public void play()
    {
        AdManager.instence.ShowInterstitial();
        mainPanel.SetActive(false);
        loadingPanel.SetActive(true);
        StartCoroutine(LoadScene("Level Selection"));
    }
    // The coroutine runs on its own at the same time as Update() and takes an scene name as an argument.
    IEnumerator LoadScene(string scene)
    {
        yield return new WaitForSeconds(1);
        // The current scene stays active until this load completes.
        async = SceneManager.LoadSceneAsync(scene);

        Time.timeScale = 1f;
        
        while (!async.isDone)
        {
            if (loadingbar)
            {
                loadingbar.GetComponent<Image>().fillAmount = async.progress;
            }

            yield return null;
        }
    }



    public void rateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.salon.game");
    }

    public void moreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
    }

    public void soundon()
    {
        PlayerPrefs.SetInt("sound", 1);
    }

    public void soundoff()
    {
        PlayerPrefs.SetInt("sound", 0);
    }
    /// <summary>
    /// Undoes setting() by hiding settings and showing the main panel again.
    /// </summary>
    public void ok()
    {
        mainPanel.SetActive(true);
        settingPanel.SetActive(false);
    }
    public void setting()
    {
        AdManager.instence.ShowChartBoost();
        mainPanel.SetActive(false);
        settingPanel.SetActive(true);
    }
    private void Update()
    {
        // Because the flag is read every frame, toggling sound in settings takes effect at once.
        sound.GetComponent<AudioSource>().volume = PlayerPrefs.GetInt("sound");
    }
}
