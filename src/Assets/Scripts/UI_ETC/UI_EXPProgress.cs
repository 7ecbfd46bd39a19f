/*
 * Caches this object's UI_Sprite on Awake; Update does nothing.
 */
using UnityEngine;

public class UI_EXPProgress : MonoBehaviour
{
    UI_Sprite uisprite;
    public GameObject ProgressObject;
    void Awake()
    {
        uisprite = GetComponent<UI_Sprite>();
    }
    void Update()
    {

    }
}
