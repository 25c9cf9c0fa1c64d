/*
 * Detects a loss when a Fallen_Color or Snow object stays in this trigger. The red line shows at
 * once, and if the object is still tracked 3 s later, the game is saved and the game-over menu
 * appears. Once gameOver is set, Update freezes time and rearranges the menu once, depending on
 * whether the score reached 5000.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScript : MonoBehaviour
{
    public GameObject redLine, gameOverMenu, gameOverMenu2; 
    public Text currentScore2;
    public GameObject toMenuBtn, restartBtn, nextLevelBtn, Fb_ShareBtn, endGameBtn;
    public bool gameOver = false;
    public GameObject saver;
    /// <summary>
    /// SaveCount and the two MenuModificationCounter fields act as run-once guards: the action runs
    /// only when the count first reaches 1, and later calls just increase it.
    /// </summary>
    public int SaveCount = 0;
    public GameObject finalColor;
    public Image NextLevelMenuBG;
    public GameObject highScore, currentScore;
    public int MenuModificationCounter = 0, MenuModificationCounter2 = 0;

    // Update is called once per frame
    void Update()
    {
        if (gameOver == true) {
        if (Time.timeScale != 0) {
            Time.timeScale = 0;
        }
            // 5000 is the score that unlocks the next-level button, the alternate background
            // sprite and the share button.
            if (ScoreScript.currentScore >= 5000) {
                if (nextLevelBtn.gameObject != null) {
                    MenuModificationCounter++;
                    if (MenuModificationCounter == 1) {
                        nextLevelBtn.SetActive(true);
                        NextLevelMenuBG = GameObject.Find("BackgroundImage").GetComponent<Image>();
                        NextLevelMenuBG.sprite = Resources.Load<Sprite>("Images/bg_go2");
                        highScore.SetActive(false);
                        if (Fb_ShareBtn != null) {
                            Fb_ShareBtn.SetActive(true);
                        }
                        currentScore.gameObject.GetComponent<Transform>().position = new Vector2(currentScore.gameObject.transform.position.x - 20, currentScore.gameObject.transform.position.y - 200);
                    }
                } 
            }
            else if (ScoreScript.currentScore < 5000) {
                MenuModificationCounter2++;
                if (MenuModificationCounter2 == 1) {
                    toMenuBtn.gameObject.GetComponent<Transform>().position = new Vector2(toMenuBtn.gameObject.transform.position.x + 100, toMenuBtn.gameObject.transform.position.y);
                    restartBtn.gameObject.GetComponent<Transform>().position = new Vector2(toMenuBtn.gameObject.transform.position.x + 240, restartBtn.gameObject.transform.position.y);
                }
            }
        }
    }

    /// <summary>
    /// OnTriggerStay2D fires on every physics step while the overlap lasts, so these Invokes are
    /// queued many times; each queued CheckGameOver runs 3 s later.
    /// </summary>
    void OnTriggerStay2D(Collider2D other) {
        if (other.gameObject.tag == "Fallen_Color") {
            finalColor = other.gameObject;
            Invoke("CheckGameOver", 3);
            Invoke("LineColorCheck", 0.5f);
            redLine.SetActive(true);

            CollisionsScript.MixFailure = true;
        }
        else if (other.gameObject.tag == "Snow") {
            finalColor = other.gameObject;
            Invoke("CheckGameOver", 3);
            Invoke("LineColorCheck", 0.5f);
            redLine.SetActive(true);
        }
    }

    void OnTriggerExit2D(Collider2D CancelCheck) {
        // Any collider leaving, whatever its tag, clears the tracked object, and CancelInvoke
        // drops every pending CheckGameOver, which restarts the 3 s countdown. Pending
        // LineColorCheck calls are not cancelled; they hide the line while finalColor is null.
        CancelInvoke("CheckGameOver");
        finalColor = null;
        redLine.SetActive(false);
    }

    void CheckGameOver() {
        if (finalColor != null) {
            redLine.SetActive(true);
            Invoke("SaveGame", 0.1f);
            Invoke("DisplayGameOverMenu", 0.1f);
        }
    }

    void LineColorCheck() {
        if (finalColor == null) {
            redLine.SetActive(false);
        }
    }

    void DisplayGameOverMenu() {
        gameOverMenu.SetActive(true);
        if (UnblockedNotificationScript.gameFinished) {
            gameOverMenu.SetActive(false);
            gameOverMenu2.SetActive(true);
            toMenuBtn.SetActive(false);
            restartBtn.SetActive(false);
            endGameBtn.SetActive(true);
            currentScore2.text = ScoreScript.currentScore + "p";
        }
        gameOver = true;
    }
    
    public void SaveGame() {
        SaveCount++;
        if (SaveCount == 1) {
            // The guard stops the many queued CheckGameOver calls from creating more than one save
            // object; the object is destroyed 2 s later.
            Instantiate(Resources.Load("Prefabs/FallingColors/SaveGameObject") as GameObject, new Vector2(0, 0), Quaternion.identity);
            saver = GameObject.Find("SaveGameObject(Clone)");
            Destroy(saver, 2);
        }
    }
}
