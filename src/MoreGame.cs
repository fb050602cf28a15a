/*
 * Downloads a JSON configuration and, when its first adset's data_version differs from the one
 * saved in PlayerPrefs or none is saved, writes the text to a local file, rebuilds the static
 * lists in RXMoreJson and saves every recommended app's icon. LoadJson does the parsing and hands
 * off to DoDownloadImage, which starts one LoadImage coroutine per recommand entry. Update polls
 * the shared counters savedImageCount and imagecount and, once every icon is written, stores the
 * new data_version, so a version is recorded only after its icons exist. OnDestroy ends the
 * analytics count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class MoreGame : MonoBehaviour {

	/// <summary>
	/// Counts icons written by LoadImage across all loads; nothing in this class resets it.
	/// </summary>
	int savedImageCount=0;
	// Icons DoDownloadImage asked for, one per recommand entry; -1 while none are asked for.
	int imagecount=-1;
	string txturl;
	/// <summary>
	/// Raw response text; Update parses it again to read the version it stores.
	/// </summary>
	string txt;
	/// <summary>
	/// httpurl is fetched, txturl is the file path the response is saved to, and imageurl is the
	/// prefix each icon path is built from.
	/// </summary>
	public void GetJson(string httpurl,string txturl,string imageurl)
	{
		this.txturl=txturl;
		StartCoroutine(LoadJson(httpurl,txturl,imageurl));
	}
	
	IEnumerator LoadJson(string httpurl,string txturl,string imageurl)
	{
		WWW www=new WWW(httpurl);
		yield return www;
		// On a download error nothing is written or rebuilt and no version is saved.
		if(www.error==null)
		{
		JsonData json=JsonMapper.ToObject(www.text);
			txt=www.text;
			Debug.Log("LoadJson...");
			// Three cases: no saved version, a matching version (nothing is rebuilt and RXMoreJson
			// keeps what it holds), or a different version (file and lists replaced).
			if(PlayerPrefs.HasKey("RX_data_version"))
			{
			// Compared as strings, so "3" and "3.0" count as different versions.
			if(PlayerPrefs.GetString("RX_data_version").ToString()==(json["data"]["adset"][0]["data_version"].ToString()))
				{
					Debug.Log("same");

				}
				else
				{	Debug.Log("Dontsame");
				//更新下载
				//删掉旧的
			File.Delete(txturl);//删除指定文件   
		FileInfo fi = new FileInfo(txturl);   
		StreamWriter sw = fi.CreateText();    
		sw.WriteLine(txt);  
		sw.Close();   
		sw.Dispose();
				// The lists are replaced, not appended to, so nothing from an earlier load
				// survives.
				RXMoreJson.startList=new List<Recommand>();
				RXMoreJson.overList=new List<Recommand>();
				RXMoreJson.moreList=new List<Recommand>();
				RXMoreJson.adsetList=new List<Adset>();
				RXMoreJson.sharesList=new List<Shares>();
				for(int i=0;i<json["data"]["recommand"].Count;i++)
{
Recommand data=new Recommand();
// t_id, app_type and app_order must be integer text, or int.Parse throws and the rest of the load
// is abandoned.
data.T_id=int.Parse(json["data"]["recommand"][i]["t_id"].ToString());
data.Download_url=(json["data"]["recommand"][i]["download_url"].ToString());
data.Image_url=(json["data"]["recommand"][i]["image_url"].ToString());
data.App_name=(json["data"]["recommand"][i]["app_name"].ToString());

data.App_type=int.Parse(json["data"]["recommand"][i]["app_type"].ToString());
data.App_order=int.Parse(json["data"]["recommand"][i]["app_order"].ToString());
data.Itunes_id=(json["data"]["recommand"][i]["itunes_id"].ToString());

// App type 1 goes to startList, 2 to overList and 3 to moreList; any other type is kept in no
// list, though DoDownloadImage still saves its icon.
switch(data.App_type)
{
case 1:RXMoreJson.startList.Add(data);
break;
case 2:RXMoreJson.overList.Add(data);
break;
case 3:RXMoreJson.moreList.Add(data);
break;

}

}
			for(int i=0;i<json["data"]["adset"].Count;i++)
{
Adset adset=new Adset();
adset.t_id=json["data"]["adset"][i]["t_id"].ToString();
adset.screen_show_admob=json["data"]["adset"][i]["screen_show_admob"].ToString();
adset.banner_show_admob=json["data"]["adset"][i]["banner_show_admob"].ToString();
adset.screen_admob_ad=json["data"]["adset"][i]["screen_admob_ad"].ToString();
adset.banner_admob_ad=json["data"]["adset"][i]["banner_admob_ad"].ToString();
adset.self_ad_inter=json["data"]["adset"][i]["self_ad_inter"].ToString();
adset.banner_show_top=json["data"]["adset"][i]["banner_show_top"].ToString();
adset.screen_ad_inter=json["data"]["adset"][i]["screen_ad_inter"].ToString();
adset.game_ad_duration=json["data"]["adset"][i]["game_ad_duration"].ToString();
adset.itunes_id=json["data"]["adset"][i]["itunes_id"].ToString();
adset.app_name=json["data"]["adset"][i]["app_name"].ToString();
adset.recommand_app_version=json["data"]["adset"][i]["recommand_app_version"].ToString();
adset.more_ui_type=json["data"]["adset"][i]["more_ui_type"].ToString();
adset.locklevels=json["data"]["adset"][i]["locklevels"].ToString();
adset.totalLevel=json["data"]["adset"][i]["totalLevel"].ToString();
adset.share_can_unlock_level=json["data"]["adset"][i]["share_can_unlock_level"].ToString();
adset.is_landscape=json["data"]["adset"][i]["is_landscape"].ToString();
adset.data_version=json["data"]["adset"][i]["data_version"].ToString();
RXMoreJson.adsetList.Add(adset);
}
			// A new list on every rebuild; this code only ever sets finishgame to true, never back
			// to false.
			RXMoreJson.locklevelList=new List<int>();
			// Only the first adset decides the locked levels. An empty locklevels string gives no
			// piece, and so an empty list.
			string[] pieces=RXMoreJson.adsetList[0].locklevels.Split(new char[]{'-'},System.StringSplitOptions.RemoveEmptyEntries);
			// For example, locklevels "3-7-12" gives 3, 7 and 12; a piece that is not an integer
			// makes int.Parse throw.
			for(int i=0;i<pieces.Length;i++)
			{
			RXMoreJson.locklevelList.Add(int.Parse(pieces[i]));
			}
			// Empty pieces are dropped, so no locked levels leave this list empty.
			if(RXMoreJson.locklevelList.Count==0)
			{
			RXMoreJson.finishgame=true;
			}
			for(int i=0;i<json["data"]["shares"].Count;i++)
{
Shares shares=new Shares();
shares.B_id=json["data"]["shares"][i]["b_id"].ToString();
shares.Title=json["data"]["shares"][i]["title"].ToString();
shares.Des=json["data"]["shares"][i]["des"].ToString();
shares.Content=json["data"]["shares"][i]["content"].ToString();
shares.Addree=json["data"]["shares"][i]["addree"].ToString();
shares.Show_icon=json["data"]["shares"][i]["show_icon"].ToString();
shares.Is_china=json["data"]["shares"][i]["is_china"].ToString();
shares.Is_level=json["data"]["shares"][i]["is_level"].ToString();
shares.Share_chapter=json["data"]["shares"][i]["share_chapter"].ToString();
shares.Share_level=json["data"]["shares"][i]["share_level"].ToString();
shares.Itunes_id=json["data"]["shares"][i]["itunes_id"].ToString();

RXMoreJson.sharesList.Add(shares);
}
			// Icons are saved asynchronously; the version is stored later by Update, not here.
			DoDownloadImage(json,imageurl,txturl);

				}
				
				}
			
		else
			{
				// No version saved yet, as on a first run: the same rebuild follows, with no
				// delete before the file is written.
				Debug.Log("null");
		FileInfo fi = new FileInfo(txturl);   
		StreamWriter sw = fi.CreateText();    
		sw.WriteLine(txt);  
		sw.Close();   
		sw.Dispose();//另存为存储

				// From here to the DoDownloadImage call the steps match the changed-version branch
				// above.
				RXMoreJson.startList=new List<Recommand>();
				RXMoreJson.overList=new List<Recommand>();
				RXMoreJson.moreList=new List<Recommand>();
				RXMoreJson.adsetList=new List<Adset>();
				RXMoreJson.sharesList=new List<Shares>();
				for(int i=0;i<json["data"]["recommand"].Count;i++)
{
Recommand data=new Recommand();
data.T_id=int.Parse(json["data"]["recommand"][i]["t_id"].ToString());
data.Download_url=(json["data"]["recommand"][i]["download_url"].ToString());
data.Image_url=(json["data"]["recommand"][i]["image_url"].ToString());
data.App_name=(json["data"]["recommand"][i]["app_name"].ToString());

data.App_type=int.Parse(json["data"]["recommand"][i]["app_type"].ToString());
data.App_order=int.Parse(json["data"]["recommand"][i]["app_order"].ToString());
data.Itunes_id=(json["data"]["recommand"][i]["itunes_id"].ToString());

switch(data.App_type)
{
case 1:RXMoreJson.startList.Add(data);
break;
case 2:RXMoreJson.overList.Add(data);
break;
case 3:RXMoreJson.moreList.Add(data);
break;

}

}
			for(int i=0;i<json["data"]["adset"].Count;i++)
{
Adset adset=new Adset();
adset.t_id=json["data"]["adset"][i]["t_id"].ToString();
adset.screen_show_admob=json["data"]["adset"][i]["screen_show_admob"].ToString();
adset.banner_show_admob=json["data"]["adset"][i]["banner_show_admob"].ToString();
adset.screen_admob_ad=json["data"]["adset"][i]["screen_admob_ad"].ToString();
adset.banner_admob_ad=json["data"]["adset"][i]["banner_admob_ad"].ToString();
adset.self_ad_inter=json["data"]["adset"][i]["self_ad_inter"].ToString();
adset.banner_show_top=json["data"]["adset"][i]["banner_show_top"].ToString();
adset.screen_ad_inter=json["data"]["adset"][i]["screen_ad_inter"].ToString();
adset.game_ad_duration=json["data"]["adset"][i]["game_ad_duration"].ToString();
adset.itunes_id=json["data"]["adset"][i]["itunes_id"].ToString();
adset.app_name=json["data"]["adset"][i]["app_name"].ToString();
adset.recommand_app_version=json["data"]["adset"][i]["recommand_app_version"].ToString();
adset.more_ui_type=json["data"]["adset"][i]["more_ui_type"].ToString();
adset.locklevels=json["data"]["adset"][i]["locklevels"].ToString();
adset.totalLevel=json["data"]["adset"][i]["totalLevel"].ToString();
adset.share_can_unlock_level=json["data"]["adset"][i]["share_can_unlock_level"].ToString();
adset.is_landscape=json["data"]["adset"][i]["is_landscape"].ToString();
adset.data_version=json["data"]["adset"][i]["data_version"].ToString();
RXMoreJson.adsetList.Add(adset);
}
			RXMoreJson.locklevelList=new List<int>();
			// adsetList needs at least one entry here, or the index throws.
			string[] pieces=RXMoreJson.adsetList[0].locklevels.Split(new char[]{'-'},System.StringSplitOptions.RemoveEmptyEntries);
			for(int i=0;i<pieces.Length;i++)
			{
			RXMoreJson.locklevelList.Add(int.Parse(pieces[i]));
			}
			if(RXMoreJson.locklevelList.Count==0)
			{
			RXMoreJson.finishgame=true;
			}
			for(int i=0;i<json["data"]["shares"].Count;i++)
{
Shares shares=new Shares();
shares.B_id=json["data"]["shares"][i]["b_id"].ToString();
shares.Title=json["data"]["shares"][i]["title"].ToString();
shares.Des=json["data"]["shares"][i]["des"].ToString();
shares.Content=json["data"]["shares"][i]["content"].ToString();
shares.Addree=json["data"]["shares"][i]["addree"].ToString();
shares.Show_icon=json["data"]["shares"][i]["show_icon"].ToString();
shares.Is_china=json["data"]["shares"][i]["is_china"].ToString();
shares.Is_level=json["data"]["shares"][i]["is_level"].ToString();
shares.Share_chapter=json["data"]["shares"][i]["share_chapter"].ToString();
shares.Share_level=json["data"]["shares"][i]["share_level"].ToString();
shares.Itunes_id=json["data"]["shares"][i]["itunes_id"].ToString();

RXMoreJson.sharesList.Add(shares);
}
			DoDownloadImage(json,imageurl,txturl);

			}


		}

	}
	/// <summary>
	/// Saves one icon as imageurl + T_id + ".png", for example ".../42.png". Success is counted in
	/// savedImageCount, but failures are not.
	/// </summary>
	IEnumerator LoadImage(Recommand data,string imageurl)
	{
		WWW www=new WWW(data.Image_url);
		yield return www;
		if(www.error==null)
		{
		// Whatever format the server sends, the file is written as PNG bytes from the decoded
		// texture.
		Texture2D tex=www.texture;
		byte[] pngData=tex.EncodeToPNG();
		string url=imageurl+data.T_id+".png";
if (File.Exists(url)) {  
                File.Delete(url);  
            }  
            File.WriteAllBytes(url,pngData);
		// Update compares this count with imagecount to decide when every icon is in place.
		savedImageCount++;
		}
		
	}
	/// <summary>
	/// Parses every recommand entry again and starts one LoadImage per entry without waiting, so
	/// icons finish in any order.
	/// </summary>
	void DoDownloadImage(JsonData json,string imageurl,string txturl)
	{
			// Set before any coroutine starts, so Update never sees a partial target. With zero
			// entries the target is 0, and if savedImageCount is still 0 Update stores the version
			// on the next frame.
			imagecount=json["data"]["recommand"].Count;
			for(int i=0;i<json["data"]["recommand"].Count;i++)
{
Recommand data=new Recommand();
data.T_id=int.Parse(json["data"]["recommand"][i]["t_id"].ToString());
data.Download_url=(json["data"]["recommand"][i]["download_url"].ToString());
data.Image_url=(json["data"]["recommand"][i]["image_url"].ToString());
data.App_name=(json["data"]["recommand"][i]["app_name"].ToString());

data.App_type=int.Parse(json["data"]["recommand"][i]["app_type"].ToString());
data.App_order=int.Parse(json["data"]["recommand"][i]["app_order"].ToString());
data.Itunes_id=(json["data"]["recommand"][i]["itunes_id"].ToString());
		StartCoroutine(LoadImage(data,imageurl));
}
	
	
	}
	// Update is called once per frame
	void Update () {
		//开始检查
		if(savedImageCount==imagecount)
		{
		// Storing the version marks this data as loaded: LoadJson then takes the matching-version
		// path, and MoreGameManager checks the key before laying out tiles.
		JsonData json=JsonMapper.ToObject(txt);
			PlayerPrefs.SetString("RX_data_version",json["data"]["adset"][0]["data_version"].ToString());
			PlayerPrefs.Save();
			// Reset so the save happens once per load. An icon that fails keeps the counts apart,
			// and then no version is saved.
			imagecount=-1;
			Debug.Log("json readed");
			Debug.Log(PlayerPrefs.HasKey("RX_data_version"));
		}
	}
	/// <summary>
	/// Ends the session count when the object is destroyed.
	/// </summary>
	void OnDestroy()
	{
	RXAccount.EndCount();
	}
}
