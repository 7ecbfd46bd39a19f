/*
 * While the followed unit is alive, this projector object sits on the unit's position; once the
 * unit dies or none is set, the object hides itself.
 */
using UnityEngine;

public class TargetFallow : MonoBehaviour
{
    public Unit Fallowobject;
    public Projector projector;
    void Awake()
    {
        projector = GetComponent<Projector>();
    }

    /// <summary>
    /// LateUpdate runs after all Update calls, so this copies the position the unit reached this
    /// frame.
    /// </summary>
    void LateUpdate()
    {
        if (Fallowobject != null)
        {
            if (Fallowobject.UnitInfo.IsLive)
            {
                transform.position = Fallowobject.transform.position;
            }
            else
            {
                gameObject.SetActive(false);
                Fallowobject = null;
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
