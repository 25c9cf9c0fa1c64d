/*
 * On contact, replaces the other object's MonkeyCollisionsScript with a newly added
 * CollisionsScript; objects without MonkeyCollisionsScript are left unchanged.
 */
using UnityEngine;
public class LineProtectorScript : MonoBehaviour {
    void OnCollisionEnter2D(Collision2D MonkeyWork)
    {
        MonkeyCollisionsScript Monkey = MonkeyWork.gameObject.GetComponent<MonkeyCollisionsScript>();
        if (Monkey != null)
        {
            MonkeyWork.gameObject.AddComponent<CollisionsScript>();
            Destroy(MonkeyWork.gameObject.GetComponent<MonkeyCollisionsScript>());
        }
        
    }
}
