/*
 * A main-menu button that switches to a "cleared" sprite each frame once its mode is finished.
 * PCbtn changes when progress_PC exceeds 99, and FCbtn when highScore_FC5 reaches 5000.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonChangesMainMenuScript : MonoBehaviour {

    public Image imgBtn;
    public string thisBtnName;

    // Use this for initialization
    void Start () {
        thisBtnName = gameObject.name;
        imgBtn = GameObject.Find(thisBtnName).GetComponent<Image>();
    }
	
	// Update is called once per frame
	void Update () {
		if(thisBtnName == "PCbtn")
        {
            // Greater than 99 means a progress value of 100 or more.
            if(GameManagerScript.progress_PC > 99)
            {
                imgBtn.sprite = Resources.Load<Sprite>("Images/btn_pc_cleared");
            }
        }
        else if (thisBtnName == "FCbtn")
        {
            if (GameManagerScript.highScore_FC5 >= 5000)
            {
                imgBtn.sprite = Resources.Load<Sprite>("Images/btn_fc_cleared");
            }
        }
		
	}
}
