/*
 * Each frame, casts a 2D line segment to each side of this object, and when both hit colliders on
 * its own layer, tries a three-way mix. The mix goes ahead only when the two hit objects and this
 * one are all tagged Fallen_Color. It then awards points, destroys all three objects, spawns an
 * animation at each of their positions, plays a sound and increments FallingScript.sideMixCount.
 * Update calls ColorSideRaycastValidation, which calls SideMix, which calls DisplayScore, so
 * scoring happens before destruction is requested.
 */
using UnityEngine;

public class SideMixScript : MonoBehaviour 
{
    /// <summary>
    /// Endpoints of the left and right probe segments; all four must be assigned or the position
    /// reads fail.
    /// </summary>
    public Transform startLeftRay;
    public Transform endLeftRay;
    public Transform startRightRay;
    public Transform endRightRay;

    public bool ContactColorLeft;
    public bool ContactColorRight;
    /// <summary>
    /// Hit results are refreshed only when the matching probe hits, so they can be stale, but they
    /// are read only on frames where both probes hit.
    /// </summary>
    RaycastHit2D leftHit;
    RaycastHit2D rightHit;
    /// <summary>
    /// Set true when both hits share this object's layer and false when a layer differs; left
    /// unchanged when either probe misses.
    /// </summary>
    public bool sideMix = false;

    public GameObject scoreToDisplay;

    void Update()
    {
        ColorSideRaycastValidation();
    }


    void ColorSideRaycastValidation()
    {
        Debug.DrawLine(startLeftRay.position, endLeftRay.position, Color.green);
        Debug.DrawLine(startRightRay.position, endRightRay.position, Color.green);

        // Linecast returns a RaycastHit2D whose bool conversion is true when a collider was hit,
        // so the first call tests for contact and the second stores the result.
        ContactColorLeft = Physics2D.Linecast(startLeftRay.position, endLeftRay.position);
        if (ContactColorLeft) leftHit = Physics2D.Linecast(startLeftRay.position, endLeftRay.position);
        else ContactColorLeft = false;

        ContactColorRight = Physics2D.Linecast(startRightRay.position, endRightRay.position);
        if (ContactColorRight) rightHit = Physics2D.Linecast(startRightRay.position, endRightRay.position);
        else ContactColorRight = false;

        if (ContactColorLeft && ContactColorRight)
        {
            // The layer check limits mixing to neighbours on this object's layer; the tag check
            // comes later in SideMix.
            if (leftHit.collider.gameObject.layer == gameObject.layer && rightHit.collider.gameObject.layer == gameObject.layer)
            {
                sideMix = true;
                SideMix();
            }
            else
            {
                sideMix = false;
            }
        }
    }

    void SideMix()
    {
        // All three objects must be tagged Fallen_Color, or nothing happens even though sideMix is
        // already true.
        if (leftHit.collider.gameObject.tag == "Fallen_Color" && rightHit.collider.gameObject.tag == "Fallen_Color" && this.gameObject.tag == "Fallen_Color")
        {
            DisplayScore();

            // Destroy takes effect at the end of the frame, so the positions read just below are
            // still valid.
            Destroy(leftHit.collider.gameObject);
            Destroy(rightHit.collider.gameObject);
            Destroy(this.gameObject);

            Instantiate(AnimationsScript.mixtureAnimations[0], leftHit.collider.gameObject.transform.position, Quaternion.identity);
            Instantiate(AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
            Instantiate(AnimationsScript.mixtureAnimations[0], rightHit.collider.gameObject.transform.position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[0], transform.position);

            FallingScript.sideMixCount = FallingScript.sideMixCount + 1;
            Debug.Log(FallingScript.sideMixCount);
        }
        else
        {
            return;
        }
    }

    void DisplayScore()
    {
        // Unity appends (Clone) to instantiated objects, so only spawned copies match, and the f-
        // and m-prefixed forms of a name get the same reward. Each branch spawns one
        // FallingScript.scores entry (indices 27 to 39) at (0, 2), finds that popup by its clone
        // name, destroys it after two seconds and adds points. For example, mcolor_1y3_2(Clone)
        // uses scores[37] and adds 750.
        if (gameObject.name == "fcolor_1y2(Clone)" || gameObject.name == "mcolor_1y2(Clone)")
        {
            Instantiate(FallingScript.scores[27], new Vector2(0, 2), Quaternion.identity);
            // The lookup depends on the spawned prefab's name matching this string exactly.
            scoreToDisplay = GameObject.Find("300_p_1y2(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 300;
        }

        else if (gameObject.name == "fcolor_1y3(Clone)" || gameObject.name == "mcolor_1y3(Clone)")
        {
            Instantiate(FallingScript.scores[28], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("300_p_1y3(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 300;
        }

        else if (gameObject.name == "fcolor_2y3(Clone)" || gameObject.name == "mcolor_2y3(Clone)")
        {
            Instantiate(FallingScript.scores[29], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("300_p_2y3(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 300;
        }

        else if (gameObject.name == "fcolor_1y2_1(Clone)" || gameObject.name == "mcolor_1y2_1(Clone)")
        {
            Instantiate(FallingScript.scores[30], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("450_p_1y2_1(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 450;
        }

        else if (gameObject.name == "fcolor_1y2_2(Clone)" || gameObject.name == "mcolor_1y2_2(Clone)")
        {
            Instantiate(FallingScript.scores[31], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("450_p_1y2_2(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 450;
        }

        else if (gameObject.name == "fcolor_1y3_1(Clone)" || gameObject.name == "mcolor_1y3_1(Clone)")
        {
            Instantiate(FallingScript.scores[32], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("450_p_1y3_1(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 450;
        }

        else if (gameObject.name == "fcolor_1y3_3(Clone)" || gameObject.name == "mcolor_1y3_3(Clone)")
        {
            Instantiate(FallingScript.scores[33], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("450_p_1y3_3(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 450;
        }

        else if (gameObject.name == "fcolor_2y3_2(Clone)" || gameObject.name == "mcolor_2y3_2(Clone)")
        {
            Instantiate(FallingScript.scores[34], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("450_p_2y3_2(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 450;
        }

        else if (gameObject.name == "fcolor_2y3_3(Clone)" || gameObject.name == "mcolor_2y3_3(Clone)")
        {
            Instantiate(FallingScript.scores[35], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("450_p_2y3_3(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 450;
        }

        else if (gameObject.name == "fcolor_1y2_3(Clone)" || gameObject.name == "mcolor_1y2_3(Clone)")
        {
            Instantiate(FallingScript.scores[36], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("750_p_1y2_3(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 750;
        }

        else if (gameObject.name == "fcolor_1y3_2(Clone)" || gameObject.name == "mcolor_1y3_2(Clone)")
        {
            Instantiate(FallingScript.scores[37], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("750_p_1y3_2(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 750;
        }

        else if (gameObject.name == "fcolor_2y3_1(Clone)" || gameObject.name == "mcolor_2y3_1(Clone)")
        {
            Instantiate(FallingScript.scores[38], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("750_p_2y3_1(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 750;
        }

        else if (gameObject.name == "fcolor_4(Clone)" || gameObject.name == "mcolor_4(Clone)")
        {
            Instantiate(FallingScript.scores[39], new Vector2(0, 2), Quaternion.identity);
            scoreToDisplay = GameObject.Find("1000_p_4(Clone)");
            Destroy(scoreToDisplay, 2);
            ScoreScript.scoreCount += 1000;
        }

        else return;
    }

}
