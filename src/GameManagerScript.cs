/*
 * At Start, loads saved progress and five high scores from pc.json in the persistent data folder
 * into static fields, or sets them all to zero when the file is absent. Each frame it shows
 * progress_PC in cupsText as "x" followed by the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManagerScript : MonoBehaviour
{
    public Text cupsText;
    /// <summary>
    /// These are static, so other scripts read the same values without a reference to this
    /// component, and the values outlive scene loads.
    /// </summary>
    public static int progress_PC = 0, highScore_FC1 = 0, highScore_FC2 = 0, highScore_FC3 = 0, highScore_FC4 = 0, highScore_FC5 = 0;
    public string filename;
    // Start is called before the first frame update
    void Start()
    {
        LoadGameData();
    }

    // Update is called once per frame
    void Update()
    {
        cupsText.text = "x" + progress_PC;
    }

    void LoadGameData() {
        filename = System.IO.Path.Combine(Application.persistentDataPath, "pc.json");
        if (System.IO.File.Exists(filename)) {
            Debug.Log("encontrado");
            string dataAsJson = System.IO.File.ReadAllText(filename);
            // JsonUtility fills only fields whose names match the JSON keys; any unmatched field
            // keeps its default value.
            SerializationScript gameData = JsonUtility.FromJson<SerializationScript>(dataAsJson);
            progress_PC = gameData.progress_PC;
            highScore_FC1 = gameData.highScore_FC1;
            highScore_FC2 = gameData.highScore_FC2;
            highScore_FC3 = gameData.highScore_FC3;
            highScore_FC4 = gameData.highScore_FC4;
            highScore_FC5 = gameData.highScore_FC5;
        }
        else {
            Debug.Log("No encontrado");
            progress_PC = 0;
            highScore_FC1 = 0;
            highScore_FC2 = 0;
            highScore_FC3 = 0;
            highScore_FC4 = 0;
            highScore_FC5 = 0;
        }
    }
}
