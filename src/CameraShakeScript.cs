/*
 * Shakes this object's position periodically: first after 56 s, then every 60 s. Every 0.1 s for
 * `length` seconds, it adds a random offset within ±ShakeAmount on x and y, then snaps to (0, 0,
 * −10).
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraShakeScript : MonoBehaviour {

    public Camera mainCamera;

    public float ShakeAmount = 0f;
    public float length = 0f;
    public Vector3 camPos;

    void Awake () {
        camPos = gameObject.transform.position;
	}

    void Start()
    {
        InvokeRepeating("Shake", 56f, 60f);
    }

    void Shake()
    {
        InvokeRepeating("BeginShake", 0.001f, 0.1f);
        Invoke("StopShake", length);
    }

    void BeginShake()
    {
        float quakeAmountX = Random.value * ShakeAmount * 2 - ShakeAmount;
        float quakeAmountY = Random.value * ShakeAmount * 2 - ShakeAmount;
        // Offsets add up on camPos, so the object wanders rather than jittering around a fixed
        // point.
        camPos.x += quakeAmountX;
        camPos.y += quakeAmountY;
        gameObject.transform.position = camPos;
    }

    void StopShake()
    {
        CancelInvoke("BeginShake");
        // The reset uses fixed coordinates, not the position saved in Awake.
        gameObject.transform.position = new Vector3(0f, 0f, -10f);

        camPos.x = 0f;
        camPos.y = 0f;
    }
}
