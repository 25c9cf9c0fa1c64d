/*
 * Handles the first 2D collision between this piece and another and turns the pair of piece names
 * into one outcome. OnCollisionEnter2D runs only once per instance. It stores both objects in
 * static fields, copies their names and original positions into UndoBtnScript's static fields, and
 * picks a spawn point from this object's tag. Mix then checks the two names against a fixed chain
 * of pairs: a match destroys both pieces, spawns an animation and usually a result piece, and
 * plays a mix sound, while anything else plays a failure sound. UndoBtnScript's statics are the
 * only channel to the undo logic, so every outcome must leave them consistent.
 */
using UnityEngine;
using System;


/// <summary>
/// Meant to sit on each piece that can collide; the static fields below are shared by every
/// instance, while hasCollided and mix_position belong to each piece.
/// </summary>
public class PanickingColorsCollisionDetectionScript : MonoBehaviour
{
    /// <summary>
    /// One-shot guard for this instance. Start clears it and OnCollisionEnter2D sets it on the
    /// first contact, so any later contact on the same piece is ignored. Nothing in this class sets
    /// it back to false.
    /// </summary>
    public bool hasCollided;
    /// <summary>
    /// Static, so it holds whichever piece most recently handled a collision, across all instances.
    /// Mix reads it right after OnCollisionEnter2D assigns it, and in that call it is always the
    /// object running this script.
    /// </summary>
    public static GameObject firstColor;
    /// <summary>
    /// Static partner of firstColor: the other body in the most recent collision that any instance
    /// handled.
    /// </summary>
    public static GameObject secondColor;
    /// <summary>
    /// World position where the animation and any result piece spawn. It is set only in the two tag
    /// branches of OnCollisionEnter2D. When neither tag matches, it keeps its earlier value, which
    /// is the zero vector on a fresh instance.
    /// </summary>
    public Vector2 mix_position;

    // Start is called before the first frame update
    void Start()
    {
        // Resets the guard when the piece starts up, so a newly spawned piece, including one made
        // by Instantiate in Mix, can react to its first contact.
        hasCollided = false;
    }

    /// <summary>
    /// Unity calls this on contact between 2D colliders; mix is the collision, and mix.gameObject
    /// is the other body. The whole mix path runs from here in a single call: record the state,
    /// choose the spawn point, then Mix.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D mix)
    {
        // The other piece's callback for a contact that has already mixed: both are on their way out.
        if (firstColor == mix.gameObject && secondColor == gameObject && UndoBtnScript.successfulMix) return;
        // Only the first contact counts. Without this guard, a piece that keeps bumping into
        // others would overwrite the undo state and could run Mix more than once.
        if (!hasCollided)
        {
            // Set before any other work, so a second callback on this instance in the same frame
            // does nothing.
            hasCollided = true;

            // firstColor is always the piece that owns this script, and secondColor is always the
            // one it hit.
            firstColor = gameObject;
            // The other body can be any object with a collider. Mix compares its name, and the
            // GetComponent calls below assume it has a PanickingColorsLocatorScript.
            secondColor = mix.gameObject;

            // The names are copied as strings here, before Mix may destroy both objects, so
            // UndoBtnScript still has them after the pieces are gone.
            UndoBtnScript.firstColorName = firstColor.gameObject.name;
            UndoBtnScript.secondColorName = secondColor.gameObject.name;

            // Cleared at the start of every handled collision; ResetUndoBtn sets it back to true
            // on every failed outcome, so after Mix it is false only when a mix happened.
            UndoBtnScript.UndoUsed = false;

            // The tag decides where the result appears. If this piece is tagged Chosen_Color, the
            // mix lands on the piece it struck. If the tag is neither of the two checked here, no
            // position or original positions are recorded for this collision.
            if (firstColor.gameObject.tag == "Chosen_Color")
            {
                // Example: if a Chosen_Color piece at (0, 0) hits a piece at (2, 1), the animation
                // and result spawn at (2, 1).
                mix_position = secondColor.gameObject.transform.position;

                // Both original positions are read before Mix runs, because after Destroy the
                // components can no longer be read. Each body must have a
                // PanickingColorsLocatorScript, or GetComponent returns null and reading
                // originalPosition throws.
                UndoBtnScript.firstColorOriginalPosition = firstColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
                UndoBtnScript.secondColorOriginalPosition = secondColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
            }

            else if (firstColor.gameObject.tag == "Panicking_Color")
            {
                // When this piece is tagged Panicking_Color, the spawn point is its own position,
                // not the other body's.
                mix_position = firstColor.gameObject.transform.position;

                // Same capture as in the Chosen_Color branch; the order is first, then second,
                // whichever tag matched.
                UndoBtnScript.firstColorOriginalPosition = firstColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
                UndoBtnScript.secondColorOriginalPosition = secondColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
            }

            // Runs only after the names, positions and spawn point above are in place, because Mix
            // reads firstColor, secondColor and mix_position and may destroy both objects.
            Mix();
        }
    }

