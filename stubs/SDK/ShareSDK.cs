// Stand-in for the ShareSDK Unity plugin (cn.sharesdk.unity3d: ShareSDK, ShareContent, PlatformType, ContentType):
// a share is logged as `[ShareSDK] share PLATFORM title=.. text=.. image=.. url=..` plus the other fields set;
// no share app is installed here, so IsClientValid is false.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
	public enum PlatformType { SinaWeibo, WeChatMoments, Facebook, Twitter }

	public static class ContentType
	{
		public const int Auto = 0;
		public const int Image = 1;
		public const int Music = 2;
	}

	public class ShareContent
	{
		readonly Dictionary<string, string> fields = new Dictionary<string, string>();

		public void SetTitle(string v) { fields["title"] = v; }
		public void SetText(string v) { fields["text"] = v; }
		public void SetImagePath(string v) { fields["image"] = v; }
		public void SetUrl(string v) { fields["url"] = v; }
		public void SetDesc(string v) { fields["desc"] = v; }
		public void SetTitleUrl(string v) { fields["titleUrl"] = v; }
		public void SetImageUrl(string v) { fields["imageUrl"] = v; }
		public void SetThumbImageUrl(string v) { fields["thumbImageUrl"] = v; }
		public void SetMusicUrl(string v) { fields["musicUrl"] = v; }
		public void SetUrlDescription(string v) { fields["urlDescription"] = v; }
		public void SetShareType(int v) { fields["type"] = v.ToString(); }

		// title, text, image and url always; the rest when set, in a fixed order.
		internal string Describe()
		{
			string[] keys = { "title", "text", "image", "url", "desc", "titleUrl", "imageUrl", "thumbImageUrl", "musicUrl", "urlDescription", "type" };
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < keys.Length; i++)
			{
				string v;
				if (fields.TryGetValue(keys[i], out v) || i < 4)
					s.Append(" " + keys[i] + "=" + v);
			}
			return s.ToString();
		}
	}

	public class ShareSDK : MonoBehaviour
	{
		int requests;

		// Returns the request number of this share.
		public int ShareContent(PlatformType platform, ShareContent content)
		{
			Engine.Log("[ShareSDK] share " + platform + content.Describe());
			return ++requests;
		}

		public bool IsClientValid(PlatformType platform)
		{
			Engine.Log("[ShareSDK] IsClientValid " + platform + " false");
			return false;
		}
	}
}
