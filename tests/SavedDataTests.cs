// Globel's saved-data helpers, called as the scripts call them.
using System;
using System.Text;
using UnityEngine;
using static HostRun;

public class SavedDataTests
{
	[Theory]
	[InlineData(13, 13)]
	[InlineData(30, 30)]
	[InlineData(31, 30)]
	[InlineData(0, 1)]
	public void SavedLevelReadsBackClampedTo1To30(int saved, int read)
	{
		Saved(saved);
		Assert.Equal(read, Globel.fetchLevel());
		// The raw pref under the level key differs from the saved level in every case, so
		// fetchLevel does not just read that key back.
		Assert.NotEqual(saved, PlayerPrefs.GetInt(Globel.device_id + "uselevelchangekey"));
	}

	[Fact]
	public void NoticeDayAdvancesOncePerNewDay()
	{
		Saved(3);
		Assert.False(Globel.saveCurrentGonggaoDay());
		Assert.False(Globel.saveCurrentGonggaoDay());
		Assert.Equal(1, Globel.getCurrentGonggaoDay());
		// Day % 28 + 1 never equals today's day (on the 5th it stores 6; on the 28th it stores 1),
		// so the next save sees a new day.
		PlayerPrefs.SetInt(Globel.device_id + "CurrentDayKeya", DateTime.Now.Day % 28 + 1);
		Assert.True(Globel.saveCurrentGonggaoDay());
		Assert.Equal(1, Globel.getCurrentGonggaoDay());
		PlayerPrefs.SetInt(Globel.device_id + "GOngGaoDayKey", 20);
		// A stored counter of 20 reads back as 14, so the getter does not return the raw pref.
		Assert.Equal(14, Globel.getCurrentGonggaoDay());
	}

	[Fact]
	public void LanguageIsDetectedOnceThenLookedUpByIndex()
	{
		Saved(3);
		Globel.initLanguage();
		Assert.Equal("gonggao_daixu_english", Globel.getLocalizableString("gonggao_daixu"));
		Globel.saveLanguage(6);
		Globel.LanguageIndex = 0;
		Globel.initLanguage();
		Assert.True(Globel.isChineseLanguage());
		Assert.Equal("GL_china_1yuan", Globel.getLocalizableString("GL_1yuan"));
		Assert.Equal("", Globel.getLocalizableString("pingjia_no"));
		// Sets the saved language back to 0 so later tests don't start with table 6.
		Globel.saveLanguage(0);
	}

	/// <summary>
	/// The inputs cover an empty string, a short string, 15 bytes and more than one 16-byte block.
	/// </summary>
	[Theory]
	[InlineData("")]
	[InlineData("walkthrough")]
	[InlineData("exactly fifteen")]
	[InlineData("a text longer than one block of sixteen")]
	public void AesDecryptGivesBackWhatEncryptTook(string text)
	{
		// Sixteen ASCII characters make a 16-byte AES key.
		const string key = "0123456789abcdef";
		Assert.Equal(text, Encoding.UTF8.GetString(Globel.AESDecrypt(Globel.AESEncrypt(text, key), key)));
	}
}
