/*
 * A two-page instruction screen: Start shows the first page with the Next button, nextInstruction
 * swaps to the second page with the Play button, and PlayFallingColors shows the loadFC object and
 * then loads scene FC_1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FcIntroScript : MonoBehaviour
{
    public GameObject Instruction1, Instruction2;
    public GameObject nextBtn, playBtn, loadFC;
    // Start is called before the first frame update
    void Start()
    {
        Instruction1.SetActive(true);
        Instruction2.SetActive(false);
        nextBtn.SetActive(true);
        playBtn.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void nextInstruction() {
        Instruction1.SetActive(false);
        Instruction2.SetActive(true);
        nextBtn.SetActive(false);
        playBtn.SetActive(true);
    }

    public void PlayFallingColors() {
        loadFC.SetActive(true);
        SceneManager.LoadScene("FC_1");
    }
}
