/*
 * Displays Globel.total_count as a one- or two-digit number using three child tk2dSprites, whose
 * sprite ids are set to the digit values. It redraws once on start and again each frame where
 * Globel.changegonglueui is set.
 */
using UnityEngine;

public class UpdateGonglueUI : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				updateUI ();
		}
	
		// Update is called once per frame
		void Update ()
		{
				// The flag is cleared after redrawing, so the digits are rebuilt only once per
				// raised flag.
				if (Globel.changegonglueui) {
						updateUI ();
						Globel.changegonglueui = false ;
				}
		}

		public void updateUI ()
		{
				// Negative counts leave the sprites as they were.
				if (Globel.total_count < 0) {
						return;
				}
					
				// Child 2 shows a single digit alone; children 0 and 1 show tens and ones.
				if (Globel.total_count <= 9) {
						transform.GetChild (0).gameObject.SetActive (false);
						transform.GetChild (1).gameObject.SetActive (false);
						transform.GetChild (2).gameObject.SetActive (true);
						transform.GetChild (2).GetComponent<tk2dSprite> ().spriteId = Globel.total_count;
				} else if (Globel.total_count <= 99) {
						// For example, 47 gives tens 4 and ones 7.
						int tens = Globel.total_count / 10;
						int ones = Globel.total_count % 10;
						transform.GetChild (0).gameObject.SetActive (true);
						transform.GetChild (0).GetComponent<tk2dSprite> ().spriteId = tens;
						transform.GetChild (1).gameObject.SetActive (true);
						transform.GetChild (1).GetComponent<tk2dSprite> ().spriteId = ones;
						transform.GetChild (2).gameObject.SetActive (false);
				} else {
						// Counts above 99 are shown as 99.
						transform.GetChild (0).gameObject.SetActive (true);
						transform.GetChild (0).GetComponent<tk2dSprite> ().spriteId = 9;
						transform.GetChild (1).gameObject.SetActive (true);
						transform.GetChild (1).GetComponent<tk2dSprite> ().spriteId = 9;
						transform.GetChild (2).gameObject.SetActive (false);
				}
		}
}
