/*
 * Runs the main menu scene by switching Inspector-assigned GameObjects on and off, using static
 * state read from GameManagerScript and VolumeControllerScript. Start restores the time scale,
 * hides the buttons and menus, and then schedules StartGame to show Play and Options two seconds
 * later. Update sets the music volume and all five high score labels every frame. UI buttons call
 * the public methods, which swap the active panels and play a menu sound. The Panicking Colors
 * page that opens depends on progress_PC, and each Falling Colors level from 2 to 5 loads only
 * after the level before it has a high score of 5000 or more.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI; // For UI elements (Text).

public class MainMenuScript : MonoBehaviour
{
    // For buttons.
    public GameObject Optionsbtn;
    public GameObject Playbtn;
    public GameObject Highscoresbtn;
    public GameObject PCbtn;
    public GameObject FCbtn;
    public GameObject FCbtn_b;

    // For menus.
    public GameObject OptionsMenu;
    public GameObject ScoresMenu;
    public Text HighScore1;
    public Text HighScore2;
    public Text HighScore3;
    public Text HighScore4;
    public Text HighScore5;
    public GameObject FCMenu;
    public GameObject PCMenu;
    public GameObject PCMenu2;
    public GameObject PCMenu3;
    public GameObject PCMenu4;
    public GameObject PCMenu5;

    /// <summary>
    /// WhiteBG is turned on with the Options, Scores, mode and Falling Colors panels, but only
    /// CloseOptionsMenu and CloseScoresMenu turn it off.
    /// </summary>
    public GameObject WhiteBG;
    /// <summary>
    /// Loadbg1 is shown before PC_1 loads, and Loadbg2 is shown before any FC scene loads.
    /// </summary>
    public GameObject Loadbg1;
    public GameObject Loadbg2;

    public AudioSource MyMusic;
    public AudioSource menuSounds1;

    public void Start()
    {
        // Time will freeze while in the menu. Make sure it's unfrozen.
        if(Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }

        // Buttons will come later.
        Optionsbtn.SetActive(false);
        Playbtn.SetActive(false);

        // Menus come later.
        OptionsMenu.SetActive(false);

        // Buttons.
        PCbtn.SetActive(false);
        FCbtn.SetActive(false);
        FCbtn_b.SetActive(false);

        // More menus. :/
        PCMenu.SetActive(false);

        // The string has to match the method name exactly, and the 2 second delay is counted in
        // scaled time.
        Invoke("StartGame", 2f);
    }

    public void Update()
    {
        // The volume is polled every frame, so a change made in the options menu takes effect
        // right away.
        MyMusic.volume = VolumeControllerScript.CurrentVolume;

        // Set our text box values.
        HighScore1.text = GameManagerScript.highScore_FC1 + "p";
        HighScore2.text = GameManagerScript.highScore_FC2 + "p";
        HighScore3.text = GameManagerScript.highScore_FC3 + "p";
        HighScore4.text = GameManagerScript.highScore_FC4 + "p";
        HighScore5.text = GameManagerScript.highScore_FC5 + "p";
    }

    private void StartGame()
    {
        Optionsbtn.SetActive(true);
        Playbtn.SetActive(true);

        // If player has completed Falling Colors, then display High Scores button.
        if(GameManagerScript.highScore_FC1 != 0)
        {
            Highscoresbtn.SetActive(true);
        }
    }

    // Display Options Menu.
    public void DisplayOptionsMenu()
    {
        OptionsMenu.SetActive(true);
        WhiteBG.SetActive(true);
    }

    // Display Scores Menu.
    public void DisplayScoresMenu()
    {
        ScoresMenu.SetActive(true);
        WhiteBG.SetActive(true);
    }

    // Close Options Menu.
    public void CloseOptionsMenu()
    {
        OptionsMenu.SetActive(false);
        WhiteBG.SetActive(false);
    }

    // Close Scores Menu.
    public void CloseScoresMenu()
    {
        ScoresMenu.SetActive(false);
        WhiteBG.SetActive(false);
    }

    // Display Mode Menu.
    public void DisplayModeMenu()
    {
        // This closes the Falling Colors and Options panels so that only the mode buttons appear
        // over the white background.
        FCMenu.SetActive(false);
        OptionsMenu.SetActive(false);
        WhiteBG.SetActive(true);
        PCbtn.SetActive(true);
        FCbtn.SetActive(true);
        FCbtn_b.SetActive(true);

        // If progress is 30 or more, the second FC button is hidden, and at 29 or less both FC
        // buttons are shown.
        if (GameManagerScript.progress_PC > 29)
        {
            FCbtn_b.SetActive(false);
        }

        PCMenu.SetActive(false);

        // Play sounds.
        menuSounds1.Play();
    }

    /// <summary>
    /// Opens the Panicking Colors page that matches progress: 14 or less opens page 1, 15 to 29
    /// page 2, 30 to 44 page 3, 45 to 74 page 4, and 75 to 100 page 5. Anything above 100 falls to
    /// the else branch and opens page 1. For example, progress 50 opens PCMenu4.
    /// </summary>
    public void DisplayPCCurrentMenu()
    {
        if ( GameManagerScript.progress_PC <= 14)
        {
            OptionsMenu.SetActive(false);
            PCbtn.SetActive(false);
            FCbtn.SetActive(false);
            FCbtn_b.SetActive(false);
            PCMenu.SetActive(true);

            // Play sounds.
            menuSounds1.Play();
        }
        else if (GameManagerScript.progress_PC >= 15 && GameManagerScript.progress_PC < 30)
        {
            OptionsMenu.SetActive(false);
            PCbtn.SetActive(false);
            FCbtn.SetActive(false);
            FCbtn_b.SetActive(false);
            PCMenu2.SetActive(true);

            // Play sounds.
            menuSounds1.Play();
        }
        else if (GameManagerScript.progress_PC >= 30 && GameManagerScript.progress_PC < 45)
        {
            OptionsMenu.SetActive(false);
            PCbtn.SetActive(false);
            FCbtn.SetActive(false);
            FCbtn_b.SetActive(false);
            PCMenu3.SetActive(true);

            // Play sounds.
            menuSounds1.Play();
        }
        else if (GameManagerScript.progress_PC >= 45 && GameManagerScript.progress_PC < 75)
        {
            OptionsMenu.SetActive(false);
            PCbtn.SetActive(false);
            FCbtn.SetActive(false);
            FCbtn_b.SetActive(false);
            PCMenu4.SetActive(true);

            // Play sounds.
            menuSounds1.Play();
        }
        else if (GameManagerScript.progress_PC >= 75 && GameManagerScript.progress_PC < 101)
        {
            OptionsMenu.SetActive(false);
            PCbtn.SetActive(false);
            FCbtn.SetActive(false);
            FCbtn_b.SetActive(false);
            PCMenu5.SetActive(true);

            // Play sounds.
            menuSounds1.Play();
        }
        else
        {
            OptionsMenu.SetActive(false);
            PCbtn.SetActive(false);
            FCbtn.SetActive(false);
            FCbtn_b.SetActive(false);
            PCMenu.SetActive(true);

            // Play sounds.
            menuSounds1.Play();
        }
    }

    // Display Panicking Colors Menu.
    public void DisplayPCMenu()
    {
        // Each page method hides some neighbouring pages before it shows its own, and this one
        // hides only page 2.
        OptionsMenu.SetActive(false);
        PCbtn.SetActive(false);
        FCbtn.SetActive(false);
        FCbtn_b.SetActive(false);
        PCMenu2.SetActive(false);
        PCMenu.SetActive(true);

        // Play sounds.
        menuSounds1.Play();
    }

    /// <summary>
    /// This hides pages 1, 3 and 5, and leaves page 4 as it was.
    /// </summary>
    public void DisplayPCMenu2()
    {
        OptionsMenu.SetActive(false);
        PCMenu.SetActive(false);
        PCMenu3.SetActive(false);
        PCMenu2.SetActive(true);
        PCMenu5.SetActive(false);

        // Play sounds.
        menuSounds1.Play();
    }

    public void DisplayPCMenu3()
    {
        OptionsMenu.SetActive(false);
        PCMenu2.SetActive(false);
        PCMenu4.SetActive(false);
        PCMenu3.SetActive(true);
        PCMenu5.SetActive(false);

        // Play sounds.
        menuSounds1.Play();
    }

    /// <summary>
    /// This hides only pages 3 and 5, and leaves pages 1 and 2 as they were.
    /// </summary>
    public void DisplayPCMenu4()
    {
        OptionsMenu.SetActive(false);
        PCMenu3.SetActive(false);
        PCMenu4.SetActive(true);
        PCMenu5.SetActive(false);

        // Play sounds.
        menuSounds1.Play();
    }

    /// <summary>
    /// This hides pages 2 to 4, and leaves page 1 as it was.
    /// </summary>
    public void DisplayPCMenu5()
    {
        OptionsMenu.SetActive(false);
        PCMenu2.SetActive(false);
        PCMenu3.SetActive(false);
        PCMenu4.SetActive(false);
        PCMenu5.SetActive(true);

        // Play sounds.
        menuSounds1.Play();
    }

    // Display Falling Colors Menu.
    public void DisplayFCMenu()
    {
        // The high scores button is hidden here too, and in this script only StartGame turns it
        // back on.
        FCMenu.SetActive(true);
        WhiteBG.SetActive(true);
        PCbtn.SetActive(false);
        FCbtn.SetActive(false);
        FCbtn_b.SetActive(false);
        Highscoresbtn.SetActive(false);
        
        // Play sounds.
        menuSounds1.Play();
    }

    // Load intro.
    public void StartFallingColors_1()
    {
        // Level 1 has no unlock check and always opens the FC_intro scene.
        Loadbg2.SetActive(true);
        SceneManager.LoadScene("FC_intro");
    }

    public void StartFallingColors_2()
    {
        // Level 2 unlocks when level 1 has a score of at least 5000, so a score of 4999 leaves the
        // button doing nothing. Levels 3 to 5 follow the same rule.
        if (GameManagerScript.highScore_FC1 >= 5000)
        {
            Loadbg2.SetActive(true);
            SceneManager.LoadScene("FC_2");
        }
    }

    public void StartFallingColors_3()
    {
        if (GameManagerScript.highScore_FC2 >= 5000)
        {
            Loadbg2.SetActive(true);
            SceneManager.LoadScene("FC_3");
        }
    }

    public void StartFallingColors_4()
    {
        if (GameManagerScript.highScore_FC3 >= 5000)
        {
            Loadbg2.SetActive(true);
            SceneManager.LoadScene("FC_4");
        }
    }

    public void StartFallingColors_5()
    {
        if (GameManagerScript.highScore_FC4 >= 5000)
        {
            Loadbg2.SetActive(true);
            SceneManager.LoadScene("FC_5");
        }
    }

    public void StartPanickingCollors()
    {
        // The loading background is turned on before the scene change so that it covers the screen
        // while the change happens.
        Loadbg1.SetActive(true);
        SceneManager.LoadScene("PC_1");
    }

    public void QuitGame()
    {
        // This has no effect when the game is run inside the Unity editor.
        Application.Quit();
    }
}