    /// <summary>
    /// An if/else-if chain on the two object names, where the first match wins. Each success branch
    /// destroys both pieces, spawns an animation at mix_position, may set UndoBtnScript.resultColor
    /// to a new piece, plays a clip from MixSounds and sets successfulMix. Each failure branch and
    /// the final else play a clip from MixFailureSounds and call ResetUndoBtn. Unity's Destroy
    /// takes effect at the end of the frame, so transform.position is still readable after the
    /// Destroy calls within the same method.
    /// </summary>
    private void Mix()
    {
        // Checked first, so two pieces with the same name always take this path before any named
        // pair below. The names include Unity's "(Clone)" suffix, which Instantiate adds, so every
        // comparison in this chain only matches pieces created by Instantiate.
        if (firstColor.name == secondColor.name)
        {
            // Equal names yield no new piece, so the undo logic gets null here, while the other
            // success branches store the new object.
            UndoBtnScript.resultColor = null;

            // Both pieces are removed in every success branch. firstColor is this object, so this
            // script is also destroyed at the end of the frame.
            Destroy(firstColor);
            Destroy(secondColor);

            // Uses the fixed animation at index 0 and the fixed sound at index 0. The pair
            // branches below pick animations at random from other ranges and sounds from indices 1
            // to 6.
            Instantiate(AnimationsScript.mixtureAnimations[0], mix_position, Quaternion.identity);

            // PlayClipAtPoint plays from a temporary audio object, so the sound keeps playing
            // after this piece is destroyed.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[0], transform.position);

            // Tells UndoBtnScript the last collision consumed both pieces; resultColor being null
            // separates this case from the pair branches.
            UndoBtnScript.successfulMix = true;
        }

        // 2nd
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_2(Clone)" || firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            // Each pair branch accepts its two names in either order, so the outcome does not
            // depend on which piece owned the script that fired.
            Destroy(firstColor);
            Destroy(secondColor);

            // Unity's integer Random.Range excludes its maximum, so (1, 4) picks animation 1, 2 or
            // 3 with equal chance.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(1,4)], mix_position, Quaternion.identity);
            // Instantiate returns the new piece, and storing it in resultColor is how the undo
            // logic can find it later. The new piece's name gets "(Clone)" added, so it can match
            // this chain in a later collision.
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            // Range(1, 7) picks MixSounds 1 through 6, leaving index 0 to the same-name branch.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1,7)], transform.position);

            // Set last, after the result exists; every pair branch ends the same way.
            UndoBtnScript.successfulMix = true;
        }

        // 3rd
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_3(Clone)" || firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(4, 6) gives animation 4 or 5; this pair always yields panicking_colors[4] at
            // mix_position.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 4th
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y2(Clone)" || firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(8, 10) gives animation 8 or 9, and the result is panicking_colors[6]. Example:
            // with this piece at (1, 1) tagged Panicking_Color, both pieces vanish and the new
            // piece appears at (1, 1).
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(8, 10)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[6], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 5th
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y3(Clone)" || firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(12, 14) gives animation 12 or 13; the result is panicking_colors[8].
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(12, 14)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[8], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 6th
        else if (firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y2_2(Clone)" || firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Uses the same animation range (1 to 3) and result index 3 as the second branch, so
            // this pair and that one give the same kind of result piece.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(1, 4)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 7th
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y3_3(Clone)" || firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Same animation range (4 to 5) and result index 4 as the third branch.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 8th
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_2y3(Clone)" || firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Fixed animation index 21 with no random choice; the result is panicking_colors[14].
            Instantiate(AnimationsScript.mixtureAnimations[21], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[14], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 9th
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_3(Clone)" || firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(6, 8) gives animation 6 or 7 and result index 5. Example: pcolor_2(Clone)
            // hitting pcolor_3(Clone), in either order, lands here.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 10th
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1y2(Clone)" || firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(10, 12) gives animation 10 or 11; the result is panicking_colors[7].
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(10, 12)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[7], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 11th
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_2y3(Clone)"|| firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_2(Clone)" )
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(16, 18) gives animation 16 or 17; the result is panicking_colors[10].
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(16, 18)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[10], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 12th
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1y2_1(Clone)" || firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // A fourth pair that gives result index 3 with animations 1 to 3, the same as the
            // second, sixth and twentieth branches.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(1, 4)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);
            // The sound and flag in this branch work as in every other pair branch.
            UndoBtnScript.successfulMix = true;
        }

