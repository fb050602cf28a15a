// Stand-in for the publisher's CrossPromotionSDK (CrossPromotionSDKAPI): the one call is logged with the tag [CrossPromotion].
using UnityEngine;

namespace CrossPromotionSDK
{
	public class CrossPromotionSDKAPI
	{
		public static CrossPromotionSDKAPI instance = new CrossPromotionSDKAPI();

		public void ShowAdInEnterGame() { Engine.Log("[CrossPromotion] ShowAdInEnterGame"); }
	}
}
