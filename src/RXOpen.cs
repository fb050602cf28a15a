/*
 * Points this object's tk2dButton at its parent, sending the message Open.
 */
using UnityEngine;

public class RXOpen : MonoBehaviour
{
    void Start()
    {
        GetComponent<tk2dButton>().targetObject = this.transform.parent.gameObject;
        GetComponent<tk2dButton>().messageName = "Open";
    }
}
