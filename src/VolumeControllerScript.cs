/*
 * Copies the slider value to the static CurrentVolume every frame and pauses all audio through
 * AudioListener.pause exactly when it is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeControllerScript : MonoBehaviour 
{
    public static float CurrentVolume;
    public Slider Volume;

    private void Update()
    {
        CurrentVolume = Volume.value;

        if (CurrentVolume == 0)
        {
            AudioListener.pause = true;
        }

        else
        {
            AudioListener.pause = false;
        }


    }
}
