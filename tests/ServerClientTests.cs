// PayScripts, the game server's client, in a level: the buy after a purchase success and the
// native side's callbacks, typed as the Android player delivers them (`send PayScripts ...`).
using static HostRun;

public class ServerClientTests
{
	[Fact]
	public void PurchaseSuccessBuysACreditOnlyWithAnApprovedToken()
	{
		string data = NewData(), token = "buy-" + User(data);
		StandInServers.ApprovePurchase(token);
		string o = Run("cp03_022", "wait 6;send PayScripts PurchaseSuccess forged;wait 1;show;"
			+ "send PayScripts PurchaseSuccess " + token + ";wait 1;show", data);
		string[] shows = o.Split("Main Camera");
		Assert.Contains("gonglve_count/digit pos=(5.8, 3.5) sprite=0", shows[1]);
		Assert.Contains("gonglve_count/digit pos=(5.8, 3.5) sprite=1", shows[2]);
		Assert.Equal(1, Count(o, "[Android] call showPaySucAlert"));
	}

	[Fact]
	public void NativeCallbacksLogInUnderTheIdLogForegroundAndBackgroundAndSetTheLocale()
	{
		string data = NewData(), id = "other-" + User(data);
		StandInServers.Credit(id, 3);
		string o = Run("cp03_022", "wait 6;send PayScripts GetID " + id + ";wait 1;show;"
			+ "send PayScripts enterLoveGame x;send PayScripts exitLoveGame x", data);
		Assert.Matches("PayScript.Login.*\"total_count\":3", o);
		Assert.Contains("gonglve_count/digit pos=(5.8, 3.5) sprite=3", o);
		Assert.Contains("behavior_GameAppEnterForeground", o);
		Assert.Contains("behavior_GameAppEnterBackground", o);
		// An Italian phone's locale pt-BR, told before the boot's language detection, picks table 11.
		data = NewData();
		Run("login", "wait 1;press LoginButton;wait 1;send PayScripts notiCurrentLang pt-BR;wait 12", data, "Italian");
		Assert.Contains("sprite=about us_pinglun_Portugal", Run("zhangjie_aboutme", "wait 1;show", data));
	}
}
