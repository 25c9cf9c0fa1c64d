/*
 * Resolves a contact between two colour blobs by the exact names of the two objects.
 * OnCollisionEnter2D stores the pair in static fields shared by all instances, writes the names,
 * original positions and a cleared undo flag into UndoBtnScript's statics, picks mix_position from
 * firstColor's tag, then calls Mix. Mix walks one if/else chain of ordered name pairs. A success
 * destroys both blobs, spawns an animation from AnimationsScript and usually a new colour from
 * PanickingSceneScript, and records that colour for undo. A listed failure only plays a failure
 * sound. Mix relies on everything the callback set before it.
 */
using UnityEngine;

/// <summary>
/// Sits on a colour blob. Unity sends OnCollisionEnter2D only when the blobs have 2D colliders and
/// at least one has a Rigidbody2D. If the other blob also carries this script, Unity calls the
/// callback on both sides, each time with its own object as firstColor. The ordered rules in Mix
/// can therefore match from one side while the reversed order on the other side falls through.
/// </summary>
public class MixerScript : MonoBehaviour
{
    /// <summary>
    /// Static, so every MixerScript in the scene shares one pair. Each collision call overwrites
    /// it, and Mix reads whatever the latest call stored. firstColor is always the object that
    /// received the callback, and secondColor is the object it touched.
    /// </summary>
    public static GameObject firstColor, secondColor;
    /// <summary>
    /// World point where the animation and any new colour are instantiated. Passing this Vector2 to
    /// Instantiate converts it to a Vector3 with z = 0. It is written only when firstColor's tag is
    /// Chosen_Color or Panicking_Color. Otherwise it keeps the value this instance last had, which
    /// for a fresh instance is the default Vector2.
    /// </summary>
    public Vector2 mix_position;

    /// <summary>
    /// Has no work to do, because every action starts from the collision callback below and nothing
    /// needs setting up before the first frame.
    /// </summary>
    void Start()
    {
        
    }

    /// <summary>
    /// Runs on the first physics contact between this blob's collider and another. The steps must
    /// stay in this order: reset and fill the undo record, choose mix_position from the tag, then
    /// call Mix, which depends on all of them. Example: a Chosen_Color blob hits a Panicking_Color
    /// blob resting at (2, -1). mix_position becomes (2, -1), the target's spot, so the effects
    /// appear where the target sat rather than where the chosen blob arrived from.
    /// </summary>
    void OnCollisionEnter2D(Collision2D mix){
        // The other blob's callback for a contact that has already mixed: both are on their way out.
        if(firstColor == mix.gameObject && secondColor == gameObject && UndoBtnScript.successfulMix) return;
        // The blob receiving the callback is always first, and the pair rules in Mix are written
        // in this first-then-second order.
        firstColor = gameObject;
        // mix.gameObject is the other collider's object. A pair whose names match no rule in Mix
        // ends in its final else.
        secondColor = mix.gameObject;

        // Cleared on every contact, before the pair is known to mix, so it always starts false for
        // the record written just below.
        UndoBtnScript.UndoUsed = false;
        // A string copy of each name stays readable after Mix destroys both objects, which the
        // GameObject reference would not. The copy includes Unity's "(Clone)" suffix exactly as
        // Mix compares it.
        UndoBtnScript.firstColorName = firstColor.gameObject.name;
        UndoBtnScript.secondColorName = secondColor.gameObject.name;

        // The tag decides only where the effects appear, since both branches record the same
        // original positions. Both objects must carry PanickingColorsLocatorScript here, because
        // originalPosition is read from each. With any other tag this block is skipped, leaving
        // mix_position and both stored original positions at their previous values.
        if((firstColor.gameObject.tag)=="Chosen_Color"){
            // Chosen_Color on the receiving blob: the effects appear at the touched blob's current
            // position.
            mix_position = secondColor.gameObject.transform.position;

            // Taken from each blob's PanickingColorsLocatorScript rather than from its transform,
            // so the record keeps where each blob started, not where the contact happened.
            UndoBtnScript.firstColorOriginalPosition = firstColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
            UndoBtnScript.secondColorOriginalPosition = secondColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
        }
        else if(firstColor.gameObject.tag=="Panicking_Color"){
            // Panicking_Color on the receiving blob: the effects appear at its own current
            // position. When a Chosen_Color blob meets a Panicking_Color blob and both carry this
            // script, each side's call therefore points mix_position at the Panicking_Color blob.
            mix_position = firstColor.gameObject.transform.position;

            // Same recording as in the Chosen_Color branch. First and second follow which blob
            // received the callback, not which one was chosen.
            UndoBtnScript.firstColorOriginalPosition = firstColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
            UndoBtnScript.secondColorOriginalPosition = secondColor.gameObject.GetComponent<PanickingColorsLocatorScript>().originalPosition;
        }
        // Called last, so the statics, mix_position and the undo fields above are all in place
        // when Mix reads them.
        Mix(); 
    }

