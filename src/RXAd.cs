/*
 * Makes its tk2dButton send Load to this object, which opens the download URL of a recommended
 * app: the first start or over entry, or moreList[order].
 */
using UnityEngine;

public class RXAd : MonoBehaviour {
public RecommandType type;

public int order;//type-more下编号
	// Use this for initialization
	void Start () {
	GetComponent<tk2dButton>().targetObject=this.gameObject;
	GetComponent<tk2dButton>().messageName="Load";
	}
	void Load()
	{
		switch(type)
		{
		case RecommandType.RecommandTypeGameStart:Application.OpenURL(RXMoreJson.startList[0].Download_url);
		break;
		case RecommandType.RecommandTypeGameOver:Application.OpenURL(RXMoreJson.overList[0].Download_url);
		break;
		// order must be a valid index into moreList.
		case RecommandType.RecommandTypeMore:Application.OpenURL(RXMoreJson.moreList[order].Download_url);
		break;
		default :break;
		}
		// Only start-type ads remove themselves after opening.
		if(type==RecommandType.RecommandTypeGameStart)
		{
		Destroy(gameObject);
		}
	}
	void Open()
	{
	Load();
	Destroy(gameObject);
	}
  void Close()
	{
	Destroy(gameObject);
	}
}
