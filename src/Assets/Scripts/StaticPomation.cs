/*
 * Each frame, moves the object toward the world origin by 0.05 units along the direction to it,
 * and snaps it to zero once it is within 0.1.
 */
using UnityEngine;

public class StaticPomation : MonoBehaviour
{
    Vector3 Go;
    void Start()
    { 

    }
    void Update()
    {
        if (transform.position != Vector3.zero)
        {
            Go = Vector3.Normalize(-transform.position);

            if (transform.position.magnitude < 0.1f)
            {
                transform.position = Vector3.zero;
            }
            else
            {
                transform.Translate(Go.x*0.05f, Go.y * 0.05f, Go.z * 0.05f, Space.World);
            }
        }
    }

}