    /// <summary>
    /// Compares firstColor.name and secondColor.name against a fixed chain, where the first
    /// matching branch wins and the rest are skipped. Every literal carries Unity's "(Clone)"
    /// suffix, so only instantiated blobs match the named rules. A blob placed directly in the
    /// scene can reach only the same-name test or the final else. Apart from the first
    /// pcolor_1/pcolor_2 rule, each rule lists a single order, first then second.
    /// </summary>
    void Mix(){
        //same color animation
        if(firstColor.name == secondColor.name){
            // Two blobs with identical names cancel each other: both vanish and no colour is
            // spawned. resultColor is set to null, so the undo record holds no spawned object from
            // this mix. This test comes before every named rule, so two pcolor_1(Clone) blobs
            // never reach the primary branches below.
            UndoBtnScript.resultColor = null;

            // Unity defers Destroy to the end of the frame. Destroying this script's own object
            // here therefore does not stop the lines below, and transform.position still reads the
            // old spot.
            Destroy(firstColor);
            Destroy(secondColor);
            // Animation slot 0 and sound slot 0 are used only by this same-name branch. The mixing
            // branches draw from index 1 upward.
            Instantiate(AnimationsScript.mixtureAnimations[0], mix_position, Quaternion.identity);

            // PlayClipAtPoint plays through a temporary audio object, so the sound keeps going
            // after this blob is destroyed. The sound plays at this blob's transform.position,
            // which can differ from mix_position when the tag picked the other blob.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[0], transform.position);
            // Set to true in every branch that destroys the pair, and set to false in the failure
            // branches.
            UndoBtnScript.successfulMix = true;
        }
        //primary colors mixing animations & spawning secondary colors
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_2(Clone)")||
                (firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1(Clone)")){
            // The only rule checked in both orders, so it fires whichever of the two blobs
            // received the callback. Both inputs are destroyed before the result appears at
            // mix_position.
            Destroy(firstColor);
            Destroy(secondColor);
            // Random.Range with int bounds excludes the upper bound, so (1, 4) picks animation 1,
            // 2 or 3. Animation slots line up with the result index throughout: result 3 uses 1–3,
            // result 4 uses 4–5, result 5 uses 6–7, and so on, two slots per result up to result
            // 10.
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], mix_position, Quaternion.identity);
            // The spawned object is kept in resultColor so the undo record can reach it. When the
            // array entry is a prefab, Unity names the clone after it with "(Clone)" appended,
            // which is how a spawned result can match these name rules in a later collision.
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            // Range(1, 7) yields sound indices 1 to 6, so MixSounds needs at least seven clips,
            // with slot 0 kept for the same-name case.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_3(Clone)")){
            // Ordered rule: it matches only when the pcolor_1 blob received the callback. Range(4,
            // 6) picks animation 4 or 5, paired with panicking_colors[4].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y2(Clone)")){
            // pcolor_1 first with pcolor_1y2: Range(8, 10) gives animation 8 or 9, and the result
            // is panicking_colors[6].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8, 10)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[6], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y3(Clone)")){
            // pcolor_1 first with pcolor_1y3: Range(12, 14) gives animation 12 or 13, and the
            // result is panicking_colors[8].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12, 14)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[8], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y2_2(Clone)")){
            // Gives the same result and animation slots as the pcolor_1/pcolor_2 rule. Several
            // input pairs share one result, so the result index alone does not show which inputs
            // were mixed; the names copied into UndoBtnScript do.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y3_3(Clone)")){
            // Same outcome as pcolor_1 with pcolor_3: animation 4 or 5 and panicking_colors[4].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_2y3(Clone)")){
            Destroy(firstColor);
            Destroy(secondColor);
            // Results 11 to 15 each have one animation slot, so the index is fixed instead of
            // drawn. Here slot 21 goes with panicking_colors[14].
            Instantiate(AnimationsScript.mixtureAnimations[21], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[14], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_3(Clone)")){
            // pcolor_2 first with pcolor_3: Range(6, 8) gives animation 6 or 7, and the result is
            // panicking_colors[5]. The reversed order, pcolor_3 first, has no rule of its own.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1y2(Clone)")){
            // pcolor_2 first with pcolor_1y2: Range(10, 12) gives animation 10 or 11, and the
            // result is panicking_colors[7].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10, 12)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[7], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_2y3(Clone)")){
            // pcolor_2 first with pcolor_2y3: Range(16, 18) gives animation 16 or 17, and the
            // result is panicking_colors[10].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16, 18)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[10], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1y2_1(Clone)")){
            // Another path to result 3 and animations 1–3, this time from pcolor_2 with a suffixed
            // variant.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            // Same outcome as pcolor_2 with pcolor_3: animation 6 or 7 and panicking_colors[5].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1y3(Clone)")){
            Destroy(firstColor);
            Destroy(secondColor);
            // Fixed single slot: animation 20 with panicking_colors[13].
            Instantiate(AnimationsScript.mixtureAnimations[20], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[13], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_1y3(Clone)")){
            // pcolor_3 first with pcolor_1y3: Range(14, 16) gives animation 14 or 15, and the
            // result is panicking_colors[9].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14, 16)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[9], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_2y3(Clone)")){
            Destroy(firstColor);
            Destroy(secondColor);
            // Fixed single slot: animation 18 with panicking_colors[11].
            Instantiate(AnimationsScript.mixtureAnimations[18], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[11], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            // Same outcome as pcolor_1 with pcolor_3: animation 4 or 5 and panicking_colors[4].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            // Same outcome as pcolor_2 with pcolor_3: animation 6 or 7 and panicking_colors[5].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_1y2(Clone)")){
            Destroy(firstColor);
            Destroy(secondColor);
            // Fixed single slot: animation 19 with panicking_colors[12].
            Instantiate(AnimationsScript.mixtureAnimations[19], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[12], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_1y2_2(Clone)")){
            // Neither input here is a plain pcolor_ name, yet the pair still produces result 3
            // with animations 1–3, like the primary pair.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[3], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_1y3_3(Clone)")){
            // Two suffixed variants giving result 4 with animation 4 or 5.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[4], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_2y3_2(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            // Two suffixed variants giving result 5 with animation 6 or 7.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[5], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1y2_3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            // This rule and the next two all lead to animation 22 and panicking_colors[15]. These
            // are the highest indices used, so mixtureAnimations needs at least 23 entries and
            // panicking_colors at least 16.
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[22], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[15], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1y2_3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            // Second of the three pairs that end in animation 22 and panicking_colors[15].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[22], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[15], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        else if((firstColor.name=="pcolor_1y3_2(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            // Third of the three pairs that end in animation 22 and panicking_colors[15].
            Destroy(firstColor);
            Destroy(secondColor);
            Instantiate(AnimationsScript.mixtureAnimations[22], mix_position, Quaternion.identity);
            UndoBtnScript.resultColor = Instantiate(PanickingSceneScript.panicking_colors[15], mix_position, Quaternion.identity);

            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixSounds[Random.Range(1, 7)], transform.position);
            UndoBtnScript.successfulMix = true;
        }
        //mixtures questioned unsuccessful cases for primary colors
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y2_1(Clone)")){
            // In a listed failure, both blobs stay where they are: nothing is destroyed or
            // spawned, and resultColor is left holding whatever an earlier branch stored. Range(0,
            // 8) draws failure clip 0 to 7, so MixFailureSounds needs at least eight clips.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            // Every success rule comes earlier in the chain than all of the failure rules, so a
            // pair listed in both sections would mix.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            // pcolor_4 appears only as the second name and only in failure rules. It mixes
            // successfully only with another blob of the same name, through the same-name test.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1y2_2(Clone)")){
            // pcolor_2 with pcolor_1y2_2 fails, while pcolor_2 with pcolor_1y2_1 succeeds above:
            // the suffix alone decides the outcome.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            // pcolor_2 with pcolor_2y3_2 fails, while pcolor_2 with pcolor_2y3_3 mixes above.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_1y3_3(Clone)")){
            // pcolor_3 with pcolor_1y3_3 fails here, while pcolor_3 with pcolor_1y3_1 succeeds
            // earlier in the chain.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_3(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y3(Clone)")){
            // Failure rules also cover pairs of non-primary names. Example: pcolor_1y2 first with
            // pcolor_1y3 lands here, but pcolor_1y3 first with pcolor_1y2 has no rule and reaches
            // the final else.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false; 
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_2y3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false; 
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_2y3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y2_1(Clone)")){
            // Names that differ only by a suffix count as different here. pcolor_1y2 and
            // pcolor_1y2_1 fail the same-name test and land in this failure rule.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y2_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_1y2_1(Clone)")){
            // pcolor_1y3 as the first name never appears in a success rule, so with this blob
            // first a listed pair fails here and any other pair reaches the final else.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_1y2_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_1y2_1(Clone)")){
            // pcolor_2y3 as the first name likewise appears only in failure rules; its successful
            // mixes need it as the second name.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_1y2_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            // pcolor_1y2_1 mixes successfully only with pcolor_1y2_2, in the earlier success
            // section. These later rules give it failures with the other listed variants and
            // pcolor_4.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_1y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_1(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_1y3_1(Clone)")){
            // With pcolor_1y2_2 first, every listed partner fails. Its successes, with pcolor_1,
            // and with pcolor_1y2_1 first, are written with it as the second name.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_1y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y2_2(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            // pcolor_1y3_1 mixes as the second name with pcolor_3, and as the first name with
            // pcolor_1y3_3. As the first name with these partners it only fails.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_1(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_3(Clone)"&&secondColor.name=="pcolor_2y3_2(Clone)")){
            // With pcolor_1y3_3 first, every listed partner fails. Its successes need it as the
            // second name, with pcolor_1 or pcolor_1y3_1.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_3(Clone)"&&secondColor.name=="pcolor_2y3_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_3(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_1y3_3(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_2(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            // pcolor_2y3_2 first succeeds only with pcolor_2y3_3, earlier in the chain; these
            // partners all fail.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_2(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_2(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_2(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_3(Clone)"&&secondColor.name=="pcolor_1y2_3(Clone)")){
            // With pcolor_2y3_3 first, every listed partner fails. It mixes only as the second
            // name, with pcolor_2 or pcolor_2y3_2.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_3(Clone)"&&secondColor.name=="pcolor_1y3_2(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_3(Clone)"&&secondColor.name=="pcolor_2y3_1(Clone)")){
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        else if((firstColor.name=="pcolor_2y3_3(Clone)"&&secondColor.name=="pcolor_4(Clone)")){
            // Last listed failure. The chain after it ends in the catch-all below.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
        //general agitation
        else{
            // Reached by every pair not listed above, including reversed orders of listed pairs.
            // It plays a failure sound, and like the listed failures leaves nothing to undo.
            AudioSource.PlayClipAtPoint(PanickingSceneScript.MixFailureSounds[Random.Range(0, 8)], transform.position);
            UndoBtnScript.successfulMix = false;
        }
    }
}
