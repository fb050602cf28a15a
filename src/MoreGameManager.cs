/*
 * Lays out up to three recommended-app tiles when the Moregame1 or Moregame0 scene starts, each
 * from a Resources prefab given an icon read from RXMoreJson.imageurl + T_id + ".png". The two
 * scenes use the same prefabs and icon sizes but different positions. Nothing is shown while
 * moreList is empty or no data version is stored. Close returns to the scene named in
 * RXMoreJson.backSenceName.
 */
using UnityEngine;

public class MoreGameManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The saved version shows that the icon files were written. A tile is laid out only for an
		// entry that moreList holds.
		if(RXMoreJson.moreList.Count!=0&&Application.loadedLevelName=="Moregame1"&&PlayerPrefs.HasKey("RX_data_version"))
		{
		// The sprite is set on the loaded prefab before Instantiate, so each copy carries that
		// icon.
		GameObject AD0=Resources.Load("MoreGame/MoreAD0")as GameObject;
		string url0=RXMoreJson.imageurl+RXMoreJson.moreList[0].T_id+".png";
		// Tiles 0 and 2 pass 491 and 313, tile 1 passes 348 and 522.
		Texture2D tex0=RXMoreJson.LoadImage(491,313,url0);
		// The rect spans the whole texture and the pivot is its centre.
		Sprite s=Sprite.Create(tex0,new Rect(0f,0f,tex0.width,tex0.height),new Vector2(0.5f,0.5f));
		AD0.GetComponent<SpriteRenderer>().sprite=s;
		Instantiate(AD0,new Vector3(0.44f,1.53f),Quaternion.identity);
		// Only indices 0 to 2 are used: two entries give tiles 0 and 1, and a fourth entry or
		// later is never shown.
		if(RXMoreJson.moreList.Count>1)
		{
			
		GameObject AD1=Resources.Load("MoreGame/MoreAD1") as GameObject;
		string url1=RXMoreJson.imageurl+RXMoreJson.moreList[1].T_id+".png";
		Texture2D tex1=RXMoreJson.LoadImage(348,522,url1);
		Sprite s1=Sprite.Create(tex1,new Rect(0f,0f,tex1.width,tex1.height),new Vector2(0.5f,0.5f));
		AD1.GetComponent<SpriteRenderer>().sprite=s1;
		Instantiate(AD1,new Vector3(-3.82f,-0.34f),Quaternion.identity);
		}
		if(RXMoreJson.moreList.Count>2)
		{
		
		GameObject AD2=Resources.Load("MoreGame/MoreAD2") as GameObject;
		string url2=RXMoreJson.imageurl+RXMoreJson.moreList[2].T_id+".png";
		Texture2D tex2=RXMoreJson.LoadImage(491,313,url2);
		Sprite s2=Sprite.Create(tex2,new Rect(0f,0f,tex2.width,tex2.height),new Vector2(0.5f,0.5f));
		AD2.GetComponent<SpriteRenderer>().sprite=s2;
		Instantiate(AD2,new Vector3(2.93f,-1.62f),Quaternion.identity);
		}
		}
		// Same tiles for Moregame0, placed at other positions.
		if(RXMoreJson.moreList.Count!=0&&Application.loadedLevelName=="Moregame0"&&PlayerPrefs.HasKey("RX_data_version"))
		{
		GameObject AD0=Resources.Load("MoreGame/MoreAD0")as GameObject;
		string url0=RXMoreJson.imageurl+RXMoreJson.moreList[0].T_id+".png";
		Texture2D tex0=RXMoreJson.LoadImage(491,313,url0);
		Sprite s=Sprite.Create(tex0,new Rect(0f,0f,tex0.width,tex0.height),new Vector2(0.5f,0.5f));
		AD0.GetComponent<SpriteRenderer>().sprite=s;
		Instantiate(AD0,new Vector3(-2.82f,6.71f),Quaternion.identity);
		if(RXMoreJson.moreList.Count>1)
		{
			
		GameObject AD1=Resources.Load("MoreGame/MoreAD1") as GameObject;
		string url1=RXMoreJson.imageurl+RXMoreJson.moreList[1].T_id+".png";
		Texture2D tex1=RXMoreJson.LoadImage(348,522,url1);
		Sprite s1=Sprite.Create(tex1,new Rect(0f,0f,tex1.width,tex1.height),new Vector2(0.5f,0.5f));
		AD1.GetComponent<SpriteRenderer>().sprite=s1;
		Instantiate(AD1,new Vector3(-3.75f,2.82f),Quaternion.identity);
		}
		if(RXMoreJson.moreList.Count>2)
		{
		
		GameObject AD2=Resources.Load("MoreGame/MoreAD2") as GameObject;
		string url2=RXMoreJson.imageurl+RXMoreJson.moreList[2].T_id+".png";
		Texture2D tex2=RXMoreJson.LoadImage(491,313,url2);
		Sprite s2=Sprite.Create(tex2,new Rect(0f,0f,tex2.width,tex2.height),new Vector2(0.5f,0.5f));
		AD2.GetComponent<SpriteRenderer>().sprite=s2;
		Instantiate(AD2,new Vector3(-1.84f,-1.38f),Quaternion.identity);
		}
		}
	}
	/// <summary>
	/// Reached by message name, like the Close message RXClose buttons send to their parent.
	/// </summary>
	void Close()
	{
		Application.LoadLevel(RXMoreJson.backSenceName);
	}
}
