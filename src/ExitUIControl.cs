/*
 * Controls an exit dialog that has one panel for each of three languages, each a child of this
 * object. Sure logs the logout through Globel, then calls a method by name on the current Android
 * activity. Cancel hides all three panels. ShowExitUI shows the panel named by a language string.
 */
using UnityEngine;

public class ExitUIControl : MonoBehaviour
{
    private void Sure()
    {
        Globel.loginOutLog();
        // The using blocks release the Java references to the UnityPlayer class and to the
        // activity once the call returns. AndroidJavaClass needs the Android Java runtime, so this
        // path works only on an Android device.
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The call fails at runtime if the activity has no method with this exact name.
                obj_Activity.Call("YouzusdkFinsh");
            }
        }
    }

    private void Cancel()
    {
        // When given a plain name, FindChild searches only the direct children. So each panel must
        // be an immediate child with exactly this name, or gameObject throws.
        transform.FindChild("ExitUI_chinese").gameObject.SetActive(false);
        transform.FindChild("ExitUI_fanti").gameObject.SetActive(false);
        transform.FindChild("ExitUI_english").gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows only the panel matching language and hides the other two. Any other value leaves all three
    /// panels as they are.
    /// </summary>
    private void ShowExitUI(string language)
    {
        switch (language)
        {
            case "Chinese":
                transform.FindChild("ExitUI_chinese").gameObject.SetActive(true);
                transform.FindChild("ExitUI_fanti").gameObject.SetActive(false);
                transform.FindChild("ExitUI_english").gameObject.SetActive(false);
                break;
            case "English":
                transform.FindChild("ExitUI_chinese").gameObject.SetActive(false);
                transform.FindChild("ExitUI_fanti").gameObject.SetActive(false);
                transform.FindChild("ExitUI_english").gameObject.SetActive(true);
                break;
            case "Fanti":
                transform.FindChild("ExitUI_chinese").gameObject.SetActive(false);
                transform.FindChild("ExitUI_fanti").gameObject.SetActive(true);
                transform.FindChild("ExitUI_english").gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }
}
