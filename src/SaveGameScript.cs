using System.IO;
using UnityEngine;

public class SaveGameScript : MonoBehaviour
{
  private static readonly string SAVE_FILE = "pc.json";

  private void Start()
  {
    var serializationScript = new SerializationScript
    {
      progress_PC = GameManagerScript.progress_PC,
      highScore_FC1 = GameManagerScript.highScore_FC1,
      highScore_FC2 = GameManagerScript.highScore_FC2,
      highScore_FC3 = GameManagerScript.highScore_FC3,
      highScore_FC4 = GameManagerScript.highScore_FC4,
      highScore_FC5 = GameManagerScript.highScore_FC5,
    };

    // Parsing the object to Json
    string jsonString = JsonUtility.ToJson(serializationScript);

    // Path to the JSON file
    string path = Path.Combine(Application.persistentDataPath, SAVE_FILE);

    // Checking if a file exists and deleting it if it does
    if (File.Exists(path))
      File.Delete(path);

    // Writing a string (json) to our file
    File.WriteAllText(path, jsonString);

    Debug.Log("File saved to" + path);
  }
}
