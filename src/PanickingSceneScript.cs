using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanickingSceneScript : MonoBehaviour
{
    //It sarts desplaying guides right away since they are part of gameplay
    public bool Guides = false;
    //Guide to be displayed
    public GameObject currentGuide;
    //Guide 1 button
    public GameObject Guide1;
    //Guide 2 2button
    public GameObject Guide2;
    private GameObject retry_active;
    //Number used to get self-identified when gathering inverse list; it starts in 1
    public int levelNumber;
    public static int NumberToShare = 0;
    public AudioSource MyMusic;
    //--------Mixing colors variables--------
    //Guide
    public GameObject MixListMenu;
    //Inverse Mix List
    public GameObject InverseMixListButton;
    public Image currentListImage;
    //Mix list guide sound
    public AudioSource mixListSound;
    public string CurrentLevel;//To retry level or go back to current level
    public string NextLevel;//To go to next level
    public GameObject LevelMenu;//Image of level number
    public GameObject CelebrationImage;//Celebration image
    public GameObject NextLevelMenu;//Image of level number
    public GameObject OnePoint;//Message that says that one night has been added
    public int celebration;//Count that controls celebration
    public AudioSource CelebrationSound;
    public AudioSource OnePointSound;
    //------------------------------
    //array that will hold all the prefabs of panicking colors
    public static GameObject[] panicking_colors;
    public GameObject[] colorsOnScene;
    public GameObject[] colorDetected;
    //------------------------------
    public bool lvlunlocked;
    //-- arrays to hold the mix-failure sounds and the mix-success sounds
    public static AudioClip[] MixSounds;
    public static AudioClip[] MixFailureSounds;

    public GameObject destroyedColor1; //color for undo behavior
    public GameObject MixBtn;
    //Loading image
    public GameObject loading;
    // Start is called before the first frame update
    void Start()
    {
        //Just like gameplay, soundtrack is managed here using the volume manager
        MyMusic.volume = VolumeControllerScript.CurrentVolume;
        mixListSound.volume = VolumeControllerScript.CurrentVolume;
        CelebrationSound.volume = VolumeControllerScript.CurrentVolume;
        OnePointSound.volume = VolumeControllerScript.CurrentVolume;
        //-- load all the prefabs of the differents panicking colors
        NumberToShare = levelNumber;
        //To make sure sure that game start displaying correctly
        if(Time.timeScale!=1)
        {
            Time.timeScale = 1;
        }
        
        panicking_colors = new GameObject[16];
        panicking_colors[0] = Resources.Load("Prefabs/PanickingColors/pcolor_1") as GameObject;
        panicking_colors[1] = Resources.Load("Prefabs/PanickingColors/pcolor_2") as GameObject;
        panicking_colors[2] = Resources.Load("Prefabs/PanickingColors/pcolor_3") as GameObject;
        panicking_colors[3] = Resources.Load("Prefabs/PanickingColors/pcolor_1y2") as GameObject;
        panicking_colors[4] = Resources.Load("Prefabs/PanickingColors/pcolor_1y3") as GameObject;
        panicking_colors[5] = Resources.Load("Prefabs/PanickingColors/pcolor_2y3") as GameObject;
        panicking_colors[6] = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_1") as GameObject;
        panicking_colors[7] = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_2") as GameObject;
        panicking_colors[8] = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_1") as GameObject;
        panicking_colors[9] = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_3") as GameObject;
        panicking_colors[10] = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_2") as GameObject;
        panicking_colors[11] = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_3") as GameObject;
        panicking_colors[12] = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_3") as GameObject;
        panicking_colors[13] = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_2") as GameObject;
        panicking_colors[14] = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_1") as GameObject;
        panicking_colors[15] = Resources.Load("Prefabs/PanickingColors/pcolor_4") as GameObject;

        MixSounds = new AudioClip[7];
        MixSounds[0] = Resources.Load("Audio/Mix_0") as AudioClip;
        MixSounds[1] = Resources.Load("Audio/Mix_1") as AudioClip;
        MixSounds[2] = Resources.Load("Audio/Mix_2") as AudioClip;
        MixSounds[3] = Resources.Load("Audio/Mix_3") as AudioClip;
        MixSounds[4] = Resources.Load("Audio/Mix_4") as AudioClip;
        MixSounds[5] = Resources.Load("Audio/Mix_5") as AudioClip;
        MixSounds[6] = Resources.Load("Audio/Mix_6") as AudioClip;

        MixFailureSounds = new AudioClip[8];
        MixFailureSounds[0] = Resources.Load("Audio/MixF_1") as AudioClip;
        MixFailureSounds[1] = Resources.Load("Audio/MixF_2") as AudioClip;
        MixFailureSounds[2] = Resources.Load("Audio/MixF_3") as AudioClip;
        MixFailureSounds[3] = Resources.Load("Audio/MixF_4") as AudioClip;
        MixFailureSounds[4] = Resources.Load("Audio/MixF_5") as AudioClip;
        MixFailureSounds[5] = Resources.Load("Audio/MixF_6") as AudioClip;
        MixFailureSounds[6] = Resources.Load("Audio/MixF_7") as AudioClip;
        MixFailureSounds[7] = Resources.Load("Audio/MixF_8") as AudioClip;

        lvlunlocked = false;

        //Manage guides display
        MixButtonGuidesScript.guide1 = false;
        MixButtonGuidesScript.guide2 = false;

        if (Guides == true)
        {
            if (levelNumber<30)
            {
                Invoke("DisplayGuide", 1.2f);
                MixButtonGuidesScript.guide1 = true;
                MixButtonGuidesScript.guide2 = false;
            }
            //Mix Button Guide 2 on levels above 30.
            if (levelNumber > 30)
            {
                MixButtonGuidesScript.guide1 = false;
                MixButtonGuidesScript.guide2 = true;
            }
        }

        //Toggle availability for guides and tips for inverse list
        WarningGuideScript.inverseGuide = false;

        if(levelNumber > 30)
        {
            InverseMixListButton.SetActive(true);
            WarningGuideScript.inverseGuide = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        ColorsValidation();//To hold an array of all the colors on scene
        ChosenColorDetection();//Double check to make sure that it detects one single chosen color
        //Implement a celebration when all the colors are mixed
        if (colorsOnScene.Length == 0 & colorDetected.Length ==0)
        {
            lvlunlocked = true;
            Invoke("DisplayNextLevelMenu", 1f);
            //Reset guides after the puzzle is solved
            MixListMenu.SetActive(false);
        }
        else if (colorsOnScene.Length == 1 & colorDetected.Length == 0)
        {
            //If there is still one color before celebration, it displays the retry guide
            WarningGuideScript.restartGuide = true;
        }
    }

    void ColorsValidation()
    {

        colorsOnScene = GameObject.FindGameObjectsWithTag("Panicking_Color");
       
    }

    void ChosenColorDetection()
    {
        colorDetected = GameObject.FindGameObjectsWithTag("Chosen_Color");
    }

    void DisplayGuide()
    {
        MixBtn = GameObject.Find("MixButton");
        GameObject guide = Instantiate(currentGuide, new Vector2(0.0f, -2.8f), Quaternion.identity);
        guide.transform.SetParent(MixBtn.transform, true);
    }

    void DisplayNextLevelMenu()
    {
        //First, pause the soundtrack, then, load the next level menu with the celebration
        gameObject.GetComponent<AudioSource>().Pause();
        celebration++;
        CelebrationOn();
    }

    public void CelebrationOn()
    {
        //It only happens once
        if (celebration == 1)
        {
            //To score one night only once
            if (GameManagerScript.progress_PC < levelNumber && lvlunlocked == true)
            {
                //After X seconds, a small one night pop up will be displayed
                ScoreOnePoint();
                Invoke("DisplayOnePoint", 2f);
                OnePointSound.PlayDelayed(2f);
            }

            //To save all the scripts and items from the game manager
            Instantiate(Resources.Load("Prefabs/PanickingColors/SaveGame"),new Vector2(0.0f, 0.0f), Quaternion.identity);

            LevelMenu.SetActive(false);//Temporally turn off
            CelebrationImage.SetActive(true);
            NextLevelMenu.SetActive(true);
            CelebrationSound.Play();
        }
    }

    public void ScoreOnePoint()
    {
        GameManagerScript.progress_PC++;
    }

    public void DisplayOnePoint()
    {
        OnePoint.SetActive(true);
    }

    public void ToMainMenu()
    {
        loading.SetActive(true);
        Invoke("AdvanceToMainMenu", 1f);
    }

    public void AdvanceToMainMenu()
    {
        
        SceneManager.LoadScene("main_menu");
    }

    public void Undo()
    {
    }

    public void DisplayGuide1()
    {
        Guide1.SetActive(true);
        Guide2.SetActive(false);
        //Play a click
        mixListSound.Play();
    }

    public void DisplayGuide2()
    {
        Guide2.SetActive(true);
        Guide1.SetActive(false);
        //Play a click
        mixListSound.Play();
    }

    public void CloseGuide2()
    {
        Guide1.SetActive(false);
        Guide2.SetActive(false);
        //Play a click
        mixListSound.Play();
    }

    public void RestartLevel()
    {
        SceneManager.LoadScene(CurrentLevel);
    }

    public void ToNextLevel()
    {
        //First score one night if no score has be done before and the puzzle is solved
        if (GameManagerScript.progress_PC < levelNumber)
        {
            ScoreOnePoint();
        }
        SceneManager.LoadScene(NextLevel);
    }

    public void DisplayMixList()
    {
        MixListMenu.SetActive(true);
        mixListSound.Play();
        //Guide 1
        MixButtonGuidesScript.viewed = true;
    }

    public void CloseMixList()
    {
        MixListMenu.SetActive(false);
        mixListSound.Play();
    }

    public void InverseMixList()
    {
        currentListImage = GameObject.Find("MixImage").GetComponent<Image>();

        if (currentListImage.sprite.name == "bg_mix")
        {
            if (CurrentLevel == "PC_31" || CurrentLevel == "PC_32" || CurrentLevel == "PC_33")
            {
                currentListImage.sprite = Resources.Load<Sprite>("Images/bg_mix_2_1");
            }
            else if (CurrentLevel == "PC_34" || CurrentLevel == "PC_35" || CurrentLevel == "PC_36")
            {
                currentListImage.sprite = Resources.Load<Sprite>("Images/bg_mix_2_2");
            }
            else if (levelNumber > 36 && levelNumber < 49)
            {
                currentListImage.sprite = Resources.Load<Sprite>("Images/bg_mix_2_3");
            }
            else
            { 
                currentListImage.sprite = Resources.Load<Sprite>("Images/bg_mix_2");
            }

        
    }
    else
    {
        currentListImage.sprite = Resources.Load<Sprite>("Images/bg_mix");

    }
    }
}
