/*
 * A pushing helper with two variants, chosen by the instantiated object's name, shoves blocks
 * sideways into the adjacent column, then tidies the grid and removes itself. On entering a
 * trigger, a matching block is retagged as fallen, given a MonkeyCollisionsScript and a horizontal
 * impulse. Timed calls set up in Start run in a fixed order: PositionCheck at 3 s snaps fallen
 * blocks to column x values and freezes them, DestructionByPosition at 5 s destroys fallen blocks
 * still off those columns, and DestroyMonkey at 6 s removes the helper. The last trigger contact
 * is kept in ColorToPush for PositionCheck to clamp.
 */
using UnityEngine;

public class MonkeyScript : MonoBehaviour
{
    /// <summary>
    /// Copies of the last trigger contact's position, overwritten on every entry whether or not a
    /// push follows.
    /// </summary>
    public float ColorPositionX;
    public float ColorPositionY;
    /// <summary>
    /// Last object that entered the trigger; PositionCheck reads it later, and a destroyed object
    /// compares equal to null under Unity's overloaded check.
    /// </summary>
    public GameObject ColorToPush;
    /// <summary>
    /// After DestructionByPosition it holds the verdict for the last fallen block it examined, and
    /// it is unchanged if none exist.
    /// </summary>
    public bool MonkeyErrorFound;

    // Start is called before the first frame update
    void Start()
    {
        // Delays give the order snap (3 s), cull (5 s), self-destroy (6 s), so the cull sees
        // already snapped and X-frozen blocks.
        Invoke("DestroyMonkey", 6f);
        Invoke("PositionCheck", 3f);
        Invoke("DestructionByPosition", 5f);
        // Unity names a prefab copy with a "(Clone)" suffix, so these checks pick the variant; any
        // other name sets no static target and pushes nothing.
        if(this.gameObject.name == "Monkey(Clone)")
        {
            // Assigned through the class name, so the value is shared by every
            // MonkeyCollisionsScript rather than per block.
            MonkeyCollisionsScript.finalPosition = new Vector2(0, -0.5f);
        }
        else if(this.gameObject.name == "Monkey_2(Clone)")
        {
            MonkeyCollisionsScript.finalPosition = new Vector2(0, -1.5f);
        }
        
    }
    // Update is called once per frame
    void Update()
    {
    
    }
    private void OnTriggerEnter2D(Collider2D ColorDetection)
    {
        ColorToPush = ColorDetection.gameObject;

        ColorPositionX = ColorDetection.gameObject.transform.position.x;
        ColorPositionY = ColorDetection.gameObject.transform.position.y;
        
        if(this.gameObject.name == "Monkey(Clone)")
        {
            // Exact float equality: only a block whose x is exactly 1.1f, as PositionCheck snaps
            // it, is pushed; 1.0999 is ignored.
            if(ColorPositionX == 1.1f)
            {
                if(ColorPositionY > -1)
                {
                    // A still-falling block loses its CollisionsScript and becomes Fallen_Color;
                    // an already fallen one is pushed with its tag unchanged.
                    if (ColorToPush.gameObject.tag == "Falling_Color")
                    {
                        Destroy(ColorToPush.gameObject.GetComponent<CollisionsScript>());
                        ColorToPush.gameObject.transform.gameObject.tag = "Fallen_Color";
                    }
                    
                    ColorToPush.AddComponent<MonkeyCollisionsScript>();
                    ColorToPush.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
                    // Each assignment replaces the previous value, so only rotation stays frozen;
                    // this releases any FreezePositionX set earlier so the impulse can move the
                    // block.
                    ColorToPush.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                    // Leftward impulse of magnitude 2 from the right column; the second variant
                    // mirrors it rightward from x = -1.1.
                    ColorToPush.GetComponent<Rigidbody2D>().AddForce(Vector2.left * 2, ForceMode2D.Impulse);
                }
            }
        }
        else if (this.gameObject.name == "Monkey_2(Clone)")
        {
            if (ColorPositionX == -1.1f)
            {
                if (ColorPositionY > -2)
                {
                    if (ColorToPush.gameObject.tag == "Falling_Color")
                    {
                        Destroy(ColorToPush.gameObject.GetComponent<CollisionsScript>());
                        ColorToPush.gameObject.transform.gameObject.tag = "Fallen_Color";
                    }

                    ColorToPush.AddComponent<MonkeyCollisionsScript>();
                    ColorToPush.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
                    ColorToPush.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                    ColorToPush.GetComponent<Rigidbody2D>().AddForce(Vector2.right * 2, ForceMode2D.Impulse);

                }
            }
        }
        
    }
    /// <summary>
    /// Snaps every fallen block near a column centre (0, ±1.1, ±2.2) to that exact x; in the centre
    /// column y also snaps, e.g. (0.05, -1.0) becomes (0, -1.2).
    /// </summary>
    public void PositionCheck()
    {
        GameObject[] ColorsToFix = GameObject.FindGameObjectsWithTag("Fallen_Color");
        foreach (GameObject ObjectToFix in ColorsToFix)
        {
            if (ObjectToFix.gameObject.transform.position.x < 0.09 && ObjectToFix.gameObject.transform.position.x > -0.09)
            {
                ObjectToFix.gameObject.transform.position = new Vector2(0, ObjectToFix.gameObject.transform.position.y);
                // Bounds are strict, so y exactly -0.6 or at or below -2 keeps its value.
                if (ObjectToFix.gameObject.transform.position.y > -2 && ObjectToFix.gameObject.transform.position.y < -0.6f)
                {
                    ObjectToFix.gameObject.transform.position =
                        new Vector2(ObjectToFix.gameObject.transform.position.x, -1.2f);
                }
                else if (ObjectToFix.gameObject.transform.position.y > -0.6 && ObjectToFix.gameObject.transform.position.y < -0.1)
                {
                    ObjectToFix.gameObject.transform.position =
                        new Vector2(ObjectToFix.gameObject.transform.position.x, -0.2f);
                }
            }
            else if (ObjectToFix.gameObject.transform.position.x < 1.19 && ObjectToFix.gameObject.transform.position.x > 1.008)
            {
                ObjectToFix.gameObject.transform.position = new Vector2(1.1f, ObjectToFix.gameObject.transform.position.y);
            }
            else if (ObjectToFix.gameObject.transform.position.x < 2.66 && ObjectToFix.gameObject.transform.position.x > 2.109)
            {
                ObjectToFix.gameObject.transform.position = new Vector2(2.2f, ObjectToFix.gameObject.transform.position.y);
            }
            else if (ObjectToFix.gameObject.transform.position.x < -1.008 && ObjectToFix.gameObject.transform.position.x > -1.19)
            {
                ObjectToFix.gameObject.transform.position = new Vector2(-1.1f, ObjectToFix.gameObject.transform.position.y);
            }
            else if (ObjectToFix.gameObject.transform.position.x < -2.109 && ObjectToFix.gameObject.transform.position.x > -2.66)
            {
                ObjectToFix.gameObject.transform.position = new Vector2(-2.2f, ObjectToFix.gameObject.transform.position.y);
            }

            // Applied to every fallen block, including ones outside all windows, which then stay
            // at their off-column x for the cull.
            ObjectToFix.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                
        }

        // Clamps the last contact: y = -1.4 becomes -1.25, y = -0.8 becomes -0.25, and y between
        // -1.25 and -1 stays.
        if (ColorToPush != null)
        {
            if (ColorToPush.gameObject.transform.position.y < -1.25f)
            {
                ColorToPush.gameObject.GetComponent<Transform>().position = new Vector2(ColorToPush.gameObject.transform.position.x, -1.25f);
            }
            else if (ColorToPush.gameObject.transform.position.y > -1f)
            {
                ColorToPush.gameObject.GetComponent<Transform>().position = new Vector2(ColorToPush.gameObject.transform.position.x, -0.25f);
            }
        }
    }

