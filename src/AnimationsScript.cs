/*
 * Loads 26 mixture prefabs from the Resources folder into a static array when this component
 * starts, so other code can index them through the class without a reference to the component.
 * Callers rely on fixed index positions, not paths. Every instance's Start allocates and fills a
 * new array, replacing the previous one.
 */
using UnityEngine;

public class AnimationsScript : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and null until some instance's Start has run, so reading it earlier
    /// throws.
    /// </summary>
    public static GameObject[] mixtureAnimations;

	// Use this for initialization
	void Start () {
        // The size must match the highest index plus one; a new prefab needs both a larger size
        // and its own assignment below.
        mixtureAnimations = new GameObject[26];
	    // Resources.Load takes a path under a Resources folder with no file extension; the `as`
	    // cast gives null instead of throwing when the path is missing or the asset is not a
	    // GameObject.
	    mixtureAnimations[0] = Resources.Load("Prefabs/Mixtures/mix0") as GameObject;
	    mixtureAnimations[1] = Resources.Load("Prefabs/Mixtures/mix1y2") as GameObject;
	    mixtureAnimations[2] = Resources.Load("Prefabs/Mixtures/3mix1y2") as GameObject;
	    mixtureAnimations[3] = Resources.Load("Prefabs/Mixtures/2mix1y2") as GameObject;
        mixtureAnimations[4] = Resources.Load("Prefabs/Mixtures/mix1y3") as GameObject;
        mixtureAnimations[5] = Resources.Load("Prefabs/Mixtures/2mix1y3") as GameObject;
        mixtureAnimations[6] = Resources.Load("Prefabs/Mixtures/mix2y3") as GameObject;
        mixtureAnimations[7] = Resources.Load("Prefabs/Mixtures/2mix2y3") as GameObject;
        mixtureAnimations[8] = Resources.Load("Prefabs/Mixtures/mix1y2_1") as GameObject;
        mixtureAnimations[9] = Resources.Load("Prefabs/Mixtures/2mix1y2_1") as GameObject;
        mixtureAnimations[10] = Resources.Load("Prefabs/Mixtures/mix1y2_2") as GameObject;
        mixtureAnimations[11] = Resources.Load("Prefabs/Mixtures/2mix1y2_2") as GameObject;
        mixtureAnimations[12] = Resources.Load("Prefabs/Mixtures/mix1y3_1") as GameObject;
        mixtureAnimations[13] = Resources.Load("Prefabs/Mixtures/2mix1y3_1") as GameObject;
        mixtureAnimations[14] = Resources.Load("Prefabs/Mixtures/mix1y3_3") as GameObject;
        mixtureAnimations[15] = Resources.Load("Prefabs/Mixtures/2mix1y3_3") as GameObject;
        mixtureAnimations[16] = Resources.Load("Prefabs/Mixtures/mix2y3_2") as GameObject;
        mixtureAnimations[17] = Resources.Load("Prefabs/Mixtures/2mix2y3_2") as GameObject;
        mixtureAnimations[18] = Resources.Load("Prefabs/Mixtures/mix2y3_3") as GameObject;
        mixtureAnimations[19] = Resources.Load("Prefabs/Mixtures/mix1y2_3") as GameObject;
        mixtureAnimations[20] = Resources.Load("Prefabs/Mixtures/mix1y3_2") as GameObject;
        mixtureAnimations[21] = Resources.Load("Prefabs/Mixtures/mix2y3_1") as GameObject;
        // Index order does not follow the path names, so moving an entry changes which prefab
        // callers get for that index.
        mixtureAnimations[22] = Resources.Load("Prefabs/Mixtures/mix4") as GameObject;
	    mixtureAnimations[23] = Resources.Load("Prefabs/Mixtures/mix1") as GameObject;
	    mixtureAnimations[24] = Resources.Load("Prefabs/Mixtures/mix2") as GameObject;
	    mixtureAnimations[25] = Resources.Load("Prefabs/Mixtures/mix3") as GameObject;
    }
}
