/*
 * Drives the level selection screen. Start unlocks level buttons from the saved UnlockLevel count.
 * Each levelN handler shows an ad, stores its number under the "level" key, swaps the main panel
 * for the loading panel and starts LoadScene on GamePlay. Update keeps the music volume in step
 * with the saved sound flag, and on Escape it returns to MainMenu through the same panel swap and
 * delayed load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
    private AsyncOperation async = null; // When assigned, load is in progress.
    /// <summary>
    /// Optional: LoadScene checks it before writing the Image fill, so leaving it unset only skips
    /// the bar.
    /// </summary>
    public GameObject loadingbar = null;

    public GameObject loadingPanel;
    public GameObject mainPanel;
    public GameObject sound;
    /// <summary>
    /// Buttons in level order, where index i stands for level i+1. Each element needs a Button
    /// component, or Start throws when it sets interactable.
    /// </summary>
    public GameObject[] levels;

    void Awake()
    {
        AdManager.instence.InitialAds();
        // A time scale of 1 keeps the scaled one-second wait in LoadScene from stalling at 0.
        Time.timeScale = 1;
    }

    void Start()
    {
        // All buttons are locked first, then levels[0] to levels[UnlockLevel] are enabled, as far
        // as there are buttons. For example, UnlockLevel 3 (level 3 finished) enables levels[0] to
        // levels[3], and a missing key reads as 0 and leaves level 1 open.
        if (levels.Length > 0)
        {
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i].gameObject.GetComponent<Button>().interactable = false;
            }
            
            for (int i = 0; i <= PlayerPrefs.GetInt("UnlockLevel") && i < levels.Length; i++)
            {
                levels[i].gameObject.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Button handler for level 1. level2 to level10 below differ only in the number they store.
    /// </summary>
    public void level1()
    {
        AdManager.instence.ShowInterstitial();
        // The number is written before the load starts, so it is already in PlayerPrefs when
        // GamePlay loads.
        PlayerPrefs.SetInt("level", 1);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }

    public void level2()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 2);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }

    public void level3()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 3);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }

    public void level4()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 4);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }

    public void level5()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 5);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }
    public void level6()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 6);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }

    public void level7()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 7);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }

    public void level8()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 8);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }
    public void level9()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 9);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }
    public void level10()
    {
        AdManager.instence.ShowInterstitial();
        PlayerPrefs.SetInt("level", 10);
        loadingPanel.SetActive(true);
        mainPanel.SetActive(false);
        StartCoroutine(LoadScene("GamePlay"));
    }



    // The coroutine runs on its own at the same time as Update() and takes an scene name as an argument.
    IEnumerator LoadScene(string scene)
    {
        // This scaled one-second wait keeps the loading panel on screen before the load begins.
        yield return new WaitForSeconds(1);
        // async is assigned only after the wait, so the loop below never reads a null operation.
        async = SceneManager.LoadSceneAsync(scene);

        Time.timeScale = 1f;
    
        while (!async.isDone)
        {
            if (loadingbar)
            {
                // The 0 to 1 progress maps straight onto the 0 to 1 fill amount. The loop exits
                // once isDone is true, so the bar gets no update after that.
                loadingbar.GetComponent<Image>().fillAmount = async.progress;
            }

            yield return null;
        }
    }

    private void Update()
    {
        // GetInt returns 0 for a missing key, so the volume is 0 or 1, matching the values
        // soundon, soundoff and Splash write. It is reapplied every frame.
        sound.GetComponent<AudioSource>().volume = PlayerPrefs.GetInt("sound");
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape goes back to MainMenu with the same panel swap and one-second delayed load as
            // the level buttons.
            AdManager.instence.ShowUnityAd();
            loadingPanel.SetActive(true);
            mainPanel.SetActive(false);
            StartCoroutine(LoadScene("MainMenu"));
        }
    }
}
