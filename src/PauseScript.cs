/*
 * Pauses and resumes play by switching Time.timeScale between 0 and 1, keeping the static pause
 * flag and the pause menu in step with it. On Start it reads the active scene and, for scenes FC_1
 * to FC_4, points the next-level button's sprite and LevelToLoad at the following scene. The
 * navigation methods reset ScoreScript.scoreCount and clear the pause state before loading another
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class PauseScript : MonoBehaviour
{
    public GameObject PauseMenu;
    public Scene CurrentScene;
    public GameObject NextLevelButton;
    public Image NextLevelButtonImg;
    public string LevelToLoad;
    //Loading moment
    public GameObject loading;
    /// <summary>
    /// Static, so other scripts can read it without a reference; only PauseGame sets it true.
    /// </summary>
    public static bool pause = false;

    // Start is called before the first frame update
    void Start()
    {
        // GetScene must run first because ModifyGameOverMenu branches on CurrentScene.name.
        GetScene();
        ModifyGameOverMenu();
    }

    public void GetScene()
    {
        CurrentScene = SceneManager.GetActiveScene();
    }

    public void ModifyGameOverMenu()
    {
        if (NextLevelButton != null)
        {
            NextLevelButtonImg = NextLevelButton.GetComponent<Image>();
        }
        // For example, FC_2 gets the fc3 sprite and LevelToLoad "FC_3"; any other scene keeps the
        // inspector values.
        if (CurrentScene.name == "FC_1")
        {
            NextLevelButtonImg.sprite = Resources.Load<Sprite>("Images/fc2_btn_unblocked");
            LevelToLoad = "FC_2";
        }
        else if (CurrentScene.name == "FC_2")
        {
            NextLevelButtonImg.sprite = Resources.Load<Sprite>("Images/fc3_btn_unblocked");
            LevelToLoad = "FC_3";
        }
        else if (CurrentScene.name == "FC_3")
        {
            NextLevelButtonImg.sprite = Resources.Load<Sprite>("Images/fc4_btn_unblocked");
            LevelToLoad = "FC_4";
        }
        else if (CurrentScene.name == "FC_4")
        {
            NextLevelButtonImg.sprite = Resources.Load<Sprite>("Images/fc5_btn_unblocked");
            LevelToLoad = "FC_5";
        }
    }

    public void PauseGame()
    {
        // Any nonzero scale counts as running, so a second call always resumes at scale 1.
        if (Time.timeScale != 0)
        {
            Time.timeScale = 0;
            pause = true;
            PauseMenu.SetActive(true);
        }
        else
        {
            Time.timeScale = 1;
            pause = false;
            PauseMenu.SetActive(false);

        }
    }

    public void ResumeGame()
    {
        Time.timeScale = 1;
        pause = false;
        PauseMenu.SetActive(false);
    }

    public void RestartGame()
    {
        pause = false;
        GetScene();
        SceneManager.LoadScene(CurrentScene.name);
        // For failure condition -re- nights (experimental)
        ScoreScript.scoreCount = 0;
    }

    public void QuitToMainMenu()
    {
        ScoreScript.scoreCount = 0;
        // Time.timeScale persists across scene loads, so it is restored to 1 here or the loaded
        // scene would start frozen.
        Time.timeScale = 1;
        pause = false;
        PauseMenu.SetActive(false);
        //Show the loading image
        loading.SetActive(true);
        SceneManager.LoadScene("main_menu");

    }

    public void ToNextLevel()
    {
        ScoreScript.scoreCount = 0;
        Time.timeScale = 1;
        pause = false;
        PauseMenu.SetActive(false);
        SceneManager.LoadScene(LevelToLoad);
    }

    public void GoToTrophy()
    {
        ScoreScript.scoreCount = 0;
        Time.timeScale = 1;
        pause = false;
        SceneManager.LoadScene("FC_end");
    }

}
