/*
 * Stores the first instance and keeps it alive across scene loads.
 */
using UnityEngine;

public class AdmobGameObject : MonoBehaviour {

public static AdmobGameObject instance;

void Awake()
{
if(instance == null)
{
	instance = this;
	DontDestroyOnLoad(transform.gameObject);
}
}
}
