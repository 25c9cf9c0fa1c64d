/*
 * Each frame, lifts any Fallen_Color object that has sunk below y = -2.35 by 0.5 units, so y =
 * -2.5 becomes -2.0.
 */
using UnityEngine;

public class FloorScript : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        GameObject[] color = GameObject.FindGameObjectsWithTag("Fallen_Color");
        foreach (GameObject fc in color) {
            if (fc.gameObject.transform.position.y < -2.35) {
               fc.gameObject.GetComponent<Transform>().position = new Vector2(fc.gameObject.transform.position.x, fc.gameObject.transform.position.y + 0.5f);
            }
        }
    }
}
