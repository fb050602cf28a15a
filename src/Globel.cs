/*
 * Holds process-wide game settings and helpers as static members of one class. Per-user values
 * live in PlayerPrefs under keys that start with device_id: an announcement-day counter, a saved
 * level kept in a transformed form, and the chosen language index. That index selects a table
 * mapping UI keys to per-language value strings. The class also wraps Rijndael encryption with a
 * zero-fill-and-trailer framing that AESDecrypt reverses. Three log methods join fixed-order
 * fields with '|' and pass them to an SDK's LogEvent. initLanguage must run before
 * getLocalizableString, because LanguageIndex stays 0 (English) until it is loaded or detected.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

using LitJson;
/// <summary>
/// Every member is static and no instance is created here, so any field written by one script is
/// seen at once by all others that read it.
/// </summary>
public class Globel
{

    public static int device_type = 1;
    public static int now = 0;

    public static string device;
    public static float showADtime;
    public static bool openMusic = true;
    public static bool request = false;
    public static string RestartLevelKey = "RestartLevelKey";

    /// <summary>
    /// Acts as the per-user namespace, because getUserId returns it and every PlayerPrefs key in
    /// this class starts with it. loginLog and loginOutLog copy it into their imei, uuid and
    /// wifimac fields, and logAction copies it into imei and uuid. Changing it at runtime makes
    /// later reads look under different keys, so the saved level, language and announcement day
    /// appear reset for the new value.
    /// </summary>
    public static string device_id = "teestunity1";
    public static int total_count = 0;
    public static int reward_count = 25;
    public static int adShowDuration = 150;
    public static int ad_show_count = 0;
    public static bool isTestMode = false;

            
    public static List<int> locklevels = new List<int>();
    public static bool changegonglueui = false;
    public static int lockint = 0;
    /// <summary>
    /// Serves as the IV in both AESEncrypt overloads and in AESDecrypt. Decryption only recovers
    /// data encrypted with the same IV and key string, so all three methods must keep sharing this
    /// one array.
    /// </summary>
    private static byte[] _key1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    /// <summary>
    /// Suffix of the stored language key, whose full name is getUserId() + languageKey.
    /// saveLanguage writes it and initLanguage reads it, so renaming the string loses every stored
    /// language choice.
    /// </summary>
    public static string languageKey = "langeuagaeKey";
    /// <summary>
    /// Selects the table in getLocalizableTable and is compared against 6 by isChineseLanguage. It
    /// is 0, the English table, until initLanguage loads or detects a value; saveLanguage updates
    /// it together with its stored copy.
    /// </summary>
    public static int LanguageIndex = 0;
    /// <summary>
    /// Sent as the game_id entry of the dictionary built by each of loginLog, loginOutLog and
    /// logAction.
    /// </summary>
    public static string gameid = "195";
    public static string iosopid = "2329";
    /// <summary>
    /// Returned by getOpId, so it becomes the opid field, the fourth in each log message, on
    /// whatever platform the game runs.
    /// </summary>
    public static string googleplayopid = "2329";
    /// <summary>
    /// Copied into the opgameid field, the fifth position of each log message.
    /// </summary>
    public static string opgame_id = "1344";
    public static string server_id = "1345310001";
    public static string app_url = "http://studio.example/LoveLove/index.php";
    /// <summary>
    /// Written by initLanguage from hasNetwork and not refreshed anywhere else in this class, so it
    /// reflects reachability at the moment initLanguage ran.
    /// </summary>
    public static bool canUseNetwork = true;
    /// <summary>
    /// Gates the SDK call in all three log methods: when false they still build the message and
    /// dictionary but send nothing.
    /// </summary>
    public static bool isSingleSdkVisible = true;

    public static  bool isHiddenAds = true;
    public static float colorChangeSpeed = 0.05f;
    /// <summary>
    /// Every per-user PlayerPrefs key below is this value plus a fixed suffix. Example: with
    /// device_id "teestunity1", the language key is "teestunity1langeuagaeKey" and the level key is
    /// "teestunity1uselevelchangekey".
    /// </summary>
    public static string getUserId()
    {
        return device_id;
    }

    /// <summary>
    /// Answers googleplayopid with no platform check, and feeds the opid field of all three log
    /// messages.
    /// </summary>
    public static string getOpId()
    {
        return googleplayopid;
    }
    public static string getUmengId()
    {
        return "YOUR_UMENG_APP_KEY";
    }
    public static string getTalkingDataId()
    {
        return "YOUR_TALKINGDATA_APP_ID";
    }
    /// <summary>
    /// Returns a fixed string; no runtime platform check is made.
    /// </summary>
    public static string getChannel()
    {
        return "android";
    }

    /// <summary>
    /// Reads the counter that saveCurrentGonggaoDay advances and clamps it for display. Above 14
    /// becomes 14, 0 becomes 1, and anything else, negatives included, is returned as stored; a
    /// missing key yields the default 1. Example: stored 20 gives 14. Stored 0, which is what the
    /// very first new-day call leaves, also gives 1, exactly like stored 1, so the first two
    /// announcement days map to the same index.
    /// </summary>
    public static int getCurrentGonggaoDay()
    {
        int dayIndex = PlayerPrefs.GetInt(getUserId() + "GOngGaoDayKey", 1);
        if(dayIndex >14)
        {
            return 14;
        }
        else if (dayIndex == 0)
        {
            return 1;
        }
        return dayIndex;
    }

    //if return true need show gonggao else return false
    public static bool saveCurrentGonggaoDay()
    {
        // Advances the per-user announcement counter at most once per distinct day. It keeps two
        // entries: the day of the month of the last run (CurrentDayKeya) and the counter
        // (GOngGaoDayKey), both defaulting to 0 when absent. It returns true only when the day
        // differs from a previously recorded one. The very first call records today, leaves the
        // counter unchanged and returns false.
        int dayIndex = PlayerPrefs.GetInt(getUserId() + "CurrentDayKeya",0);
        int gonggaoday =  PlayerPrefs.GetInt(getUserId() + "GOngGaoDayKey", 0);
        // Only DateTime.Now.Day, a value from 1 to 31, is compared, not month or year. So a run on
        // the same day number of a later month is treated as the same day and changes nothing.
        if (DateTime.Now.Day != dayIndex)
        {
            // A stored 0 means no day has been recorded yet, so the first run is not counted.
            // Trace: a first run on the 7th stores 7 with counter 0 and returns false. A run on
            // the 8th sees 7 != 8, raises the counter to 1, stores 8 and returns true. A second
            // run on the 8th finds the days equal and returns false without writing anything.
            if (dayIndex != 0)
            {
                gonggaoday++;
            }
            
            PlayerPrefs.SetInt(getUserId() + "CurrentDayKeya", DateTime.Now.Day);
            PlayerPrefs.SetInt(getUserId() + "GOngGaoDayKey", gonggaoday);
            // Save flushes both entries to disk now rather than waiting for application quit, so
            // the new day stays recorded even if the process is killed afterwards.
            PlayerPrefs.Save();
            if (dayIndex == 0)
            {
                return false;
            }
            else
            {
               return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Raises the counter by one on every call and always returns true. It neither reads nor writes
    /// the stored day of month, so a later saveCurrentGonggaoDay still compares against the last
    /// real day. Each call moves getCurrentGonggaoDay one step further, up to its clamp of 14.
    /// </summary>
    public static bool saveCurrentGonggaoDayTest()
    {
        int gonggaoday = PlayerPrefs.GetInt(getUserId() + "GOngGaoDayKey", 0);

        gonggaoday++;
        
        PlayerPrefs.SetInt(getUserId() + "GOngGaoDayKey", gonggaoday);
        PlayerPrefs.Save();
        return true;
    }

    /// <summary>
    /// Returns device_id unchanged. loginLog and loginOutLog send it as their last field,
    /// otherinfo.
    /// </summary>
    public static string getDeviceJsonString()
    {
        return device_id;
    }

    /// <summary>
    /// Encrypts the UTF-8 bytes of plainText with Rijndael in its default CBC mode with 128-bit
    /// blocks. The key is the UTF-8 bytes of strKey and the IV is _key1. Before encryption the data
    /// is framed: zero bytes are appended so that the data plus one trailer byte fill whole 16-byte
    /// blocks, and the trailer records how many zeros were added. The cipher then adds PKCS7
    /// padding on top. AESDecrypt removes both layers in reverse.
    /// </summary>
    public static byte[] AESEncrypt(string plainText, string strKey)
    {
        SymmetricAlgorithm aesLocal = Rijndael.Create();
        aesLocal.Padding = PaddingMode.PKCS7;
        byte[] readData = Encoding.UTF8.GetBytes(plainText);
        // Worked example: a 5-byte text gives nLen = 6 and nFillLen = 10, so input is 16 bytes: 5
        // data bytes, 10 zeros, then the byte 10. A 15-byte text gives nLen = 0 and no fill, and
        // the trailer 0 lands at index 15. A 16-byte text gives nLen = 1 and nFillLen = 15, for 32
        // bytes in all.
        int nLen = (readData.Length + 1) % 16;
        int nFillLen = 0;
        if (nLen != 0)
        {
            nFillLen = 16 - nLen;
        }
        // nFinalLen is always a positive multiple of 16. Even an empty text yields one block: nLen
        // = 1, nFillLen = 15, a 16-byte input ending in 15.
        int nFinalLen = readData.Length + 1 + nFillLen;
        byte[] input = new byte[nFinalLen];
        // A new C# byte array starts zeroed, so the fill bytes need no explicit write; only the
        // data at the front and the trailer at the end are set.
        Buffer.BlockCopy(readData, 0, input, 0, readData.Length);
        // nFillLen is always between 0 and 15, so Convert.ToByte cannot overflow. This byte tells
        // AESDecrypt how many zeros to drop.
        input[input.Length - 1] = Convert.ToByte(nFillLen);
        // The Rijndael key setter accepts only 16, 24 or 32 bytes and throws a
        // CryptographicException for other lengths. So strKey must encode to one of those lengths
        // in UTF-8, where non-ASCII characters take two or more bytes each.
        aesLocal.Key = Encoding.UTF8.GetBytes(strKey);
        aesLocal.IV = _key1;

        MemoryStream ms = new MemoryStream();
        // Because input is already a whole number of blocks, PKCS7 appends one full extra 16-byte
        // block. The ciphertext is therefore always nFinalLen + 16 bytes; the 5-byte example
        // yields 32.
        CryptoStream encStream = new CryptoStream(ms, aesLocal.CreateEncryptor(), CryptoStreamMode.Write);
        encStream.Write(input, 0, input.Length);
        // FlushFinalBlock writes the last block and its padding into ms. Without it, ToArray would
        // return a ciphertext missing the final block.
        encStream.FlushFinalBlock();
        byte[] endata = ms.ToArray();
        encStream.Close();
        ms.Close();
        return endata;

    }

    /// <summary>
    /// Applies the same framing, key, IV and padding as the string overload to raw bytes, so output
    /// from either overload decrypts with AESDecrypt. The caller's array is only read; BlockCopy
    /// copies it into the new framed buffer.
    /// </summary>
    public static byte[] AESEncrypt(byte[] inputByteArray, string strKey)
    {
        SymmetricAlgorithm aesLocal = Rijndael.Create();
        aesLocal.Padding = PaddingMode.PKCS7;
        // Worked example: 20 input bytes give nLen = 21 % 16 = 5, nFillLen = 11 and nFinalLen =
        // 32. After PKCS7 adds its block, the ciphertext is 48 bytes.
        int nLen = (inputByteArray.Length + 1) % 16;
        int nFillLen = 0;
        if (nLen != 0)
        {
            nFillLen = 16 - nLen;
        }
        int nFinalLen = inputByteArray.Length + 1 + nFillLen;
        byte[] input = new byte[nFinalLen];
        Buffer.BlockCopy(inputByteArray, 0, input, 0, inputByteArray.Length);
        input[input.Length - 1] = Convert.ToByte(nFillLen);
        aesLocal.Key = Encoding.UTF8.GetBytes(strKey);
        aesLocal.IV = _key1;
        MemoryStream ms = new MemoryStream();
        CryptoStream encStream = new CryptoStream(ms, aesLocal.CreateEncryptor(), CryptoStreamMode.Write);
        encStream.Write(input, 0, input.Length);
        encStream.FlushFinalBlock();
        byte[] endata = ms.ToArray();
        encStream.Close();
        ms.Close();
        return endata;

    }

    /// <summary>
    /// Reverses AESEncrypt. It decrypts with the same key string and the _key1 IV and lets the
    /// stream strip the PKCS7 layer. It then reads the last plaintext byte as the count of zero
    /// fill bytes and drops them together with that trailer byte. The key has the same 16, 24 or 32
    /// byte rule as in encryption. A wrong key usually surfaces as a CryptographicException about
    /// padding while reading, or as a wrong trailer byte.
    /// </summary>
    public static byte[] AESDecrypt(byte[] cipherText, string strKey)
    {
        SymmetricAlgorithm rDel = Rijndael.Create();
        rDel.Key = Encoding.UTF8.GetBytes(strKey);
        rDel.IV = _key1;
        rDel.Padding = PaddingMode.PKCS7;
        // Removing PKCS7 padding makes the plaintext shorter than the ciphertext, so a buffer of
        // cipherText.Length bytes is always big enough to hold it; nLen counts the framed bytes read.
        byte[] bytes1 = new byte[cipherText.Length];
        MemoryStream ms = new MemoryStream(cipherText);
        CryptoStream encStream = new CryptoStream(ms, rDel.CreateDecryptor(), CryptoStreamMode.Read);
        // With throwOnEndOfStream false, ReadAtLeast keeps reading until the buffer is full or the
        // stream ends, and returns the count actually read instead of throwing at the end.
        int nLen = encStream.ReadAtLeast(bytes1, bytes1.Length, false);
        // Trace for the 32-byte ciphertext of a 5-byte text: nLen = 16 and the last byte is 10, so
        // bytes2 gets 16 - 1 - 10 = 5 bytes. If nothing is read, nLen is 0 and bytes1[-1] throws.
        // A trailer larger than nLen - 1 makes the array size negative, and the allocation throws
        // OverflowException.
        int nFillLen = Convert.ToInt32(bytes1[nLen - 1]);
        byte[] bytes2 = new byte[nLen - 1 - nFillLen];
        // Copies only the data bytes from the front; the zero fill and the trailer are left behind
        // in bytes1.
        Buffer.BlockCopy(bytes1, 0, bytes2, 0, bytes2.Length);
        encStream.Close();
        ms.Close();

        return bytes2;
    }

    /// <summary>
    /// Returns the loopback address as a fixed string. loginLog and loginOutLog send it in their
    /// ipadress field.
    /// </summary>
    public static string getIpAddress()
    {
        return "127.0.0.1";
    }
    /// <summary>
    /// Only NetworkReachability.NotReachable counts as offline; reachability through carrier data
    /// or a local network both return true.
    /// </summary>
    public static bool hasNetwork()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable){
            return false;
        }
        return true;
    }

    /// <summary>
    /// Builds a RoleLogin event and hands it to the SDK. The message is 27 fields joined by '|'
    /// with no field names, so meaning rests on position alone. Most fields are constant strings.
    /// The two time fields carry the local time as yyyy-MM-dd HH:mm:ss, and the ip, imei, uuid,
    /// wifimac and otherinfo fields come from getIpAddress and device_id. Errors while logging or
    /// sending are caught and written to the Unity log only.
    /// </summary>
    public static void loginLog()
    {
        Debug.Log("Globel.loginLog...");
        string ipaddress = getIpAddress();
        DateTime current = DateTime.Now;
        string format = "yyyy-MM-dd HH:mm:ss";
        // Formatted once, so chatime and chartime carry the identical string even if the clock
        // ticks between assignments.
        string now_datetime = current.ToString(format);
        string action = "RoleLogin";
        string actionid = "login_001";
        string actionversion = "1.1";
        string opid = getOpId();
        string opgameid = opgame_id;
        // Each log method sets its own server id: this one is a fixed number, loginOutLog sends
        // "0", and logAction sends a different fixed string.
        string serverid = "2066310028";
        string chatime = now_datetime;
        string ipadress =  ipaddress;
        string imei =  device_id;
        string uuid =  device_id;
        string wifimac =  device_id;
        string isexist = "1";
        string serialnum = "0";
        string viplevel = "0";
        string ostype = "0";
        string userlevel = "0";
        string registerid = "0";
        string chartime = now_datetime;
        string firstpaytime = "0";
        string chapterid = "0";
        string storyid = "0";
        string questionid = "0";
        string networktype = "0";
        string issuccess = "0";
        string failid = "0";
        string cdkey = "app";
        string otherinfo = getDeviceJsonString();
        // The order of the Add calls defines the field positions. Inserting or moving one field
        // shifts every later field, and the list here ends with issuccess, failid, cdkey and
        // otherinfo.
        List<string> _dataList = new List<string>();
        _dataList.Add(action);
        _dataList.Add(actionid);
        _dataList.Add(actionversion);
        _dataList.Add(opid);
        _dataList.Add(opgameid);
        _dataList.Add(serverid);
        _dataList.Add(chatime);
        _dataList.Add(ipadress);
        _dataList.Add(imei);
        _dataList.Add(uuid);
        _dataList.Add(wifimac);
        _dataList.Add(isexist);
        _dataList.Add(serialnum);
        _dataList.Add(viplevel);
        _dataList.Add(ostype);
        _dataList.Add(userlevel);
        _dataList.Add(registerid);
        _dataList.Add(chartime);
        _dataList.Add(firstpaytime);
        _dataList.Add(chapterid);
        _dataList.Add(storyid);
        _dataList.Add(questionid);
        _dataList.Add(networktype);
        _dataList.Add(issuccess);
        _dataList.Add(failid);
        _dataList.Add(cdkey);
        _dataList.Add(otherinfo);

        string message = string.Empty;
        // A '|' goes before each field except while message is still empty. That relies on the
        // first field, action, being non-empty: an empty leading field would be dropped without a
        // separator and shift the positions. The result starts
        // "RoleLogin|login_001|1.1|2329|1344|2066310028|" followed by the timestamp.
        for (int i = 0; i < _dataList.Count; i++)
        {
            string s = _dataList[i];
            
            
            if (message.Length > 0)
            {
                message += "|";
            }
            message += s;
        }

        // Holds three entries: action repeats the first field, msg is the joined string, and
        // game_id comes from gameid. Dictionary.Add throws on a duplicate key, so any new entry
        // needs a distinct name.
        Dictionary<string, string> loginLogdic = new Dictionary<string, string>();
        loginLogdic.Add("action", action);
        loginLogdic.Add("msg", message);
        loginLogdic.Add("game_id", gameid);
        try
        {

            // When the gate is false nothing is sent, and only the opening Debug.Log line appears.
            if (isSingleSdkVisible)
            {
                // JsonMapper.ToJson only renders the dictionary for this log line; the SDK
                // receives the dictionary object itself.
                Debug.Log("Globel.loginLog.eventString:" + JsonMapper.ToJson(loginLogdic));
                // getInstance is called once for this null check and again for the LogEvent call
                // below.
                if (SingleSDKForUnity.SingleSDKOpenApi.getInstance() == null)
                {
                    Debug.Log("Globel.loginLog.error.SingleSDKOpenApi.getInstance() == null");
                }
                else
                {
                    Debug.Log("Globel.loginLog.error.SingleSDKOpenApi.getInstance() != null");
                    SingleSDKForUnity.SingleSDKOpenApi.getInstance().LogEvent(loginLogdic);
                }
                
            }

        }
        catch (Exception e)
        {
            // Catches any exception from JSON rendering, getInstance or LogEvent and keeps only
            // its message in the Unity log, so a logging failure does not reach the caller.
            Debug.Log("Globel.loginLog.error :" + e.Message);
        }
    }
    /// <summary>
    /// Builds a RoleLogout event the same way as loginLog, but with 30 fields. These include
    /// offlinetime, which is the same timestamp, and onlinetime taken from Time.time. There is no
    /// try/catch or null check here, so an exception from getInstance or LogEvent propagates to the
    /// caller.
    /// </summary>
    public static void loginOutLog()
    {
        string ipaddress = getIpAddress();
        DateTime current = DateTime.Now;
        string format = "yyyy-MM-dd HH:mm:ss";
        string now_datetime = current.ToString(format);
        string action = "RoleLogout";
        string actionid = "RoleLogout_001";
        string actionversion = "1.1";
        string opid = getOpId();
        string opgameid = opgame_id;
        string serverid = "0";
        string chatime = now_datetime;
        string offlinetime = now_datetime;
        // Time.time is seconds since the game started, as a float. ToString uses the current
        // culture, so the decimal separator can be '.' or ',' depending on the device.
        string onlinetime =  Time.time.ToString();
        string ipadress = ipaddress;
        string imei = device_id;
        string uuid = device_id;
        string wifimac = device_id;
        string isexist = "1";
        string serialnum = "0";
        string viplevel = "0";
        string ostype = "0";
        string userlevel = "0";
        string registerid = "0";
        string chartime = now_datetime;
        string firstpaytime = "0";
        string failid = "1";
        string chapterid = "0";
        string storyid = "0";
        string questionid = "0";
        string networktype = "0";
        string curval = "0";
        string tabletype = "0";
        string cdkey = "app";
        string otherinfo =getDeviceJsonString();
        // Here failid comes right after storyid and before questionid, and curval and tabletype
        // follow networktype. Each action's list defines its own layout, so positions cannot be
        // assumed to match loginLog's.
        List<string> _dataList = new List<string>();
        _dataList.Add(action);
        _dataList.Add(actionid);
        _dataList.Add(actionversion);
        _dataList.Add(opid);
        _dataList.Add(opgameid);
        _dataList.Add(serverid);
        _dataList.Add(chatime);
        _dataList.Add(offlinetime);
        _dataList.Add(onlinetime);
        _dataList.Add(ipadress);
        _dataList.Add(imei);
        _dataList.Add(uuid);
        _dataList.Add(wifimac);
        _dataList.Add(isexist);
        _dataList.Add(serialnum);
        _dataList.Add(viplevel);
        _dataList.Add(ostype);
        _dataList.Add(userlevel);
        _dataList.Add(registerid);
        _dataList.Add(chartime);
        _dataList.Add(firstpaytime);
        _dataList.Add(chapterid);
        _dataList.Add(storyid);
        _dataList.Add(failid);
        _dataList.Add(questionid);
        _dataList.Add(networktype);
        _dataList.Add(curval);
        _dataList.Add(tabletype);
        _dataList.Add(cdkey);
        _dataList.Add(otherinfo);

        // Same join rule as loginLog: 30 non-empty fields give 29 separators.
        string message = string.Empty;
        for (int i = 0; i < _dataList.Count; i++)
        {
            string s = _dataList[i];


            if (message.Length > 0)
            {
                message += "|";
            }
            message += s;
        }

        Dictionary<string, string> loginLogdic = new Dictionary<string, string>();
        loginLogdic.Add("action", action);
        loginLogdic.Add("msg", message);
        loginLogdic.Add("game_id", gameid);
        if (isSingleSdkVisible)
        {
            // Called directly when enabled. If getInstance returns null, the call throws
            // NullReferenceException to the caller.
            SingleSDKForUnity.SingleSDKOpenApi.getInstance().LogEvent(loginLogdic);
        }
        
    }
    /// <summary>
    /// Records a behavior event named by key. The key goes into actionid as "behavior_" + key and
    /// into three derived ids. Example: key "level1" gives actionid "behavior_level1", behaviorkind
    /// "level1kind", behaviorbigid "level1b_id" and behaviorid "level1id". A null key concatenates
    /// as an empty string, giving "behavior_", "kind", "b_id" and "id". Like loginLog, the send is
    /// wrapped so failures are only logged.
    /// </summary>
    public static void logAction(string key)
    {
        string ipaddress = getIpAddress();
        DateTime current = DateTime.Now;
        string format = "yyyy-MM-dd HH:mm:ss";
        string now_datetime = current.ToString(format);
        string action = "BhBehavior";
        string actionid = "behavior_"+key;
        string actionversion = "1.1";
        string opid = getOpId();
        string opgameid = opgame_id;
        string serverid = "20161123android";
        string chatime = now_datetime;
        string imei = device_id;
        string uuid = device_id;
        string isexist = "1";
        string username = "testname";
        string userlevel = "0";
        string viplevel = "0";
        string registerday = "0";
        // Unlike the other two methods, this sends the current timestamp in firstpaytime instead
        // of "0".
        string firstpaytime = now_datetime;
        string coreid = "0";
        string behaviorkind = key + "kind";
        string behaviorbigid = key + "b_id";
        string behaviorid = key + "id";
        string itemid = "0";
        string clientval = "3";
        string currentmoney = "0";
        string cdkey = "app";
        string otherinfo = getDeviceJsonString();
        // The message holds 21 fields in this Add order, ending with itemid and clientval.
        List<string> _dataList = new List<string>();
        _dataList.Add(action);
        _dataList.Add(actionid);
        _dataList.Add(actionversion);
        _dataList.Add(opid);
        _dataList.Add(opgameid);
        _dataList.Add(serverid);
        _dataList.Add(chatime);
        _dataList.Add(imei);
        _dataList.Add(uuid);
        _dataList.Add(isexist);
        _dataList.Add(username);
        _dataList.Add(userlevel);
        _dataList.Add(viplevel);
        _dataList.Add(registerday);
        _dataList.Add(firstpaytime);
        _dataList.Add(coreid);
        _dataList.Add(behaviorkind);
        _dataList.Add(behaviorbigid);
        _dataList.Add(behaviorid);
        _dataList.Add(itemid);
        _dataList.Add(clientval);

        // Same join as the other log methods; action is the non-empty first field, so 21 fields
        // give 20 separators.
        string message = string.Empty;
        for (int i = 0; i < _dataList.Count; i++)
        {
            string s = _dataList[i];


            if (message.Length > 0)
            {
                message += "|";
            }
            message += s;
        }

        Dictionary<string, string> loginLogdic = new Dictionary<string, string>();
        loginLogdic.Add("action", action);
        loginLogdic.Add("msg", message);
        loginLogdic.Add("game_id", gameid);
        try
        {
            // The same gate as in loginLog. The rendered JSON goes to the Unity log before the
            // send, and the catch below reports any failure.
            if (isSingleSdkVisible)
            {
                Debug.Log("Unity Call Android logEvent interface -> eventString:" + JsonMapper.ToJson(loginLogdic));
                SingleSDKForUnity.SingleSDKOpenApi.getInstance().LogEvent(loginLogdic);
            }
           

        }
        catch (Exception e)
        {
            Debug.Log("Unity Call.globel.error :" + e.Message);
        }
    }


    /// <summary>
    /// Refreshes canUseNetwork and sets LanguageIndex. A stored per-user choice wins; otherwise the
    /// device language is mapped by getLanguageIndex and stored through saveLanguage. Detection
    /// therefore happens only on the first run for a given device_id, and later changes to the
    /// device language are ignored once a value is stored.
    /// </summary>
    public static void initLanguage()
    {
        canUseNetwork =  Globel.hasNetwork();
        if (PlayerPrefs.HasKey(getUserId() + languageKey))
        {
            // A stored value outside 0..13 is kept as is, and getLocalizableTable then serves the
            // English strings from its final else branch.
            LanguageIndex = PlayerPrefs.GetInt(getUserId() + languageKey,-1);
        }
        else
        {

            
            // getLanguageIndex can read PayScripts.instance, so that object must already exist
            // when a first run reaches this line.
            int languageindex = getLanguageIndex();
            saveLanguage(languageindex);
        }
    }

    /// <summary>
    /// Stores level transformed rather than as the plain number: add 881, shift left 4, then XOR
    /// with 901. Worked example: level 3 gives 884, then 14144, then 13509, which is the value
    /// PlayerPrefs holds. fetchLevel applies the inverse steps in reverse order, and the round trip
    /// is exact while (level + 881) &lt;&lt; 4 stays within int range.
    /// </summary>
    public static void saveLevel(int level)
    {

        int useChangeLevel = level;
        useChangeLevel += 881;
        useChangeLevel = useChangeLevel << 4;
        useChangeLevel = useChangeLevel ^ 901;

        PlayerPrefs.SetInt(getUserId() + "uselevelchangekey", useChangeLevel);
        // Flushes immediately so a level reached just before the app is killed is not lost.
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Undoes saveLevel in reverse order: XOR 901, shift right 4, subtract 881, then clamp to
    /// 1..30. 13509 ^ 901 = 14144, &gt;&gt; 4 = 884, - 881 = 3. With no stored key, GetInt returns
    /// 0: 0 ^ 901 = 901, &gt;&gt; 4 = 56, - 881 = -825, which is clamped to 1. So a new user starts
    /// at level 1.
    /// </summary>
    public static int fetchLevel()
    {
        int useChangeLevel = PlayerPrefs.GetInt(getUserId() + "uselevelchangekey");
        int useChangeLevel2 = useChangeLevel ^ 901;
        useChangeLevel2 = useChangeLevel2 >> 4;
        useChangeLevel2 -= 881;
        // Any level saved at or below 0 reads back as 1, and any above 30 as 30. The clamp also
        // bounds values that reached the key without going through saveLevel.
        if (useChangeLevel2 <= 0)
        {
            useChangeLevel2 = 1;
        }
        if (useChangeLevel2 > 30)
        {
            useChangeLevel2 = 30;
        }
        return useChangeLevel2;
    }
    /// <summary>
    /// Updates the in-memory LanguageIndex and the stored copy together, so later
    /// getLocalizableString calls and the next initLanguage agree. Any int is accepted; values
    /// outside 0..13 select the English fallback table.
    /// </summary>
    public static void saveLanguage(int index)
    {
        LanguageIndex = index;
        PlayerPrefs.SetInt(getUserId()+languageKey, index);
        PlayerPrefs.Save();

    }

    /// <summary>
    /// Refines Unity's language report on iPhone only. When the system reports generic Chinese, the
    /// locale string from PayScripts.instance.language picks Simplified for a "zh-Hans" prefix and
    /// Traditional for anything else. On other platforms, or for any other language,
    /// Application.systemLanguage is returned unchanged.
    /// </summary>
    public static SystemLanguage GetSystemLanguage()
    {
        SystemLanguage systemLanguage = Application.systemLanguage;
        
        if (Application.platform == RuntimePlatform.IPhonePlayer && systemLanguage == SystemLanguage.Chinese)
        {
            string language = PayScripts.instance.language;
            //type字符串使用Language可获取用户手机语言类型
            //在截取字符串,分别适配简体繁体，页面上显示简体繁体
            if (language.StartsWith("zh-Hans"))
            {
                return SystemLanguage.ChineseSimplified;
            }
            else
            {
                return SystemLanguage.ChineseTraditional;
            }
        }
        
        return systemLanguage;
    }
    /// <summary>
    /// Maps the device language to a table index. The mapping is English 0, French 1, German 2,
    /// Spanish 4, Russian 5, Simplified Chinese 6, Traditional Chinese 7, Japanese 8, Korean 9,
    /// Portuguese 10, a "pt-BR" locale 11, Arabic 12 and Italian 13. Any other language returns 0.
    /// The Chinese scripts come from GetSystemLanguage, so an iPhone's generic Chinese counts too.
    /// </summary>
    public static int getLanguageIndex()
    {

        // The checks run top to bottom and the first match wins. Only the two Chinese checks go
        // through GetSystemLanguage; the rest read Application.systemLanguage directly.
        if (Application.systemLanguage == SystemLanguage.English)
        {
            return 0;
        }
        else if(Application.systemLanguage == SystemLanguage.French){
            return 1;
        }
        else if (Application.systemLanguage == SystemLanguage.German)
        {
            return 2;
        }  
        else if(Application.systemLanguage == SystemLanguage.Spanish){
            return 4;
        }
        else if (Application.systemLanguage == SystemLanguage.Russian)
        {
            return 5;
        }
        else if (GetSystemLanguage() == SystemLanguage.ChineseSimplified)
        {
            return 6;
        }
        else if (GetSystemLanguage() == SystemLanguage.ChineseTraditional)
        {
            return 7;
        }
        else if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            return 8;
        }
        else if (Application.systemLanguage == SystemLanguage.Korean)
        {
            return 9;
        }
        else if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            return 10;
        }
        else
        {
            // This else covers every language not matched above, so PayScripts.instance.language
            // is read even on Arabic or Italian devices. A null instance or language string throws
            // here, before those later checks run.
            string language = PayScripts.instance.language;
            // Reached only for system languages other than the ones above; a device reporting
            // Portuguese has already returned 10.
            if (language.StartsWith("pt-BR"))
            {
                return 11;
            }
        }
        // Arabic and Italian are tested only after the pt-BR prefix check falls through.
        if (Application.systemLanguage == SystemLanguage.Arabic)
        {
            return 12;
        }
        if (Application.systemLanguage == SystemLanguage.Italian)
        {
            return 13;
        }
        // Any language not listed maps to 0, the English table.
        return 0;
    }

    /// <summary>
    /// True only for index 6, the Simplified Chinese table; Traditional Chinese (7) returns false.
    /// </summary>
    public static bool isChineseLanguage()
    {
        return LanguageIndex == 6;
    }
    /// <summary>
    /// Looks s up in the table for the current LanguageIndex and returns the mapped string, or
    /// string.Empty when s is not a key. Example: with LanguageIndex 1, "tips" gives "tips_French"
    /// and "gonggao_daixu" gives "gonggao_daixu_english". A null s throws from ContainsKey. The
    /// whole table is rebuilt on every call, so frequent calls repeat that construction.
    /// </summary>
    public static string getLocalizableString(string s)
    {
        Hashtable hashtable = Globel.getLocalizableTable(LanguageIndex);
        if (hashtable.ContainsKey(s))
        {
            return (string)hashtable[s];
        }

        return string.Empty;
    }

    /// <summary>
    /// Builds a fresh table that maps each UI key to a per-language value string for indexes 0..13.
    /// Any other index, negative included, falls to the English else branch. Several languages
    /// share values: indexes 3 and 10 hold the same _BR set, and outside index 6 the announcement,
    /// tutorial and chapter keys map to the _english values. Index 6 maps those keys to values
    /// equal to their own names.
    /// </summary>
    public static Hashtable getLocalizableTable(int index)
    {
        Hashtable hashtable = new Hashtable();
        // English table, identical in content to the final else branch. Hashtable.Add throws
        // ArgumentException when a key repeats within a branch. A key added to only some branches
        // makes getLocalizableString return string.Empty for the others.
        if (index == 0)
        {
            hashtable.Add("GL_pass_key", "GL_pass_english");
            hashtable.Add("GL_buy", "mm_txt_buy_english");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_english_00");
            hashtable.Add("cd_name_1", "cd_name_english_01");
            hashtable.Add("cd_name_2", "cd_name_english_02");
            hashtable.Add("cd_name_3", "cd_name_english_03");
            hashtable.Add("cd_name_4", "cd_name_english_04");
            hashtable.Add("cd_name_5", "cd_name_english_05");
            hashtable.Add("cd_name_6", "cd_name_english_06");
            hashtable.Add("tips", "tips_english");
            hashtable.Add("tips_music", "tips_music_english");
            hashtable.Add("pingjia_neirong", "about us_pinglun_English");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_English");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_english");

            // Story text keys 001..011 map to matching _english values in this table.
            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_english");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_english");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_english");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_english");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_english");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_english");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_english");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_english");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_english");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_english");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_english");

            hashtable.Add("comingsoon", "comingsoon_english");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_english");

            // The announcement keys here match the counter range kept by getCurrentGonggaoDay
            // (1..14), with one story key per day.
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            // From 10 upward the keys use four digits (gonggao_story_0010) while the values use
            // three (_010). Callers must request the four-digit key.
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
        }
        else if (index == 1)
        {
            // French table: UI, tips, rating and story values carry the _French suffix. GL_1yuan,
            // free_mianfeihuode and the announcement, tutorial and chapter keys reuse the English
            // values.
            hashtable.Add("GL_pass_key", "GL_pass_French");
            hashtable.Add("GL_buy", "mm_txt_buy_French");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_French_00");
            hashtable.Add("cd_name_1", "cd_name_French_01");
            hashtable.Add("cd_name_2", "cd_name_French_02");
            hashtable.Add("cd_name_3", "cd_name_French_03");
            hashtable.Add("cd_name_4", "cd_name_French_04");
            hashtable.Add("cd_name_5", "cd_name_French_05");
            hashtable.Add("cd_name_6", "cd_name_French_06");
            hashtable.Add("tips", "tips_French");
            hashtable.Add("tips_music", "tips_music_French");
            hashtable.Add("pingjia_neirong", "about us_pinglun_French");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_French");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_French");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_French");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_French");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_French");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_French");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_French");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_French");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_French");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_French");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_French");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_French");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_French");

            hashtable.Add("comingsoon", "comingsoon_French");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_French");
            // The announcement block keeps the English values, so every non-Chinese language sees
            // the same announcement strings.
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 2)
        {
            // Table for index 2, chosen by getLanguageIndex for German. UI and story values carry
            // a Deutsch-based suffix, and the remaining keys reuse the English values.
            hashtable.Add("GL_pass_key", "GL_pass_Deutsch");
            hashtable.Add("GL_buy", "mm_txt_buy_Deutsch");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Deutsch_00");
            hashtable.Add("cd_name_1", "cd_name_Deutsch_01");
            hashtable.Add("cd_name_2", "cd_name_Deutsch_02");
            hashtable.Add("cd_name_3", "cd_name_Deutsch_03");
            hashtable.Add("cd_name_4", "cd_name_Deutsch_04");
            hashtable.Add("cd_name_5", "cd_name_Deutsch_05");
            hashtable.Add("cd_name_6", "cd_name_Deutsch_06");
            hashtable.Add("tips", "tips_Deutsch");
            hashtable.Add("tips_music", "tips_music_Deutsch");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Deutsch");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Deutsch");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Deutsch");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Deutsch");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Deustch");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Deutsch");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Deutsch");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Deutsch");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Deutsch");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Deutsch");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Deutsch");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Deutsch");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Deutsch");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Deutsch");

            hashtable.Add("comingsoon", "comingsoon_Deutsch");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Deutsch");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 3)
        {

            // Table for index 3; its keys and values are identical to index 10, both using the _BR
            // set.
            hashtable.Add("GL_pass_key", "GL_pass_BR");
            hashtable.Add("GL_buy", "mm_txt_buy_BR");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_BR_00");
            hashtable.Add("cd_name_1", "cd_name_BR_01");
            hashtable.Add("cd_name_2", "cd_name_BR_02");
            hashtable.Add("cd_name_3", "cd_name_BR_03");
            hashtable.Add("cd_name_4", "cd_name_BR_04");
            hashtable.Add("cd_name_5", "cd_name_BR_05");
            hashtable.Add("cd_name_6", "cd_name_BR_06");
            hashtable.Add("tips", "tips_BR");
            hashtable.Add("tips_music", "tips_music_BR");
            hashtable.Add("pingjia_neirong", "about us_pinglun_BR");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_BR");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_BR");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_BR");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_BR");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_BR");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_BR");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_BR");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_BR");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_BR");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_BR");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_BR");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_BR");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_BR");
            hashtable.Add("comingsoon", "comingsoon_BR");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_BR");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 4)
        {

            // Table for index 4, chosen for Spanish. UI and story values carry _Spain, and the
            // announcement and tutorial keys use English values.
            hashtable.Add("GL_pass_key", "GL_pass_Spain");
            hashtable.Add("GL_buy", "mm_txt_buy_Spain");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Spain_00");
            hashtable.Add("cd_name_1", "cd_name_Spain_01");
            hashtable.Add("cd_name_2", "cd_name_Spain_02");
            hashtable.Add("cd_name_3", "cd_name_Spain_03");
            hashtable.Add("cd_name_4", "cd_name_Spain_04");
            hashtable.Add("cd_name_5", "cd_name_Spain_05");
            hashtable.Add("cd_name_6", "cd_name_Spain_06");
            hashtable.Add("tips", "tips_Spain");
            hashtable.Add("tips_music", "tips_music_Spain");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Spain");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Spain");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Spain");
            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Spain");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Spain");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Spain");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Spain");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Spain");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Spain");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Spain");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Spain");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Spain");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Spain");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Spain");

            hashtable.Add("comingsoon", "comingsoon_Spain");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Spain");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 5)
        {

            // Table for index 5, chosen for Russian, following the same pattern with _Russian
            // values.
            hashtable.Add("GL_pass_key", "GL_pass_Russian");
            hashtable.Add("GL_buy", "mm_txt_buy_Russian");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Russian_00");
            hashtable.Add("cd_name_1", "cd_name_Russian_01");
            hashtable.Add("cd_name_2", "cd_name_Russian_02");
            hashtable.Add("cd_name_3", "cd_name_Russian_03");
            hashtable.Add("cd_name_4", "cd_name_Russian_04");
            hashtable.Add("cd_name_5", "cd_name_Russian_05");
            hashtable.Add("cd_name_6", "cd_name_Russian_06");
            hashtable.Add("tips", "tips_Russian");
            hashtable.Add("tips_music", "tips_music_Russian");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Russian");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Russian");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Russian");
            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Russian");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Russian");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Russian");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Russian");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Russian");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Russian");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Russian");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Russian");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Russian");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Russian");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Russian");
            hashtable.Add("comingsoon", "comingsoon_Russian");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Russian");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 6)
        {
            // Simplified Chinese table. GL_1yuan is added first here, which has no effect because
            // a Hashtable has no order. Values for the shared keys carry no suffix, and the price
            // key uses GL_china_1yuan instead of the English price.
            hashtable.Add("GL_1yuan", "GL_china_1yuan");
            hashtable.Add("GL_pass_key", "GL_pass_china");
            hashtable.Add("GL_buy", "mm_txt_buy_china");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode");
            hashtable.Add("cd_name_0", "cd_name_china_00");
            hashtable.Add("cd_name_1", "cd_name_china_01");
            hashtable.Add("cd_name_2", "cd_name_china_02");
            hashtable.Add("cd_name_3", "cd_name_china_03");
            hashtable.Add("cd_name_4", "cd_name_china_04");
            hashtable.Add("cd_name_5", "cd_name_china_05");
            hashtable.Add("cd_name_6", "cd_name_china_06");
            hashtable.Add("tips", "tips_china");
            hashtable.Add("tips_music", "tips_music_china");
            hashtable.Add("pingjia_neirong", "about us_pinglun_China");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_China");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_china");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_china");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_china");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_china");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_china");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_china");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_china");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_china");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_china");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_china");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_china");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_china");

            hashtable.Add("comingsoon", "comingsoon_china");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_china");

            // Only this table maps announcement keys to their own names instead of the _english
            // values.
            hashtable.Add("gonggao_story_001", "gonggao_story_001");
            hashtable.Add("gonggao_story_002", "gonggao_story_002");
            hashtable.Add("gonggao_story_003", "gonggao_story_003");
            hashtable.Add("gonggao_story_004", "gonggao_story_004");
            hashtable.Add("gonggao_story_005", "gonggao_story_005");
            hashtable.Add("gonggao_story_006", "gonggao_story_006");
            hashtable.Add("gonggao_story_007", "gonggao_story_007");
            hashtable.Add("gonggao_story_008", "gonggao_story_008");
            hashtable.Add("gonggao_story_009", "gonggao_story_009");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014");
            hashtable.Add("gonggao_daixu", "gonggao_daixu");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie");
            hashtable.Add("xinshou_direct", "xinshou_direct");
            hashtable.Add("xinshou_tint", "xinshou_tint");
            hashtable.Add("xinshou_tint2", "xinshou_tint2");
            hashtable.Add("free_goumai_ads", "free_goumai_ads");
            hashtable.Add("gonglv_title", "gonglv_title");
            hashtable.Add("zhangjie_tint", "zhangjie_tint");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2");
        }
        else if (index == 7)
        {
            // Traditional Chinese table: the price key uses GL_china_1yuan like index 6, UI and
            // story values use _fanti, and the rest use English values.
            hashtable.Add("GL_1yuan", "GL_china_1yuan");
            hashtable.Add("GL_pass_key", "GL_pass_fanti");
            hashtable.Add("GL_buy", "mm_txt_buy_fanti");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_fanti_00");
            hashtable.Add("cd_name_1", "cd_name_fanti_01");
            hashtable.Add("cd_name_2", "cd_name_fanti_02");
            hashtable.Add("cd_name_3", "cd_name_fanti_03");
            hashtable.Add("cd_name_4", "cd_name_fanti_04");
            hashtable.Add("cd_name_5", "cd_name_fanti_05");
            hashtable.Add("cd_name_6", "cd_name_fanti_06");
            hashtable.Add("tips", "tips_fanti");
            hashtable.Add("tips_music", "tips_music_fanti");
            hashtable.Add("pingjia_neirong", "about us_pinglun_fanti");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_fanti");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_fanti");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_fanti");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_fanti");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_fanti");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_fanti");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_fanti");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_fanti");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_fanti");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_fanti");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_fanti");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_fanti");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_fanti");

            hashtable.Add("comingsoon", "comingsoon_fanti");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_fanti");

            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 8)
        {
            // Table for index 8, chosen for Japanese, with _Japanese values for UI and story keys.
            hashtable.Add("GL_pass_key", "GL_pass_Japanese");
            hashtable.Add("GL_buy", "mm_txt_buy_Japanese");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Japanese_00");
            hashtable.Add("cd_name_1", "cd_name_Japanese_01");
            hashtable.Add("cd_name_2", "cd_name_Japanese_02");
            hashtable.Add("cd_name_3", "cd_name_Japanese_03");
            hashtable.Add("cd_name_4", "cd_name_Japanese_04");
            hashtable.Add("cd_name_5", "cd_name_Japanese_05");
            hashtable.Add("cd_name_6", "cd_name_Japanese_06");
            hashtable.Add("tips", "tips_Japanese");
            hashtable.Add("tips_music", "tips_music_Japanese");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Japanese");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Japanese");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Japanese");
            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Japanese");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Japanese");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Japanese");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Japanese");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Japanese");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Japanese");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Japanese");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Japanese");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Japanese");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Japanese");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Japanese");
            hashtable.Add("comingsoon", "comingsoon_Japanese");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Japanese");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 9)
        {
            // Table for index 9, chosen for Korean. Most values use _Korea, while
            // juqing_wenzi_010, juqing_wenzi_011 and facebook_dianzan use _Korean.
            hashtable.Add("GL_pass_key", "GL_pass_Korea");
            hashtable.Add("GL_buy", "mm_txt_buy_Korea");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Korea_00");
            hashtable.Add("cd_name_1", "cd_name_Korea_01");
            hashtable.Add("cd_name_2", "cd_name_Korea_02");
            hashtable.Add("cd_name_3", "cd_name_Korea_03");
            hashtable.Add("cd_name_4", "cd_name_Korea_04");
            hashtable.Add("cd_name_5", "cd_name_Korea_05");
            hashtable.Add("cd_name_6", "cd_name_Korea_06");
            hashtable.Add("tips", "tips_Korea");
            hashtable.Add("tips_music", "tips_music_Korea");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Korea");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Korea");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Korea");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Korea");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Korea");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Korea");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Korea");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Korea");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Korea");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Korea");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Korea");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Korea");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Korean");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Korean");

            hashtable.Add("comingsoon", "comingsoon_Korea");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Korean");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 10)
        {

            // Table for index 10, which getLanguageIndex returns for a system language of
            // Portuguese; it uses the _BR values.
            hashtable.Add("GL_pass_key", "GL_pass_BR");
            hashtable.Add("GL_buy", "mm_txt_buy_BR");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_BR_00");
            hashtable.Add("cd_name_1", "cd_name_BR_01");
            hashtable.Add("cd_name_2", "cd_name_BR_02");
            hashtable.Add("cd_name_3", "cd_name_BR_03");
            hashtable.Add("cd_name_4", "cd_name_BR_04");
            hashtable.Add("cd_name_5", "cd_name_BR_05");
            hashtable.Add("cd_name_6", "cd_name_BR_06");
            hashtable.Add("tips", "tips_BR");
            hashtable.Add("tips_music", "tips_music_BR");
            hashtable.Add("pingjia_neirong", "about us_pinglun_BR");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_BR");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_BR");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_BR");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_BR");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_BR");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_BR");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_BR");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_BR");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_BR");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_BR");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_BR");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_BR");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_BR");

            hashtable.Add("comingsoon", "comingsoon_BR");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_BR");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 11)
        {

            // Table for index 11, which getLanguageIndex returns for a locale starting with pt-BR;
            // it uses the _Portugal values.
            hashtable.Add("GL_pass_key", "GL_pass_Portugal");
            hashtable.Add("GL_buy", "mm_txt_buy_Portugal");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Portugal_00");
            hashtable.Add("cd_name_1", "cd_name_Portugal_01");
            hashtable.Add("cd_name_2", "cd_name_Portugal_02");
            hashtable.Add("cd_name_3", "cd_name_Portugal_03");
            hashtable.Add("cd_name_4", "cd_name_Portugal_04");
            hashtable.Add("cd_name_5", "cd_name_Portugal_05");
            hashtable.Add("cd_name_6", "cd_name_Portugal_06");
            hashtable.Add("tips", "tips_Portugal");
            hashtable.Add("tips_music", "tips_music_Portugal");


            hashtable.Add("pingjia_neirong", "about us_pinglun_Portugal");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Portugal");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Portugal");
            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Portugal");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Portugal");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Portugal");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Portugal");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Portugal");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Portugal");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Portugal");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Portugal");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Portugal");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Portugal");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Portugal");

            hashtable.Add("comingsoon", "comingsoon_Portugal");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Portugal");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 12)
        {
            // Table for index 12, chosen for Arabic, with _Arabic values for UI and story keys.
            hashtable.Add("GL_pass_key", "GL_pass_Arabic");
            hashtable.Add("GL_buy", "mm_txt_buy_Arabic");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Arabic_00");
            hashtable.Add("cd_name_1", "cd_name_Arabic_01");
            hashtable.Add("cd_name_2", "cd_name_Arabic_02");
            hashtable.Add("cd_name_3", "cd_name_Arabic_03");
            hashtable.Add("cd_name_4", "cd_name_Arabic_04");
            hashtable.Add("cd_name_5", "cd_name_Arabic_05");
            hashtable.Add("cd_name_6", "cd_name_Arabic_06");
            hashtable.Add("tips", "tips_Arabic");
            hashtable.Add("tips_music", "tips_music_Arabic");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Arabic");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Arabic");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Arabic");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Arabic");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Arabic");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Arabic");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Arabic");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Arabic");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Arabic");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Arabic");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Arabic");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Arabic");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Arabic");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Arabic");

            hashtable.Add("comingsoon", "comingsoon_Arabic");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Arabic");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else if (index == 13)
        {
            // Table for index 13, chosen for Italian, with _Italy values for UI and story keys.
            hashtable.Add("GL_pass_key", "GL_pass_Italy");
            hashtable.Add("GL_buy", "mm_txt_buy_Italy");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_Italy_00");
            hashtable.Add("cd_name_1", "cd_name_Italy_01");
            hashtable.Add("cd_name_2", "cd_name_Italy_02");
            hashtable.Add("cd_name_3", "cd_name_Italy_03");
            hashtable.Add("cd_name_4", "cd_name_Italy_04");
            hashtable.Add("cd_name_5", "cd_name_Italy_05");
            hashtable.Add("cd_name_6", "cd_name_Italy_06");
            hashtable.Add("tips", "tips_Italy");
            hashtable.Add("tips_music", "tips_music_Italy");
            hashtable.Add("pingjia_neirong", "about us_pinglun_Italy");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_Italy");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_Italy");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_Italy");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_Italy");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_Italy");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_Italy");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_Italy");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_Italy");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_Italy");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_Italy");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_Italy");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_Italy");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_Italy");

            hashtable.Add("comingsoon", "comingsoon_Italy");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_Italy");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }
        else
        {
            // Fallback for any index outside 0..13, including a stored -1; its content matches the
            // index 0 table.
            hashtable.Add("GL_pass_key", "GL_pass_english");
            hashtable.Add("GL_buy", "mm_txt_buy_english");
            hashtable.Add("GL_1yuan", "GL_english_0.99");
            hashtable.Add("free_mianfeihuode", "free_mianfeihuode_english");
            hashtable.Add("cd_name_0", "cd_name_english_00");
            hashtable.Add("cd_name_1", "cd_name_english_01");
            hashtable.Add("cd_name_2", "cd_name_english_02");
            hashtable.Add("cd_name_3", "cd_name_english_03");
            hashtable.Add("cd_name_4", "cd_name_english_04");
            hashtable.Add("cd_name_5", "cd_name_english_05");
            hashtable.Add("cd_name_6", "cd_name_english_06");
            hashtable.Add("tips", "tips_english");
            hashtable.Add("tips_music", "tips_music_english");
            hashtable.Add("pingjia_neirong", "about us_pinglun_English");
            hashtable.Add("pingjia_yes", "about us_pinglun_anjian_English");
            hashtable.Add("pinglun_ui_aboutus", "pinglun_ui_aboutus_english");

            hashtable.Add("juqing_wenzi_001", "juqing_wenzi_001_english");
            hashtable.Add("juqing_wenzi_002", "juqing_wenzi_002_english");
            hashtable.Add("juqing_wenzi_003", "juqing_wenzi_003_english");
            hashtable.Add("juqing_wenzi_004", "juqing_wenzi_004_english");
            hashtable.Add("juqing_wenzi_005", "juqing_wenzi_005_english");
            hashtable.Add("juqing_wenzi_006", "juqing_wenzi_006_english");
            hashtable.Add("juqing_wenzi_007", "juqing_wenzi_007_english");
            hashtable.Add("juqing_wenzi_008", "juqing_wenzi_008_english");
            hashtable.Add("juqing_wenzi_009", "juqing_wenzi_009_english");
            hashtable.Add("juqing_wenzi_010", "juqing_wenzi_010_english");
            hashtable.Add("juqing_wenzi_011", "juqing_wenzi_011_english");

            hashtable.Add("comingsoon", "comingsoon_english");
            hashtable.Add("facebook_dianzan", "facebook_dianzan_english");
            hashtable.Add("gonggao_story_001", "gonggao_story_001_english");
            hashtable.Add("gonggao_story_002", "gonggao_story_002_english");
            hashtable.Add("gonggao_story_003", "gonggao_story_003_english");
            hashtable.Add("gonggao_story_004", "gonggao_story_004_english");
            hashtable.Add("gonggao_story_005", "gonggao_story_005_english");
            hashtable.Add("gonggao_story_006", "gonggao_story_006_english");
            hashtable.Add("gonggao_story_007", "gonggao_story_007_english");
            hashtable.Add("gonggao_story_008", "gonggao_story_008_english");
            hashtable.Add("gonggao_story_009", "gonggao_story_009_english");
            hashtable.Add("gonggao_story_0010", "gonggao_story_010_english");
            hashtable.Add("gonggao_story_0011", "gonggao_story_011_english");
            hashtable.Add("gonggao_story_0012", "gonggao_story_012_english");
            hashtable.Add("gonggao_story_0013", "gonggao_story_013_english");
            hashtable.Add("gonggao_story_0014", "gonggao_story_014_english");
            hashtable.Add("gonggao_daixu", "gonggao_daixu_english");
            hashtable.Add("gonggao_ganxie", "gonggao_ganxie_english");
            hashtable.Add("xinshou_direct", "xinshou_direct_english");
            hashtable.Add("xinshou_tint", "xinshou_tint_english");
            hashtable.Add("xinshou_tint2", "xinshou_tint2_english");
            hashtable.Add("free_goumai_ads", "free_goumai_ads_english");
            hashtable.Add("gonglv_title", "gonglv_title_english");
            hashtable.Add("zhangjie_tint", "zhangjie_tint_english");
            hashtable.Add("zhangjie_tint2", "zhangjie_tint2_english");
        }

        // A new Hashtable is returned on each call, so changes a caller makes to it do not affect
        // later lookups.
        return hashtable;
    }
}
