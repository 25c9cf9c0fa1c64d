/*
 * Plays Normal on start, then sets the matching animator bool on the button whose name matches
 * once the shared static restartGuide or inverseGuide flag is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarningGuideScript : MonoBehaviour 
{
    /// <summary>
    /// Static, so each instance's Start overwrites it; Update fetches its own Animator instead.
    /// </summary>
    static Animator BtnAnim;
    public static bool restartGuide;
    public static bool inverseGuide;

	// Use this for initialization
	void Start () 
    {
        BtnAnim = gameObject.GetComponent<Animator>();
        BtnAnim.Play("Normal");
        restartGuide = false;
	}
	
	// Update is called once per frame
	void Update () 
    {
		if (restartGuide && gameObject.name == "RestartLevelButton")
        {
            gameObject.GetComponent<Animator>().SetBool("restartGuide", true);
        }

        if (inverseGuide && gameObject.name == "InverseMixListButton")
        {
            gameObject.GetComponent<Animator>().SetBool("inverseGuide", true);
        }
	}
}
