/*
 * Shakes the main camera for half a second whenever other code sets the static IsShake flag.
 * Update consumes the flag only while no shake is running, so a request made during a shake waits
 * until IsNowShake clears. The coroutine jitters x and y around the starting position each frame,
 * then puts the camera back.
 */
using UnityEngine;
using System.Collections;

public class CameraShake : MonoBehaviour
{

    public static bool IsNowShake;

    Vector3 originalCamPos;
    float duration = 0.5f;
    float magnitude = 0.25f;

    public static bool IsShake = false;

    Vector3 TempCamPos = new Vector3();

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (IsShake && !IsNowShake)
        {
            StartShake();
            IsShake = false;
        }
    }

    public void StartShake()
    {
        StartCoroutine("Shake");
    }

    IEnumerator Shake()
    {
        IsNowShake = true;
        float elapsed = 0.0f;

        originalCamPos = Camera.main.transform.position;

        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;
            float percentComplate = elapsed / duration;
            // The damper stays at 1 for the first 75% of the shake, then falls linearly to 0; at
            // 87.5% it is 1 - (3.5 - 3) = 0.5, so offsets stay within ±0.125.
            float damper = 1.0f - Mathf.Clamp(4.0f * percentComplate - 3.0f, 0.0f, 1.0f);

            float x = Random.value * 2.0f - 1.0f;
            float y = Random.value * 2.0f - 1.0f;
            x *= magnitude * damper;
            y *= magnitude * damper;

            TempCamPos.x = x + originalCamPos.x;
            TempCamPos.y = y + originalCamPos.y;
            TempCamPos.z = originalCamPos.z;

            Camera.main.transform.position = TempCamPos;

            yield return null;
        }

        Camera.main.transform.position = originalCamPos;
        IsNowShake = false;
    }
}
