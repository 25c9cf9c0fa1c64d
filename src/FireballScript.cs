/*
 * Decides a fireball's outcome when it hits something. A Falling_Color sends it back to a random
 * spawn slot from FC5Script. An mcolor_4 clone or the FC_floor destroys it with a burn effect. Any
 * other object is burned and later replaced by an mcolor_4 prefab.
 */
using UnityEngine;

public class FireballScript : MonoBehaviour
{
    /// <summary>
    /// Saved on the burn branch because the hit object is destroyed 0.8 s later, while
    /// ReplaceForBurned still needs its position after that.
    /// </summary>
    public Vector2 ColorBurnedPosition;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D ColorToBurn) {
        if (ColorToBurn.gameObject.tag == "Falling_Color") {
            gameObject.transform.position = new Vector2(FC5Script.fireballPositions[Random.Range(0, 5)], 9);
        }
        else if (ColorToBurn.gameObject.name == "mcolor_4(Clone)") {
            Destroy(ColorToBurn.gameObject, 0.8f);
            Destroy(gameObject);
            Instantiate(Resources.Load("Prefabs/FallingColors/burn1") as GameObject, new Vector2(ColorToBurn.transform.position.x, ColorToBurn.transform.position.y + 0.5f), Quaternion.identity);
        }
        else if (ColorToBurn.gameObject.name == "FC_floor") {
            Instantiate(Resources.Load("Prefabs/FallingColors/burn1") as GameObject, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 0.4f), Quaternion.identity);
            Destroy(gameObject);
        }
        else {
            Destroy(ColorToBurn.gameObject, 0.8f);
            ColorBurnedPosition = ColorToBurn.gameObject.transform.position;
            // The 0.8 s delay matches the Destroy delay above, so the replacement appears as the
            // burned object disappears.
            Invoke("ReplaceForBurned", 0.8f);
            
            Instantiate(Resources.Load("Prefabs/FallingColors/burn1") as GameObject, new Vector2(ColorToBurn.transform.position.x, ColorToBurn.transform.position.y + 0.5f), Quaternion.identity);

            gameObject.SetActive(false);
        }
    }

    public void ReplaceForBurned() {
         Instantiate(Resources.Load("Prefabs/FallingColors/mcolor_4") as GameObject, ColorBurnedPosition, Quaternion.identity);
         Destroy(gameObject);
    }
}
