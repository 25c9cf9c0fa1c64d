/*
 * Shows a one-time notice when the score reaches 5000 in a level whose stored high score is still
 * below 5000. Start uses thisSceneName and the matching GameManagerScript high score to decide
 * whether the alert is armed. Update then waits for ScoreScript.currentScore to reach the
 * threshold.
 */
using UnityEngine;

public class UnblockedNotificationScript : MonoBehaviour 
{
    public static bool gameFinished;

    public bool unblockAlert;
    public string levelUnblockedImgName;
    public string thisSceneName;
    /// <summary>
    /// Counts frames since the threshold was reached while armed; only the frame where it equals 1
    /// spawns anything, so the notice appears once.
    /// </summary>
    public int alertCounter;

	void Start () 
    {
        gameFinished = false;

        if (thisSceneName == "FC1")
        {
            if (GameManagerScript.highScore_FC1 >= 5000)
            {
                unblockAlert = false;
            }

            else unblockAlert = true;
        }

        else if (thisSceneName == "FC2")
        {
            if (GameManagerScript.highScore_FC2 >= 5000)
            {
                unblockAlert = false;
            }

            else unblockAlert = true;
        }

        else if (thisSceneName == "FC3")
        {
            if (GameManagerScript.highScore_FC3 >= 5000)
            {
                unblockAlert = false;
            }

            else unblockAlert = true;
        }

        else if (thisSceneName == "FC4")
        {
            if (GameManagerScript.highScore_FC4 >= 5000)
            {
                unblockAlert = false;
            }

            else unblockAlert = true;
        }

        else if (thisSceneName == "FC5") unblockAlert = true;
	}
	
	void Update ()
    {
        if (ScoreScript.currentScore >= 5000 && unblockAlert)
        {
            alertCounter++;
            if (thisSceneName != "FC5")
            {
                if (alertCounter == 1)
                {
                    Object.Instantiate(Resources.Load("Prefabs/FallingColors/" + levelUnblockedImgName), new Vector2(0, 1), Quaternion.identity);
                    // Removes only this component after three seconds, which stops the counting.
                    Destroy(this, 3);
                }
            }

            else if (thisSceneName == "FC5" && alertCounter == 1)
            {
                Object.Instantiate(Resources.Load("Prefabs/FallingColors/" + "celebration_sound"), new Vector2(0, 1), Quaternion.identity);
                // Shared static flag, reset to false in each Start.
                gameFinished = true;
            }
        }
	}           
}
