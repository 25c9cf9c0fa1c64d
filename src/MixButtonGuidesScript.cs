/*
 * Animates the guide highlight on the mix button, controlled by static flags that other scripts
 * set. Update checks the flags in order every frame, so viewed overrides guide2, and guide2
 * overrides guide1.
 */
using UnityEngine;

public class MixButtonGuidesScript : MonoBehaviour {

    private static Animator mixBtnAnim;

    public static bool guide1;
    public static bool guide2;
    public static bool viewed;

    // Use this for initialization
    void Start ()
    {
		mixBtnAnim = GetComponent<Animator>();
        mixBtnAnim.Play("Normal");
        // Start clears only viewed, so guide1 and guide2 carry over into the next scene load.
        viewed = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(guide1)
        {
            GetComponent<Animator>().SetBool("Guide1", true);
            GetComponent<Animator>().SetBool("Guide2", false);
        }
        if (guide2)
        {
            GetComponent<Animator>().SetBool("Guide1", false);
            GetComponent<Animator>().SetBool("Guide2", true);
        }
        if (viewed)
        {
            GetComponent<Animator>().SetBool("Guide1", false);
            GetComponent<Animator>().SetBool("Guide2", false);
        }
    }
}