    /// <summary>
    /// Destroys any fallen block whose x is not within 0.05 of a column centre; for example x = 0.6
    /// or 1.17 is removed, while x = 1.1 survives.
    /// </summary>
    void DestructionByPosition()
    {
        GameObject[] FallenColorsToDestroy = GameObject.FindGameObjectsWithTag("Fallen_Color");
        foreach (GameObject GameObjectToDestroy in FallenColorsToDestroy)
        {
            // && binds tighter than ||, so each pair of comparisons forms one open window around a
            // column centre.
            if (GameObjectToDestroy.gameObject.transform.position.x > -0.05 && GameObjectToDestroy.gameObject.transform.position.x < 0.05 || GameObjectToDestroy.gameObject.transform.position.x > 1.05 && GameObjectToDestroy.gameObject.transform.position.x < 1.15 || GameObjectToDestroy.gameObject.transform.position.x > 2.15 && GameObjectToDestroy.gameObject.transform.position.x < 2.25 || GameObjectToDestroy.gameObject.transform.position.x < -1.05 && GameObjectToDestroy.gameObject.transform.position.x > -1.15 || GameObjectToDestroy.gameObject.transform.position.x < -2.15 && GameObjectToDestroy.gameObject.transform.position.x > -2.25)
            {
                MonkeyErrorFound = false;
            }
            else
            {
                MonkeyErrorFound = true;
                
            }

            if (MonkeyErrorFound)
            {
                Destroy(GameObjectToDestroy.gameObject);
            }
        }
    }
    /// <summary>
    /// Called by the 6 s Invoke; it removes the whole helper object, not just this component.
    /// </summary>
    void DestroyMonkey()
    {
        Destroy(this.gameObject);
    }   
}
