/*
 * Runs a repeating 60-second eruption cycle: the sound object turns on at 55 s, the eruption
 * object at 60 s for 4 s, and a fireball prefab spawns at 62 s. Each frame it also removes
 * SideMixScript from fallen colors named fcolor_4(Clone) or mcolor_4(Clone).
 */
using UnityEngine;

public class FC5Script : MonoBehaviour
{
    public static float[] fireballPositions = {-2.2f, -1.1f, 0, 1.1f, 2.2f};

    public GameObject eruption, eruptionSound;
    // Start is called before the first frame update
    void Start()
    {
        // The start offsets set the order within each cycle, with sound 5 s before the eruption
        // and the fireball 2 s after it; the second cycle fires at 115, 120 and 122 s.
        InvokeRepeating("PrepareToEruption", 55, 60);
        InvokeRepeating("Eruption", 60, 60);
        InvokeRepeating("PlaceFireball", 62, 60);
    }

    // Update is called once per frame
    void Update()
    {
        GameObject[] sideMix_Colors = GameObject.FindGameObjectsWithTag("Fallen_Color");
        foreach (GameObject sideMix_Color in sideMix_Colors) {
            if (sideMix_Color.gameObject.name == "fcolor_4(Clone)" || sideMix_Color.gameObject.name == "mcolor_4(Clone)") {
                Destroy(sideMix_Color.gameObject.GetComponent<SideMixScript>());
            }
            else {}
        }
    }

    void PrepareToEruption() {
        eruptionSound.SetActive(true);
    }

    void Eruption() {
        eruption.SetActive(true);
        Invoke("EruptionEnd", 4);
    }

    void EruptionEnd() {
        eruption.SetActive(false);
        eruptionSound.SetActive(false);
    }

    void PlaceFireball() {
        Instantiate(Resources.Load("Prefabs/FallingColors/Fireball") as GameObject, new Vector2(fireballPositions[Random.Range(0, 5)], 9), Quaternion.identity);
    }
}
