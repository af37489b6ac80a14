/*
 * Declares the native functions the game calls on iOS, each looked up by its own name in the
 * game's binary.
 */
using System.Runtime.InteropServices;

// The native iOS plug-in, linked into the game's own binary.
public class IOSManager
{
    [DllImport("__Internal")]
    public static extern void OpenAd(string adName);

    [DllImport("__Internal")]
    public static extern void CloseAd(string adName);

    [DllImport("__Internal")]
    public static extern void IsAdReady(string adName);

    [DllImport("__Internal")]
    public static extern void ShockPhone();

    [DllImport("__Internal")]
    public static extern void TJCustomEvent(string eventId);

    /// <summary>
    /// C functions can't share a name, so the two-argument form needs its own.
    /// </summary>
    [DllImport("__Internal")]
    public static extern void TJCustomEvent2(string eventId, string label);

    [DllImport("__Internal")]
    public static extern void OpenFeedback();
}
