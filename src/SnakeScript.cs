using UnityEngine;

public class SnakeScript : MonoBehaviour 
{
   private static Animator anim;
   public static GameObject snake;


    // Use this for initialization
    void Start() 
    {
        anim = GetComponent<Animator>();
        snake = GameObject.Find("Snake");
    }

    // Update is called once per frame
    void Update() 
    {
		
	}

    public static void SnakeDescent()
    {
        anim.SetBool("PowerActivated", true);
        anim.Play("snake_fall");
        snake.AddComponent<DestroyScoreScript>();
    }
}
