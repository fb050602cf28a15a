// Stand-in for the game's Android activity (the native side behind UnityPlayer.currentActivity): logs each call
// as "[Android] call METHOD args"; "login" answers loginSuc to LoginLogic with the user id in env LOGIN_USER_ID
// (default "player1") on the next frame; "pay" answers unpaid (PurchaseFail to PayScripts) on the next frame.
using System;
using System.Linq;
using UnityEngine;

namespace StandIns.Android
{
	internal static class Activity
	{
		internal static void Call(string method, object[] args)
		{
			string shown = string.Join("", args.Select(a => " " + (a is bool b ? (b ? "true" : "false") : a)));
			Engine.Log("[Android] call " + method + shown);
			if (method == "login")
			{
				string userId = Environment.GetEnvironmentVariable("LOGIN_USER_ID");
				if (string.IsNullOrEmpty(userId)) userId = "player1";
				Engine.NextFrame(() => Engine.Send("LoginLogic", "loginSuc", userId));
			}
			else if (method == "pay")
				Engine.NextFrame(() => Engine.Send("PayScripts", "PurchaseFail", "unpaid"));
		}
	}
}
