/*
 * Restores Time.timeScale to 1 first, because the five-second Invoke that reveals the next and
 * share buttons runs on scaled time. ToMainMenu shows the loading object and loads main_menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class TrophySceneScript : MonoBehaviour {

    public GameObject nextBtn;
    public GameObject shareBtn;
    public GameObject loading;

    // Use this for initialization
    void Start () {

        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }

        nextBtn.SetActive(false);
        shareBtn.SetActive(false);

        Invoke("ShowBtns", 5f);
    }

    void ShowBtns()
    {
        nextBtn.SetActive(true);
        shareBtn.SetActive(true);
    }

    public void ToMainMenu()
    {
        loading.SetActive(true);
        SceneManager.LoadScene("main_menu");
    }
}