        // 13th
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)" || firstColor.name == "pcolor_2y3_3(Clone)" && secondColor.name == "pcolor_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(6, 8)], mix_position, Quaternion.identity);
            // Same result (index 5) and animation range (6 to 7) as the ninth branch.
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 14th
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1y3(Clone)" || firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Fixed animation index 20; the result is panicking_colors[13].
            Instantiate(AnimationsScript.mixtureAnimations[20], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[13], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 15th
        else if(firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1y3(Clone)" || firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Range(14, 16) gives animation 14 or 15; the result is panicking_colors[9].
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(14, 16)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[9], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 16th
        else if(firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_2y3(Clone)" || firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Fixed animation index 18; the result is panicking_colors[11].
            Instantiate(AnimationsScript.mixtureAnimations[18], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[11], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 17th
        else if(firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)" || firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Result index 4 again, with animations 4 to 5, like the third, seventh and
            // twenty-first branches.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 18th
        else if(firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)" || firstColor.name == "pcolor_2y3_2(Clone)" && secondColor.name == "pcolor_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Result index 5 again, with animations 6 to 7, like the ninth, thirteenth and
            // twenty-second branches.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 19th
        else if(firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1y2(Clone)" || firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Fixed animation index 19; the result is panicking_colors[12].
            Instantiate(AnimationsScript.mixtureAnimations[19], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[12], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 20th
        else if(firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_1y2_2(Clone)" || firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_1y2_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Both names here also mix with pcolor_2(Clone) or pcolor_1(Clone) in earlier
            // branches; paired with each other, they give result index 3.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(1, 4)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 21st
        else if(firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_1y3_3(Clone)" || firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Pairs the two names from the seventeenth and seventh branches with each other,
            // giving result index 4.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 22nd
        else if(firstColor.name == "pcolor_2y3_2(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)" || firstColor.name == "pcolor_2y3_3(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Pairs the two names from the eighteenth and thirteenth branches with each other,
            // giving result index 5.
            Instantiate(AnimationsScript.mixtureAnimations[UnityEngine.Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }
        // 23rd
        else if(firstColor.name == "pcolor_1y2_3(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)" || firstColor.name == "pcolor_1y3_2(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // The last three pair branches all use fixed animation 22 and result index 15, so any
            // two of these three names mix into the same piece.
            Instantiate(AnimationsScript.mixtureAnimations[22], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[15], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 24th
        else if(firstColor.name == "pcolor_1y2_3(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)" || firstColor.name == "pcolor_2y3_1(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // Same animation and result as the branch before.
            Instantiate(AnimationsScript.mixtureAnimations[22], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[15], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }

        // 25th
        else if(firstColor.name == "pcolor_1y3_2(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)" || firstColor.name == "pcolor_2y3_1(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            Destroy(firstColor);
            Destroy(secondColor);

            // The last success branch. From here on, every branch plays a failure sound and
            // changes no objects.
            Instantiate(AnimationsScript.mixtureAnimations[22], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[15], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[UnityEngine.Random.Range(1, 7)], transform.position);

            UndoBtnScript.successfulMix = true;
        }


        // no mix possibility
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y2_1(Clone)")
        {
            // Failure branches play MixFailureSounds 0 through 7 via Range(0, 8), and no object is
            // destroyed or created, so both pieces stay in the scene. Unlike the pair branches,
            // each of these matches only one name order.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            // ResetUndoBtn also sets this to false, so this line and the call after it leave the
            // same value.
            UndoBtnScript.successfulMix = false;
            // Clears the undo state so no earlier result or replacement can be acted on after a
            // collision that changed nothing.
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            // Same failure handling as the branch above; only the matched second name differs.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();

        }
        else if (firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            // pcolor_4(Clone) appears in no success branch, so it never mixes with anything; the
            // lines that name it explicitly do the same as the final else.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if (firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1y2_2(Clone)")
        {
            // The same handling is repeated for the failure pairs starting with pcolor_2(Clone).
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_2(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            // Failure for pcolor_2(Clone) against pcolor_4(Clone).
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if (firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1y3_3(Clone)")
        {
            // The failure pairs starting with pcolor_3(Clone) begin here, with the same sound
            // range and reset.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_3(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1y3(Clone)")
        {
            // The failure pairs between the pcolor_1y2, pcolor_1y3 and pcolor_2y3 names begin
            // here; none of them has a success branch above.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_2y3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_2y3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1y2_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }


        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1y2_2(Clone)")
        {
            // Each failure branch calls ResetUndoBtn as its last step, so UndoUsed is true after
            // the call.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            // Failure for pcolor_1y2(Clone) against pcolor_4(Clone).
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_1y2_1(Clone)")
        {
            // The failure pairs starting with pcolor_1y3(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_1y2_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_1y2_1(Clone)")
        {
            // The failure pairs starting with pcolor_2y3(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_1y2_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if (firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            // The failure pairs starting with pcolor_1y2_1(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_1y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2_1(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_1y3_1(Clone)")
        {
            // The failure pairs starting with pcolor_1y2_2(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_1y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y2_2(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }


        else if(firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            // The failure pairs starting with pcolor_1y3_1(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_1(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_2y3_2(Clone)")
        {
            // The failure pairs starting with pcolor_1y3_3(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_2y3_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if(firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_1y3_3(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_2y3_2(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            // The failure pairs starting with pcolor_2y3_2(Clone) begin here.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3_2(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3_2(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3_2(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        else if(firstColor.name == "pcolor_2y3_3(Clone)" && secondColor.name == "pcolor_1y2_3(Clone)")
        {
            // The failure pairs starting with pcolor_2y3_3(Clone) begin here, and this is the last
            // block of named pairs.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3_3(Clone)" && secondColor.name == "pcolor_1y3_2(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3_3(Clone)" && secondColor.name == "pcolor_2y3_1(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }
        else if (firstColor.name == "pcolor_2y3_3(Clone)" && secondColor.name == "pcolor_4(Clone)")
        {
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            UndoBtnScript.successfulMix = false;
            ResetUndoBtn();
        }

        

        else
        {
            // Catches every name pair not listed above, including the reversed order of any
            // failure pair and any object without a "(Clone)" name, and uses the same failure
            // sound range.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[UnityEngine.Random.Range(0, 8)], transform.position);

            // ResetUndoBtn sets successfulMix to false, so the catch-all ends in the same state as
            // the explicit failure branches.
            ResetUndoBtn();
        }
    }

    /// <summary>
    /// Puts UndoBtnScript's shared state into the "nothing to undo" form: there is no successful
    /// mix, no replacements and no result piece, and UndoUsed is true. It is public, so it can also
    /// be called from outside this class. The names and original positions recorded in
    /// OnCollisionEnter2D are not cleared.
    /// </summary>
    public void ResetUndoBtn()
    {
        // Forced to false here, so callers do not need to set it themselves.
        UndoBtnScript.successfulMix = false;

        // Both replacement references are cleared, so no piece from an earlier action stays
        // recorded after this collision.
        UndoBtnScript.firstColorReplacement = null;
        UndoBtnScript.secondColorReplacement = null;
        // Clears any result piece left from an earlier successful mix. The object itself is not
        // destroyed; only the reference is dropped.
        UndoBtnScript.resultColor = null;

        // Marks the undo as already used; OnCollisionEnter2D sets this back to false at the start
        // of the next handled collision.
        UndoBtnScript.UndoUsed = true;
        // Writes "Reset" to the Unity console each time this method runs.
        Debug.Log("Reset");
    }
}
