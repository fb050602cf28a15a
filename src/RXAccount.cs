/*
 * Starts Umeng and TalkingData analytics and ends the TalkingData session.
 */
using System;
using UnityEngine;

public class RXAccount
{
    /// <summary>
    /// Cleared after the first StartCount, so later calls do nothing.
    /// </summary>
    static Boolean isready = true;
    public static void StartCount(String UMengString, String TalkingDataString, String CHANNEL_ID)
    {

        if (isready)
        {
            Umeng.Analytics.StartWithAppKeyAndChannelId(UMengString, CHANNEL_ID);
            Umeng.Analytics.SetLogEnabled(false);
            TalkingDataGA.OnStart(TalkingDataString, CHANNEL_ID);
            // The TalkingData account is keyed by the device id and marked anonymous.
            TDGAAccount account = TDGAAccount.SetAccount(TalkingDataGA.GetDeviceId());
            account.SetAccountType(AccountType.ANONYMOUS);
            isready = false;
        }
    }
    public static void EndCount()
    {
        TalkingDataGA.OnEnd();
    }
}
