// Stand-in for the TalkingData game analytics plugin (TalkingDataGA, TDGAAccount, AccountType): each call is
// logged with the tag [TalkingData]; there is no TalkingData device id here, so GetDeviceId gives "".
using UnityEngine;

public enum AccountType { ANONYMOUS }

public static class TalkingDataGA
{
	public static void OnStart(string appId, string channelId) { Engine.Log("[TalkingData] OnStart " + appId + " " + channelId); }
	public static string GetDeviceId() { return ""; }
	public static void OnEnd() { Engine.Log("[TalkingData] OnEnd"); }
}

public class TDGAAccount
{
	string id;

	public static TDGAAccount SetAccount(string accountId)
	{
		Engine.Log("[TalkingData] SetAccount " + accountId);
		return new TDGAAccount { id = accountId };
	}

	public void SetAccountType(AccountType type) { Engine.Log("[TalkingData] SetAccountType " + id + " " + type); }
}
