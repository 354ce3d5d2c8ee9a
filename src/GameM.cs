/*
 * Runs one gameplay scene for the level number saved in PlayerPrefs under "level". It activates
 * gm1 at once and gm2 after a level-specific delay, counts down that level's entry of timer and
 * mirrors it on timeBar. The level ends with the fail panel when time runs out, or with the
 * success panel two seconds after both left and right go inactive. The end panels and pause freeze
 * play through Time.timeScale, and each button handler calls the AdManager before acting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameM : MonoBehaviour
{
    public GameObject gm1, gm2,left,right, pausePanel, levelSuccessPanel, levelFailPanel, sound;
    /// <summary>
    /// Seconds left per level, indexed by level minus one; it must hold an entry for every level
    /// that can be played.
    /// </summary>
    public float[] timer;
    public Image timeBar;
    public Text timerText;
    private void Awake()
    {
        // Awake runs before Start, so ads begin setting up before any handler here can request
        // one.
        AdManager.instence.InitialAds();
    }
    // Start is called before the first frame update
    void Start()
    {
        // The saved int becomes the volume directly, so 0 mutes and 1 plays at full volume.
        sound.GetComponent<AudioSource>().volume = PlayerPrefs.GetInt("sound");
        // timeScale survives scene loads, so a scene reloaded from a frozen panel would otherwise
        // start paused.
        Time.timeScale = 1;
        StartCoroutine(GM());
    }
    /// <summary>
    /// Level 1 activates only gm1. Levels 2 to 10 activate gm2 after 15 to 40 seconds, depending on
    /// the level. Any other number activates nothing. WaitForSeconds counts scaled time, so a pause
    /// stretches the wait.
    /// </summary>
    IEnumerator GM()
    {
        if (PlayerPrefs.GetInt("level") == 1)
        {
            gm1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(15f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(20f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(20f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 5)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(25f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 6)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(30f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 7)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(35f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 8)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(40f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 9)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(40f);
            gm2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("level") == 10)
        {
            gm1.SetActive(true);
            yield return new WaitForSeconds(30f);

            gm2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Each branch subtracts the frame time from this level's timer and sets the bar to the
        // remaining time over a per-level total. For example, level 1 with 40 seconds left fills
        // 40 / 80 = 0.5. Because deltaTime is zero while timeScale is 0, paused and finished
        // levels stop counting.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 80f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 2)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 115f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 3)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 130f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 4)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 160f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 5)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 200f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 6)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 200f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 7)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 200f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 8)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 210f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 9)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 220f;
            timeBar.fillAmount = fillValue;
        }
        if (PlayerPrefs.GetInt("level") == 10)
        {
            timer[PlayerPrefs.GetInt("level") - 1] -= Time.deltaTime;
            float fillValue = timer[PlayerPrefs.GetInt("level") - 1] / 230f;
            timeBar.fillAmount = fillValue;
        }
        // This runs for any saved level, so a level of 0, or one past the array's length, throws
        // here. The active check keeps levelFailed from being called again once the panel is up.
        if (timer[PlayerPrefs.GetInt("level") - 1] <=0 && !levelFailPanel.activeSelf)
        {
            levelFailed();
        }

    }
    private void LateUpdate()
    {
        // Success is declared once both customer sides are inactive. This check runs every frame
        // while it holds, so it schedules the Invoke only while none is pending and the success
        // panel is not shown yet.
        if (!left.activeSelf && !right.activeSelf && !IsInvoking("levelSuccess") && !levelSuccessPanel.activeSelf)
        {
            // Invoke counts scaled time, so a pause during these two seconds holds back the
            // success until resume.
            Invoke("levelSuccess", 2f);
        }
    }
    void levelSuccess()
    {
        // Records the highest level finished as the unlock value, so replaying an earlier level
        // keeps it.
        PlayerPrefs.SetInt("UnlockLevel", Mathf.Max(PlayerPrefs.GetInt("UnlockLevel"), PlayerPrefs.GetInt("level")));
        AdManager.instence.ShowInterstitial();
        Time.timeScale = 0;
        levelSuccessPanel.SetActive(true);
    }
    void levelFailed()
    {
        AdManager.instence.ShowUnityAd();
        Time.timeScale = 0;
        levelFailPanel.SetActive(true);
    }
    public void pause()
    {
        AdManager.instence.ShowChartBoost();
        // A zero timeScale halts the countdown and GM's delay until resume sets it back to 1.
        Time.timeScale = 0;
        pausePanel.SetActive(true);

    }
    public void resume()
    {
        AdManager.instence.ShowUnityAd();
        Time.timeScale = 1;
        pausePanel.SetActive(false);
    }
    public void home()
    {
        AdManager.instence.ShowUnityAd();
        // Scenes load by name, so these names must match scenes in the build settings.
        SceneManager.LoadScene("MainMenu");
    }
    public void restart()
    {
        AdManager.instence.ShowUnityAd();
        // Reloading GamePlay restarts this component, and Start then resets timeScale to 1 and
        // reads the level again.
        SceneManager.LoadScene("GamePlay");
    }
    public void nextLevel()
    {
        AdManager.instence.ShowUnityAd();
        SceneManager.LoadScene("Level Selection");
    }
}
