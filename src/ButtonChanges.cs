/*
 * A level-select button whose sprite is chosen every frame by comparing its level number with
 * GameManagerScript.progress_PC. Clicking it loads the scene named in levelToGoTo. Levels at or
 * below the progress value show the cleared sprite. The single level just above it shows a sprite
 * for its group of levels. Levels further ahead keep whatever sprite they had. Start must find the
 * Image before Update can use it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonChanges : MonoBehaviour {

    public int levelBtn;
    public string levelToGoTo;

    public Image LevelUnlocked;

    public string thisButtonName;

    public GameObject Loadbg1;
	
    // Use this for initialization
	public void Start () {
        thisButtonName = gameObject.name;

        // GameObject.Find returns the first active object with this name, so buttons need unique
        // names for each to change its own image.
        LevelUnlocked = GameObject.Find(thisButtonName).GetComponent<Image>();
    }
	
	// Update is called once per frame
	public void Update () {
        // Example: with progress_PC = 7, buttons 1 to 7 get lvl_u, button 8 gets its group sprite
        // and buttons 9 and up are left unchanged.
        if (levelBtn <= GameManagerScript.progress_PC)
        {

            // The sprite is assigned every frame, so a change to progress_PC shows without any
            // other call.
            LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u");
        } else if (levelBtn <= GameManagerScript.progress_PC+1){
            // The range bounds overlap, but the first matching branch wins. That gives groups of
            // five: 1–5 to lvl_u_1 (0 and negatives included), 6–10 to lvl_u_2, 11–15 to lvl_u_3,
            // 16–20 to lvl_u_4, up to 71–75 to lvl_u_15. Then 76–100 go to lvl_u_16, and above 100
            // nothing changes.
            if(levelBtn <= 5)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_1");
            }
            else if (levelBtn >= 5 && levelBtn < 11) {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_2");
            }
            else if (levelBtn > 10 && levelBtn < 16)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_3");
            }
            else if (levelBtn >= 15 && levelBtn < 21)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_4");
            }
            else if (levelBtn > 20 && levelBtn < 26)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_5");
            }
            else if (levelBtn >= 25 && levelBtn < 31)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_6");
            }
            else if (levelBtn > 30 && levelBtn < 36)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_7");
            }
            else if (levelBtn >= 35 && levelBtn < 41)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_8");
            }
            else if (levelBtn > 40 && levelBtn < 46)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_9");
            }
            else if (levelBtn >= 45 && levelBtn < 51)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_10");
            }
            else if (levelBtn > 50 && levelBtn < 56)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_11");
            }
            else if (levelBtn >= 55 && levelBtn < 61)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_12");
            }
            else if (levelBtn > 60 && levelBtn < 66)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_13");
            }
            else if (levelBtn >= 65 && levelBtn < 71)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_14");
            }
            else if (levelBtn > 70 && levelBtn < 76)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_15");
            }
            else if (levelBtn > 75 && levelBtn < 101)
            {
                LevelUnlocked.sprite = Resources.Load<Sprite>("Images/lvl_u_16");
            }
        }
    }
    
    public void GoToLevel()
    {
        // Uses the same reachability rule as Update, so only cleared levels and the next one can
        // be entered.
        if (levelBtn <= GameManagerScript.progress_PC + 1)
        {
            // Loadbg1 must be assigned in the Inspector, or this throws before the scene load
            // starts.
            Loadbg1.SetActive(true);
            SceneManager.LoadScene(levelToGoTo);
        }
    }

}
