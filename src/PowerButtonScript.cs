/*
 * Drives a power button whose sprite follows the shared static FallingScript.sideMixCount, and
 * spends three of that count on one of four powers. Update reads the count every frame. It picks
 * the charge sprite for counts 0 to 2, marks the power available at 3, marks a second charge at
 * exactly 6 and clamps anything above 6. Each power method checks PowerAvailable and subtracts 3;
 * all but Power_3 leave the power available for one more use when ChargedTwice is set. Power_2 and
 * Power_3 start coroutines that later destroy "Fallen_Color" objects in one region and spawn a
 * sound and animation chosen by object name, while power_4 schedules Melt, DestroyRemainingSnow
 * and SunDown through Invoke.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PowerButtonScript : MonoBehaviour
{
  /// <summary>
  /// Replaced in Start by the Image found through a name search, so any value set in the inspector
  /// is not kept.
  /// </summary>
  public Image CurrentPowerBtnImg;

  /// <summary>
  /// Sprites 1 to 3 show counts 0, 1 and 2; sprite 4 is shown whenever PowerAvailable is true.
  /// </summary>
  public Sprite PowerBtnImg_1;

  public Sprite PowerBtnImg_2;

  public Sprite PowerBtnImg_3;

  public Sprite PowerBtnImg_4;

  /// <summary>
  /// Looked up by name on each Power_3 call, so any value set in the inspector is overwritten
  /// there.
  /// </summary>
  public GameObject snake;

  private Animator anim;

  /// <summary>
  /// Becomes true when the count reaches 3; Update forces it back to false whenever the count is
  /// below 3.
  /// </summary>
  public bool PowerAvailable;

  /// <summary>
  /// Set when the count reads exactly 6; lets Power_1, Power_2 and power_4 leave PowerAvailable
  /// true for one more use.
  /// </summary>
  public bool ChargedTwice;

  public string thisButtonName;

  /// <summary>
  /// A Vector2, so the z of each snow object is dropped here and the melt prefab is spawned at z 0.
  /// </summary>
  public Vector2 MeltPosition;

  /// <summary>
  /// Shown by power_4 and hidden again by SunDown.
  /// </summary>
  public GameObject sun;

  void Start()
  {
    thisButtonName = this.gameObject.name;
    // Resolves the Image through a name search on this object's own name, then starts from the
    // empty-charge sprite with no charge.
    CurrentPowerBtnImg = GameObject.Find(thisButtonName).GetComponent<Image>();
    CurrentPowerBtnImg.sprite = PowerBtnImg_1;
    PowerAvailable = false;
    ChargedTwice = false;
  }

  void Update()
  {
    // Runs before any sprite choice, so a count that a power has pushed below 3 turns availability
    // off in the same frame.
    if (FallingScript.sideMixCount < 3)
    {
      PowerAvailable = false;
    }

    // Checked before the count branches, so on the frame PowerAvailable first turns true the
    // sprite still shows PowerBtnImg_3 and switches to PowerBtnImg_4 on the next frame.
    if (PowerAvailable == true)
    {
      CurrentPowerBtnImg.sprite = PowerBtnImg_4;
    }

    if (FallingScript.sideMixCount == 0 && PowerAvailable == false)
    {
      CurrentPowerBtnImg.sprite = PowerBtnImg_1;
    }

    // The else-if chain handles one case per frame; counts 4 and 5 match no branch and leave
    // PowerAvailable as it was, so a button lit at 3 stays lit at 4 and 5.
    if (FallingScript.sideMixCount == 1 && PowerAvailable == false)
    {
      CurrentPowerBtnImg.sprite = PowerBtnImg_2;
    }

    else if (FallingScript.sideMixCount == 2 && PowerAvailable == false)
    {
      CurrentPowerBtnImg.sprite = PowerBtnImg_3;
    }

    else if (FallingScript.sideMixCount == 3 && PowerAvailable == false)
    {
      PowerAvailable = true;
    }

    else if (FallingScript.sideMixCount == 6)
    {
      // Exactly 6 means two charges: Power_1 at 6 keeps PowerAvailable true and leaves 3, a second
      // use leaves 0, and the next Update turns the power off.
      ChargedTwice = true;
      PowerAvailable = true;
    }

    else if (FallingScript.sideMixCount > 6)
    {
      // Clamps overflow to 6; ChargedTwice is then set on the following frame, when the count
      // reads 6.
      FallingScript.sideMixCount = 6;
    }
  }

  /// <summary>
  /// Spends one charge by adding InverseMixPower and CollisionsScript to every object tagged
  /// Fallen_Color at this moment; does nothing when no charge is available.
  /// </summary>
  public void Power_1()
  {
    if (PowerAvailable == true)
    {
      // With two charges, clears the second charge but keeps the power available; Update still
      // turns it off if the count falls below 3.
      if (ChargedTwice == true)
      {
        PowerAvailable = true;
        ChargedTwice = false;
      }

      else
      {
        PowerAvailable = false;
      }

      // The count is static and shared, so this deduction is what Update sees on its next run.
      FallingScript.sideMixCount -= 3;

      GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Fallen_Color");
      foreach (GameObject obj in allObjects)
      {
        // Only objects already tagged when the power is used get the components; later objects are
        // not affected.
        obj.AddComponent<InverseMixPower>();
        obj.AddComponent<CollisionsScript>();
      }
    }
  }

  public void Power_2()
  {
    // The Charged Mix Power
    if (PowerAvailable == true)
    {
      // Loads the Wave prefab from Resources on each use and places it at (0, -1.3); the actual
      // clearing happens later in WaitForTheWave.
      Instantiate(Resources.Load("Prefabs/FallingColors/Wave") as GameObject, new Vector2(0, -1.3f), Quaternion.identity);

      // The coroutine runs on this component, so it only completes if this object is still present
      // after the wait.
      StartCoroutine(WaitForTheWave());

      if (ChargedTwice == true)
      {
        PowerAvailable = true;
        ChargedTwice = false;
      }

      else
      {
        PowerAvailable = false;
      }

      FallingScript.sideMixCount -= 3;
    }
  }

  IEnumerator WaitForTheWave()
  {
    // Objects are gathered only after the 3.5 second wait, so anything tagged Fallen_Color by then
    // is considered.
    yield return new WaitForSeconds(3.5f);

    GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Fallen_Color");
    foreach (GameObject obj in allObjects)
    {
      // Only objects below y = -1 are removed; all others stay in place.
      if (obj.gameObject.transform.position.y < -1)
      {
        // Destroy takes effect at the end of the frame, so the name and position read below are
        // still valid.
        Destroy(obj.gameObject);

        // Each known name gets a fixed animation index or a random pick from a small range;
        // Random.Range with ints excludes its upper bound, so Range(1, 7) picks a sound from 1 to
        // 6. A name matching no branch is still destroyed, with no sound or animation.
        if (obj.gameObject.name == "fcolor_1(Clone)")
        {
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          Instantiate(AnimationsScript.mixtureAnimations[23], obj.gameObject.transform.position, Quaternion.identity);
        }

        else if (obj.gameObject.name == "fcolor_2(Clone)")
        {
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          Instantiate(AnimationsScript.mixtureAnimations[24], obj.gameObject.transform.position, Quaternion.identity);
        }

        else if (obj.gameObject.name == "fcolor_3(Clone)")
        {
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          Instantiate(AnimationsScript.mixtureAnimations[25], obj.gameObject.transform.position, Quaternion.identity);
        }

        else if (obj.gameObject.name == "fcolor_1y2(Clone)" || obj.gameObject.name == "mcolor_1y2(Clone)")
        {
          // Range(1, 4) yields animation index 1, 2 or 3.
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(1, 4)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y3(Clone)" || obj.gameObject.name == "mcolor_1y3(Clone)")
        {
          // Two-value ranges such as Range(4, 6) yield index 4 or 5.
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(4, 6)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_2y3(Clone)" || obj.gameObject.name == "mcolor_2y3(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(6, 8)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y2_1(Clone)" || obj.gameObject.name == "mcolor_1y2_1(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(8, 10)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y2_2(Clone)" || obj.gameObject.name == "mcolor_1y2_2(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(10, 12)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y2_3(Clone)" || obj.gameObject.name == "mcolor_1y2_3(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[19], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y3_1(Clone)" || obj.gameObject.name == "mcolor_1y3_1(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(12, 14)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y3_3(Clone)" || obj.gameObject.name == "mcolor_1y3_3(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(14, 16)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_1y3_2(Clone)" || obj.gameObject.name == "mcolor_1y3_2(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[20], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_2y3_2(Clone)" || obj.gameObject.name == "mcolor_2y3_2(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(16, 18)], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_2y3_3(Clone)" || obj.gameObject.name == "mcolor_2y3_3(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[18], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_2y3_1(Clone)" || obj.gameObject.name == "mcolor_2y3_1(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[21], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }

        else if (obj.gameObject.name == "fcolor_4(Clone)" || obj.gameObject.name == "mcolor_4(Clone)")
        {
          Instantiate(AnimationsScript.mixtureAnimations[22], obj.gameObject.transform.position, Quaternion.identity);
          AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
        }
      }
    }
  }

  /// <summary>
  /// Acts only while an object named Snake exists and a charge is available; unlike the other
  /// powers it always clears PowerAvailable and leaves ChargedTwice as it was.
  /// </summary>
  public void Power_3()
  {
    snake = GameObject.Find("Snake");

    if (snake != null)
    {
      if (PowerAvailable == true)
      {
        PowerAvailable = false;

        FallingScript.sideMixCount -= 3;

        // Raises the snake's sorting order to 8 so it draws above sprites with a lower order in
        // its layer.
        snake.GetComponent<SpriteRenderer>().sortingOrder = 8;

        // SnakeStartsFalling waits 2 s; coroutines stop when their GameObject is destroyed, so
        // this wait must stay shorter than the 2.1 s Destroy below or the clearing never runs.
        StartCoroutine(SnakeStartsFalling());

        SnakeScript.SnakeDescent();

        // Removes this button's own GameObject after 2.1 s, so Power_3 can be used once per button
        // instance.
        Destroy(gameObject, 2.1f);
      }
    }
  }

  IEnumerator SnakeStartsFalling()
  {
    yield return new WaitForSeconds(2f);

    GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Fallen_Color");

    foreach (GameObject obj in allObjects)
    {
      // Keeps only objects strictly between x = -0.09 and x = 0.09, a narrow band around x = 0;
      // the same name table as WaitForTheWave then picks the sound and animation.
      if (obj.gameObject.transform.position.x > -0.09)
      {
        if (obj.gameObject.transform.position.x < 0.09)
        {
          Destroy(obj.gameObject);

          if (obj.gameObject.name == "fcolor_1(Clone)")
          {
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
            Instantiate(AnimationsScript.mixtureAnimations[23], obj.gameObject.transform.position, Quaternion.identity);
          }

          else if (obj.gameObject.name == "fcolor_2(Clone)")
          {
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
            Instantiate(AnimationsScript.mixtureAnimations[24], obj.gameObject.transform.position, Quaternion.identity);
          }

          else if (obj.gameObject.name == "fcolor_3(Clone)")
          {
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
            Instantiate(AnimationsScript.mixtureAnimations[25], obj.gameObject.transform.position, Quaternion.identity);
          }

          else if (obj.gameObject.name == "fcolor_1y2(Clone)" || obj.gameObject.name == "mcolor_1y2(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(1, 4)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y3(Clone)" || obj.gameObject.name == "mcolor_1y3(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(4, 6)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_2y3(Clone)" || obj.gameObject.name == "mcolor_2y3(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(6, 8)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y2_1(Clone)" || obj.gameObject.name == "mcolor_1y2_1(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(8, 10)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y2_2(Clone)" || obj.gameObject.name == "mcolor_1y2_2(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(10, 12)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y2_3(Clone)" || obj.gameObject.name == "mcolor_1y2_3(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[19], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y3_1(Clone)" || obj.gameObject.name == "mcolor_1y3_1(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(12, 14)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y3_3(Clone)" || obj.gameObject.name == "mcolor_1y3_3(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(14, 16)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_1y3_2(Clone)" || obj.gameObject.name == "mcolor_1y3_2(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[20], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_2y3_2(Clone)" || obj.gameObject.name == "mcolor_2y3_2(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(16, 18)], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_2y3_3(Clone)" || obj.gameObject.name == "mcolor_2y3_3(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[18], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_2y3_1(Clone)" || obj.gameObject.name == "mcolor_2y3_1(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[21], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }

          else if (obj.gameObject.name == "fcolor_4(Clone)" || obj.gameObject.name == "mcolor_4(Clone)")
          {
            Instantiate(AnimationsScript.mixtureAnimations[22], obj.gameObject.transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[UnityEngine.Random.Range(1, 7)], obj.gameObject.transform.position);
          }
        }
      }
    }
  }

  /// <summary>
  /// Shows the sun and schedules three steps by method name: Melt at 2 s, DestroyRemainingSnow at 4
  /// s and SunDown at 10 s. Renaming any of those methods breaks its Invoke without a compile
  /// error.
  /// </summary>
  public void power_4()
  {
    if (PowerAvailable == true)
    {
      sun.SetActive(true);

      Invoke("Melt", 2f);

      Invoke("DestroyRemainingSnow", 4f);

      Invoke("SunDown", 10f);

      // Resets the sprite at once; if ChargedTwice kept the power available, Update shows
      // PowerBtnImg_4 again on the next frame.
      CurrentPowerBtnImg.sprite = PowerBtnImg_1;

      if (ChargedTwice == true)
      {
        PowerAvailable = true;
        ChargedTwice = false;
      }

      else
      {
        PowerAvailable = false;
      }

      FallingScript.sideMixCount -= 3;
    }
  }

  /// <summary>
  /// Replaces each object tagged Snow with one of the prefabs melt1, melt2 or melt3, chosen by
  /// Random.Range(1, 4), at the same x and y.
  /// </summary>
  public void Melt()
  {
    GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Snow");

    foreach (GameObject obj in allObjects)
    {
      MeltPosition = obj.gameObject.transform.position;
      Destroy(obj.gameObject);

      int MeltRandom = Random.Range(1, 4);

      Instantiate(Resources.Load("Prefabs/FallingColors/melt" + MeltRandom) as GameObject, MeltPosition, Quaternion.identity);
    }
  }

  /// <summary>
  /// Second sweep, two seconds after Melt: any Snow object present now is removed without a melt
  /// prefab.
  /// </summary>
  public void DestroyRemainingSnow()
  {
    GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Snow");

    foreach (GameObject obj in allObjects)
    {
      Destroy(obj.gameObject);
    }
  }

  /// <summary>
  /// Last step scheduled by power_4; hides the sun six seconds after the snow sweep.
  /// </summary>
  void SunDown()
  {
    sun.SetActive(false);
  }
}
