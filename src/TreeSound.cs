/*
 * Stops the sound whenever music is off; after DownTreeSound, lowers the volume by 0.004 each
 * frame until it reaches zero.
 */
using UnityEngine;

public class TreeSound : MonoBehaviour 
{
	public AudioSource treesound;
	private bool down;
	public void DownTreeSound()
	{
		this.down=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!Globel.openMusic)
		{
			treesound.Stop();
			return;
		}
		if(down)
		{
			if(treesound.volume>0)
			   treesound.volume-=0.004f;
			else
			{
				treesound.volume=0;
				down=false;
			}
		}
	}
}
