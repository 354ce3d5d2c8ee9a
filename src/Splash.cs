/*
 * Sets the sound flag to 1, then loads MainMenu five seconds later via Invoke.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour {

	void Start ()
    {
        PlayerPrefs.SetInt("sound", 1);
        Invoke("mm", 5f);
	}

    void mm()
    {
        SceneManager.LoadScene("MainMenu");
    }


    void Update ()
    {
		
	}
}
