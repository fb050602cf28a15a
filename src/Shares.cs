/*
 * A plain holder: each private string is read and written only through its matching property, with
 * no check or conversion. So values such as Is_china or Share_level stay text, and any reading of
 * them as a number or flag is left to the caller.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One entry of the "shares" array of the ad config (RXMoreJson.sharesList), every field kept as
/// its raw text.
/// </summary>
public class Shares
{
	/// <summary>
	/// Every field starts null, so a property read before anything sets it returns null rather than
	/// an empty string.
	/// </summary>
	private string b_id;
	private string title;
	private string des;
	private string content;
	private string addree;
	private string show_icon;
	private string is_china;
	private string is_level;
	private string share_chapter;
	private string share_level;
	private string itunes_id;

	public string B_id
	{
		get { return b_id; }
		set { b_id = value; }
	}
	public string Title
	{
		get { return title; }
		set { title = value; }
	}
	public string Des
	{
		get { return des; }
		set { des = value; }
	}
	public string Content
	{
		get { return content; }
		set { content = value; }
	}
	public string Addree
	{
		get { return addree; }
		set { addree = value; }
	}
	public string Show_icon
	{
		get { return show_icon; }
		set { show_icon = value; }
	}
	public string Is_china
	{
		get { return is_china; }
		set { is_china = value; }
	}
	public string Is_level
	{
		get { return is_level; }
		set { is_level = value; }
	}
	public string Share_chapter
	{
		get { return share_chapter; }
		set { share_chapter = value; }
	}
	public string Share_level
	{
		get { return share_level; }
		set { share_level = value; }
	}
	public string Itunes_id
	{
		get { return itunes_id; }
		set { itunes_id = value; }
	}
}
