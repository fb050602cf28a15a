using UnityEngine;

/// <summary>
/// One entry of the "adset" array from the remote config; every field is copied as the raw string
/// text.
/// </summary>
public class Adset{

public string t_id;//id

public string screen_show_admob;//开启半屏
public string banner_show_admob; //开启横幅
public string screen_admob_ad; //admob半屏id
public string banner_admob_ad; //admob横幅id
public string banner_show_top; //横幅位置上限1或下限0
public string screen_ad_inter;//半屏概率
public string game_ad_duration;//游戏过程中热点条间隔
public string itunes_id;        //iTunes id
public string app_name;

public string recommand_app_version;//允许的游戏评分弹窗的最小版本号

/// <summary>
/// Stored as text, so users must parse it before comparing it with 3, 4 or 5.
/// </summary>
public string more_ui_type; //arrange推荐游戏icon排列3或4或5

/// <summary>
/// Read as dash-separated integers, such as "3-7-12", into RXMoreJson.locklevelList.
/// </summary>
public string locklevels; //关卡数
public string totalLevel; //解锁的关卡数

public string share_can_unlock_level; //分享是否能解锁关卡型应用1或0

public string is_landscape; //横屏1或竖屏0
public string data_version;//json版本号
public string self_ad_inter;//概率
}
