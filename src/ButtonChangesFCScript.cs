/*
 * Each frame, sets a shared "FCMenu" background from the highest FC stage whose high score reached
 * 5000. It also swaps this button's own sprite once the previous stage's high score reached 5000.
 * The button identifies itself by its GameObject name. Any instance named otherwise only updates
 * the background.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonChangesFCScript : MonoBehaviour {

    public Image LevelUnlocked;
    public string thisButtonName;
    public Image fcMenu;

    // Use this for initialization
    void Start () {
        // An active object named "FCMenu" must exist when Start runs.
        fcMenu = GameObject.Find("FCMenu").GetComponent<Image>();
        thisButtonName = gameObject.name;

        LevelUnlocked = GameObject.Find(thisButtonName).GetComponent<Image>();
    }
	
	// Update is called once per frame
	void Update () {

        // The highest stage is checked first. Example: FC2 at 6000 and FC3 at 4000 gives bg_fcm_3.
        // If no stage reaches 5000, the background stays as placed in the scene.
        if (GameManagerScript.highScore_FC4 >= 5000)
        {
            fcMenu.sprite = Resources.Load<Sprite>("Images/bg_fcm_5");
        }
        else if (GameManagerScript.highScore_FC3 >= 5000)
        {
            fcMenu.sprite = Resources.Load<Sprite>("Images/bg_fcm_4");
        }
        else if (GameManagerScript.highScore_FC2 >= 5000)
        {
            fcMenu.sprite = Resources.Load<Sprite>("Images/bg_fcm_3");
        }
        else if (GameManagerScript.highScore_FC1 >= 5000)
        {
            fcMenu.sprite = Resources.Load<Sprite>("Images/bg_fcm_2");
        }

        // The button for stage n unlocks on stage n−1's score; a button named ToFC_1 matches no
        // branch and never changes.
        if (thisButtonName == "ToFC_2")
        {
            if (GameManagerScript.highScore_FC1 >= 5000)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/fc2_btn");
            }
        } else if (thisButtonName == "ToFC_3")
        {
            if (GameManagerScript.highScore_FC2 >= 5000)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/fc3_btn");
            }
        }
        else if (thisButtonName == "ToFC_4")
        {

            if (GameManagerScript.highScore_FC3 >= 5000)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/fc4_btn");
            }
        }
        else if (thisButtonName == "ToFC_5")
        {
            if (GameManagerScript.highScore_FC4 >= 5000)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/fc5_btn");
            }
        }
    }
}
