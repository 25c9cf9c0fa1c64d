/*
 * Shows the running score and the high score for the scene named in currentScene. Whenever the
 * static scoreCount exceeds the stored high score in GameManagerScript, it raises that score.
 * Update copies scoreCount into currentScore each frame and appends "p" to every value shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour
{
  public Text scoreText;

  public Text currentScoreText;

  public Text highScoreText;

  public static int scoreCount;

  public static int currentScore;

  public string currentScene;

  public static int highScore;

  public static bool detectLastScene;

  private void Start()
  {

  }

  private void Update()
  {
    currentScore = scoreCount;

    scoreText.text = scoreCount + "p";
    currentScoreText.text = currentScore + "p";

    // currentScene is compared as set on the component; a value other than FC1 to FC5 leaves
    // highScoreText unchanged and records no high score.
    if (currentScene == "FC1")
    {
      // Strict comparison: an equal score leaves the stored value as it is.
      if (currentScore > GameManagerScript.highScore_FC1)
      {
        GameManagerScript.highScore_FC1 = currentScore;
      }

      highScoreText.text = GameManagerScript.highScore_FC1 + "p";
    }

    else if (currentScene == "FC2")
    {
      if (currentScore > GameManagerScript.highScore_FC2)
      {
        GameManagerScript.highScore_FC2 = currentScore;
      }

      highScoreText.text = GameManagerScript.highScore_FC2 + "p";
    }

    else if (currentScene == "FC3")
    {
      if (currentScore > GameManagerScript.highScore_FC3)
      {
        GameManagerScript.highScore_FC3 = currentScore;
      }

      highScoreText.text = GameManagerScript.highScore_FC3 + "p";
    }

    else if (currentScene == "FC4")
    {
      if (currentScore > GameManagerScript.highScore_FC4)
      {
        GameManagerScript.highScore_FC4 = currentScore;
      }

      highScoreText.text = GameManagerScript.highScore_FC4 + "p";
    }

    else if (currentScene == "FC5")
    {
      if (currentScore > GameManagerScript.highScore_FC5)
      {
        GameManagerScript.highScore_FC5 = currentScore;
      }

      highScoreText.text = GameManagerScript.highScore_FC5 + "p";
    }
  }
}
