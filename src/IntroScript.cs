/*
 * Shows the intro for 4 seconds, then loads the main_menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroScript : MonoBehaviour
{
    void Start()
    {
        Invoke("Intro", 4);
    }

    public void Intro() {
        SceneManager.LoadScene("main_menu");
    }
}
