using UnityEngine;

public class PuaseButton : MonoBehaviour {
	
	
	
	/// <summary>
	/// Hides this button by deactivating its own GameObject.
	/// </summary>
	private void Pause () { 
		transform.gameObject.SetActive(false);
		
	}
}
