using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanickingColorsLocatorScript : MonoBehaviour
{
    public Vector2 originalPosition;
    // Start is called before the first frame update
    void Start()
    {
        originalPosition = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
