using System.Collections;
using UnityEngine;

public class WaveScript : MonoBehaviour {

     public GameObject ColorHit;
     public Vector2 ColorPosition;
     public string ColorName;


      //Destroys the color of the wave
     void OnTriggerEnter2D(Collider2D WaveDestruction){
        ColorHit = WaveDestruction.gameObject;
        ColorPosition = WaveDestruction.gameObject.transform.position;
        ColorName = WaveDestruction.gameObject.name;
        StartCoroutine(WaveHit(ColorHit, ColorPosition, ColorName));

      }

     //Each color hit keeps its own values until its destruction and splash
     IEnumerator WaveHit(GameObject colorHit, Vector2 colorPosition, string colorName){
        yield return new WaitForSeconds(1.9f);
        ColorHit = colorHit;
        WavePower();
        yield return new WaitForSeconds(0.1f);
        ColorPosition = colorPosition;
        ColorName = colorName;
        WaveSplash();
      }
     
     //Destructing the game object
       void WavePower(){
        Destroy(ColorHit);
        Destroy(gameObject, 2.1f);  
      }

      void WaveSplash(){
            //Single colors read: Fcolor_1 (Red) ,Fcolor_2 (Blue), Fcolor_3 (Yellow)
            if(ColorName == "fcolor_1(Clone)")
            {

               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_2(Clone)")
            {

                 AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_3(Clone)")
            {
              AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }

            //The secondary colors read: creating a secondary color
            //First secondary colors: fcolor_[primary colors], mcolor_[primary]
            else if(ColorName == "fcolor_1y2(Clone)" || ColorName == "mcolor_1y2(Clone)")
            {

               //Animate: Mixture of 2 primary colors to create a secondary color
              Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1,4)], ColorPosition, Quaternion.identity);
              AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_1y3(Clone)" || ColorName == "mcolor_1y3(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
              Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4,6)], ColorPosition, Quaternion.identity);
              AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_2y3(Clone)" || ColorName == "mcolor_2y3(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
             Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6,8)], ColorPosition, Quaternion.identity);
             AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }

            //Secodanry colors reappeared

            //If the mixture color is the same as the original color the animations will differ
            else if(ColorName == "fcolor_1y2_1(Clone)" || ColorName == "mcolor_1y2_1(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
               Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8,10)], ColorPosition, Quaternion.identity);
               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_1y2_2(Clone)" || ColorName == "mcolor_1y2_2(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
               Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10,12)], ColorPosition, Quaternion.identity);
               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_1y2_3(Clone)" || ColorName == "mcolor_1y2_3(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
              Instantiate(AnimationsScript.mixtureAnimations[19], ColorPosition, Quaternion.identity);
              AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_1y3_1(Clone)" || ColorName == "mcolor_1y3_1(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
               Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12,14)], ColorPosition, Quaternion.identity);
               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_1y3_3(Clone)" || ColorName == "mcolor_1y3_3(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
               Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14,16)], ColorPosition, Quaternion.identity);
               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_1y3_2(Clone)" || ColorName == "mcolor_1y3_2(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
              Instantiate(AnimationsScript.mixtureAnimations[20], ColorPosition, Quaternion.identity);
              AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_2y3_2(Clone)" || ColorName == "mcolor_2y3_2(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16,18)], ColorPosition, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_2y3_3(Clone)" || ColorName == "mcolor_2y3_3(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
               Instantiate(AnimationsScript.mixtureAnimations[18], ColorPosition, Quaternion.identity);
               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
            else if(ColorName == "fcolor_2y3_1(Clone)" || ColorName == "mcolor_2y3_1(Clone)")
            {

              //Animate: Mixture of 2 primary colors to create a secondary color
              Instantiate(AnimationsScript.mixtureAnimations[21], ColorPosition, Quaternion.identity);
              AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }


            //Tertiary colors read: making a tertiary color
            else if(ColorName == "fcolor_4(Clone)" || ColorName == "mcolor_4(Clone)")
            {

              //Animate: Making a deep fushia
               Instantiate(AnimationsScript.mixtureAnimations[21], ColorPosition, Quaternion.identity);
               AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1,7)], transform.position);
            }
      }
}
