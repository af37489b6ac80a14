/*
 * Passes each request to the game's Java activity by calling its Java method of the same name with
 * the same arguments. Init must run first, since it stores the activity that every other method
 * calls on; before that the field is null.
 */
using UnityEngine;

public class AndroidManager
{
    private static AndroidJavaObject activity;

    // The game's Java activity, which every request below is called on.
    public static void Init(){
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public static void OpenAd(string adName){
        activity.Call("OpenAd", adName);
    }

    public static void CloseAd(string adName){
        activity.Call("CloseAd", adName);
    }

    public static void IsAdReady(string adName){
        activity.Call("IsAdReady", adName);
    }

    public static void ShockPhone(){
        activity.Call("ShockPhone");
    }

    public static void TJCustomEvent(string eventId){
        activity.Call("TJCustomEvent", eventId);
    }

    /// <summary>
    /// Same Java method name, with the label as a second argument.
    /// </summary>
    public static void TJCustomEvent(string eventId, string label){
        activity.Call("TJCustomEvent", eventId, label);
    }

    public static void OpenFeedback(){
        activity.Call("OpenFeedback");
    }
}
