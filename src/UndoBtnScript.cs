/*
 * Restores the two input colours of the latest successful mix, at most once per mix. This class
 * never sets the colour names, positions or resultColor, so they must be written through the
 * public static fields, with UndoUsed cleared, before Undo can restore anything. Undo maps each
 * stored clone name to a prefab under Resources/Prefabs/PanickingColors, destroys resultColor and
 * instantiates both prefabs at their original positions. It then sets UndoUsed, so later presses
 * only play the refusal prefab until the state is refilled.
 */
using UnityEngine;

public class UndoBtnScript : MonoBehaviour {

    /// <summary>
    /// Names are compared with the (Clone) suffix Unity gives instantiated objects, so they must
    /// hold the scene object's own name.
    /// </summary>
    public static string firstColorName = null;
    public static string secondColorName;
    public static Vector2 firstColorOriginalPosition;
    public static Vector2 secondColorOriginalPosition;
    public static Vector2 chosenColorOriginalPosition;
    /// <summary>
    /// These are prefab assets, not scene objects, and they are never cleared, so a value loaded by
    /// an earlier call remains when the current name matches no branch.
    /// </summary>
    public static GameObject firstColorReplacement;
    public static GameObject secondColorReplacement;
    public static GameObject resultColor;

    /// <summary>
    /// successfulMix gates the restore, and UndoUsed blocks a second undo of the same mix.
    /// </summary>
    public static bool successfulMix;
    public static bool UndoUsed;


    void Start () 
    {
        // Starting blocked means a press before any mix is recorded plays the refusal prefab
        // instead of acting on empty names.
        UndoUsed = true;
    }
	
	public void Undo () 
    {
        // Only an unused undo proceeds; every other press falls to the else branch at the end.
        if (!UndoUsed)
        {
            //Primary colors
            if(firstColorName == "pcolor_1(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1") as GameObject;
            }

            else if (firstColorName == "pcolor_2(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2") as GameObject;
            }

            else if (firstColorName == "pcolor_3(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_3") as GameObject;
            }

            else if (firstColorName == "pcolor_4(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_4") as GameObject;
            }

            //Secondary colors
            else if (firstColorName == "pcolor_1y2(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2") as GameObject;
            }

            else if (firstColorName == "pcolor_1y3(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3") as GameObject;
            }

            else if (firstColorName == "pcolor_2y3(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3") as GameObject;
            }

            //Tertiary colors
            else if (firstColorName == "pcolor_1y2_1(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_1") as GameObject;
            }

            else if (firstColorName == "pcolor_1y2_2(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_2") as GameObject;
            }

            else if (firstColorName == "pcolor_1y3_1(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_1") as GameObject;
            }

            else if (firstColorName == "pcolor_1y3_3(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_3") as GameObject;
            }

            else if (firstColorName == "pcolor_2y3_2(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_2") as GameObject;
            }

            else if (firstColorName == "pcolor_2y3_3(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_3") as GameObject;
            }

            else if (firstColorName == "pcolor_1y2_3(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_3") as GameObject;
            }

            else if (firstColorName == "pcolor_1y3_2(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_2") as GameObject;
            }

            else if (firstColorName == "pcolor_2y3_1(Clone)")
            {
                firstColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_1") as GameObject;
            }

            //Second color
            //Primary colors
            if (secondColorName == "pcolor_1(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1") as GameObject;
            }

            else if (secondColorName == "pcolor_2(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2") as GameObject;
            }

            else if (secondColorName == "pcolor_3(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_3") as GameObject;
            }

            else if (secondColorName == "pcolor_4(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_4") as GameObject;
            }

            //Secondary colors
            else if (secondColorName == "pcolor_1y2(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2") as GameObject;
            }

            else if (secondColorName == "pcolor_1y3(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3") as GameObject;
            }

            else if (secondColorName == "pcolor_2y3(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3") as GameObject;
            }

            //Tertiary colors
            else if (secondColorName == "pcolor_1y2_1(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_1") as GameObject;
            }

            else if (secondColorName == "pcolor_1y2_2(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_2") as GameObject;
            }

            else if (secondColorName == "pcolor_1y3_1(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_1") as GameObject;
            }

            else if (secondColorName == "pcolor_1y3_3(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_3") as GameObject;
            }

            else if (secondColorName == "pcolor_2y3_2(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_2") as GameObject;
            }

            else if (secondColorName == "pcolor_2y3_3(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_3") as GameObject;
            }

            else if (secondColorName == "pcolor_1y2_3(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y2_3") as GameObject;
            }

            else if (secondColorName == "pcolor_1y3_2(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_1y3_2") as GameObject;
            }

            else if (secondColorName == "pcolor_2y3_1(Clone)")
            {
                secondColorReplacement = Resources.Load("Prefabs/PanickingColors/pcolor_2y3_1") as GameObject;
            }


            //Undo
            if (successfulMix)
            {
                // The mixed result is removed before the inputs are spawned again.
                Destroy(resultColor);

                // A null replacement is skipped, so the other colour can still be restored.
                if (firstColorReplacement != null)
                {
                    Instantiate(firstColorReplacement, firstColorOriginalPosition, Quaternion.identity);
                }

                if (secondColorReplacement != null)
                {
                    Instantiate(secondColorReplacement, secondColorOriginalPosition, Quaternion.identity);
                }

                // Clearing these fields ends the undo for this mix; resultColor no longer refers
                // to the destroyed object.
                UndoUsed = true;
                resultColor = null;
                successfulMix = false;
            }

            else return;

        }

        else if (UndoUsed)
        {
            // Spawns the NotUndoableSound prefab at (10, 10) as feedback that undo is unavailable.
            Instantiate(Resources.Load("Prefabs/PanickingColors/NotUndoableSound"), new Vector2(10, 10), Quaternion.identity);
        }
    }
}
