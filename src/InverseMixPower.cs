/*
 * Turns a colliding pair of matching color pieces into a single new color piece, and gives each
 * piece a small upward nudge when it starts. Start reads the spawn position once, stores it in the
 * two public fields and lifts the piece by an amount chosen from its height band. On its first 2D
 * collision, the component compares the instantiated names of both objects against a fixed table
 * of pairs. A match destroys both pieces and spawns a mixing animation, a result color from
 * FallingScript.colors and a sound, all taken from shared static arrays on other scripts. Whatever
 * the outcome, the component then removes itself, so only that first collision is ever handled.
 */
using UnityEngine;
public class InverseMixPower : MonoBehaviour {
    /// <summary>
    /// Both fields are overwritten in Start with the spawn position, so values set in the Inspector
    /// are lost; they keep the position from before the nudge.
    /// </summary>
    public float thisColorPositionY;
    public float thisColorPositionX;
    /// <summary>
    /// Runs once before the first frame; the nudge depends only on the spawn height, and a piece
    /// that later moves is not re-checked.
    /// </summary>
    private void Start()
    {
        thisColorPositionY = gameObject.transform.position.y;
        thisColorPositionX = gameObject.transform.position.x;
        // Bands use strict comparisons, so heights exactly at -2, -1, 0 or 1, and any height of 2
        // or more, fall through every branch and the piece stays where it spawned; only this
        // lowest band has no lower limit.
        if (thisColorPositionY < -2f)
        {
            // Assigning a Vector2 to position keeps x and sets z to 0; for example a spawn at y =
            // -3 moves to -2.9.
            gameObject.GetComponent<Transform>().position = new Vector2(thisColorPositionX, thisColorPositionY + .1f);
        }
        else if (thisColorPositionY < 2f && thisColorPositionY > 1f)
        {
            // Example: a spawn at y = 1.5 ends at 2.2; the lift grows with height, from 0.1 below
            // -2 up to 0.7 in this band.
            gameObject.GetComponent<Transform>().position = new Vector2(thisColorPositionX, thisColorPositionY + .7f);
        }
        else if (thisColorPositionY < 1f && thisColorPositionY > 0f)
        {
            gameObject.GetComponent<Transform>().position = new Vector2(thisColorPositionX, thisColorPositionY + .6f);
        }
        else if (thisColorPositionY < 0f && thisColorPositionY > -1f)
        {
            // A spawn at y = -0.4 ends at 0.1, which lies in the next band up, but the band was
            // chosen from the stored height, so no second lift follows.
            gameObject.GetComponent<Transform>().position = new Vector2(thisColorPositionX, thisColorPositionY + .5f);
        }
        else if (thisColorPositionY < -1f && thisColorPositionY > -2f)
        {
            // Example: y = -1.5 becomes -1.2.
            gameObject.GetComponent<Transform>().position = new Vector2(thisColorPositionX, thisColorPositionY + .3f);
        }
    }
    /// <summary>
    /// Unity calls this on each 2D contact that begins; the outer test matches this object's name,
    /// the inner one the other object's name, and at most one inner branch runs. Names carry the
    /// "(Clone)" suffix Unity gives instantiated copies, so pieces placed directly in a scene never
    /// match. The m and f prefixes are handled alike in every test.
    /// </summary>
    void OnCollisionEnter2D(Collision2D mix)
    {
        // thisColor is the GameObject this component sits on; it and otherColor are destroyed
        // together only on a match.
        GameObject thisColor = gameObject;
        GameObject otherColor = mix.gameObject;
        //A primary evens out a shade that leans to the other primary: the secondary comes back
        if (thisColor.name == "mcolor_1(Clone)" || thisColor.name == "fcolor_1(Clone)")
        {
            // Every pair in the table appears in both orders, so the spawned result is the same
            // whichever of the two pieces carries this component.
            if (otherColor.name == "mcolor_1y2_2(Clone)" || otherColor.name == "fcolor_1y2_2(Clone)")
            {
                // Destroy is deferred until the end of the current frame, so otherColor's position
                // can still be read on the next lines even though both objects are already marked
                // for removal.
                Destroy(thisColor);
                Destroy(otherColor);
                // The integer overload of Random.Range excludes its upper bound, so this picks
                // index 1, 2 or 3; no call in this method ever picks index 0.
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], otherColor.gameObject.transform.position, Quaternion.identity);
                // The result spawns at the other piece's position with no rotation; colors[3] goes
                // with animations 1 to 3 in every branch that spawns it.
                Instantiate(FallingScript.colors[3], otherColor.gameObject.transform.position, Quaternion.identity);
                // The sound index runs from 1 to 6 because 7 is excluded, and the clip plays at
                // this piece's position rather than where the result appears.
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_1y3_3(Clone)" || otherColor.name == "fcolor_1y3_3(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                // Pairs that yield colors[4] always use animation 4 or 5, since Random.Range(4, 6)
                // stops before 6.
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[4], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_2(Clone)" || thisColor.name == "fcolor_2(Clone)")
        {
            if (otherColor.name == "mcolor_1y2_1(Clone)" || otherColor.name == "fcolor_1y2_1(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[3], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if(otherColor.name == "mcolor_2y3_3(Clone)" || otherColor.name == "fcolor_2y3_3(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                // Pairs that yield colors[5] use animation 6 or 7, so mixtureAnimations must hold
                // at least 8 entries for these lookups to stay in range.
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[5], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_3(Clone)" || thisColor.name == "fcolor_3(Clone)")
        {
            if (otherColor.name == "mcolor_1y3_1(Clone)" || otherColor.name == "fcolor_1y3_1(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[4], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_2y3_2(Clone)" || otherColor.name == "fcolor_2y3_2(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[5], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        //A shade meets the opposite shade or the primary that evens it out: the secondary comes back
        else if (thisColor.name == "mcolor_1y2_1(Clone)" || thisColor.name == "fcolor_1y2_1(Clone)")
        {
            // Like every shade branch, this one accepts two partners, the opposite shade and one
            // plain numbered piece, and both give the same spawn.
            if (otherColor.name == "mcolor_1y2_2(Clone)" || otherColor.name == "fcolor_1y2_2(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[3], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_2(Clone)" || otherColor.name == "fcolor_2(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[3], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_1y2_2(Clone)" || thisColor.name == "fcolor_1y2_2(Clone)")
        {
            if (otherColor.name == "mcolor_1y2_1(Clone)" || otherColor.name == "fcolor_1y2_1(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[3], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_1(Clone)" || otherColor.name == "fcolor_1(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[3], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_1y3_1(Clone)" || thisColor.name == "fcolor_1y3_1(Clone)")
        {
            // The 1y3 group mirrors the 1y2 group above, with colors[4] and animations 4 or 5 in
            // place of colors[3] and animations 1 to 3.
            if (otherColor.name == "mcolor_1y3_3(Clone)" || otherColor.name == "fcolor_1y3_3(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[4], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_3(Clone)" || otherColor.name == "fcolor_3(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[4], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_1y3_3(Clone)" || thisColor.name == "fcolor_1y3_3(Clone)")
        {
            if (otherColor.name == "mcolor_1y3_1(Clone)" || otherColor.name == "fcolor_1y3_1(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[4], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_1(Clone)" || otherColor.name == "fcolor_1(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[4], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_2y3_2(Clone)" || thisColor.name == "fcolor_2y3_2(Clone)")
        {
            // The 2y3 group follows the same pattern with colors[5] and animations 6 or 7.
            if (otherColor.name == "mcolor_2y3_3(Clone)" || otherColor.name == "fcolor_2y3_3(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[5], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_3(Clone)" || otherColor.name == "fcolor_3(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[5], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        else if (thisColor.name == "mcolor_2y3_3(Clone)" || thisColor.name == "fcolor_2y3_3(Clone)")
        {
            if (otherColor.name == "mcolor_2y3_2(Clone)" || otherColor.name == "fcolor_2y3_2(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[5], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
            else if (otherColor.name == "mcolor_2(Clone)" || otherColor.name == "fcolor_2(Clone)")
            {
                Destroy(thisColor);
                Destroy(otherColor);
                Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], otherColor.gameObject.transform.position, Quaternion.identity);
                Instantiate(FallingScript.colors[5], otherColor.gameObject.transform.position, Quaternion.identity);
                AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
            }
        }
        // Reached whether or not a pair matched: this removes only this component, not the
        // GameObject, so an unmatched piece stays in play but none of its later collisions is
        // handled here.
        Destroy(this);
    }
}
