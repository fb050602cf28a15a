using UnityEngine;
using System.Collections;

/// <summary>
/// Which list of the ad config a promo button (RXAd) opens: app_type 1 startList, 2 overList,
/// 3 moreList.
/// </summary>
public enum RecommandType {
	RecommandTypeGameStart = 1,
	RecommandTypeGameOver = 2,
	RecommandTypeMore = 3
}
