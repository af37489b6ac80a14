/*
 * Checks ADManager through the console text the stub engine writes: a static constructor starts
 * one manager on Android, and the tests check that a second copy is destroyed, that requests reach
 * the Java activity with their arguments, that the editor path only logs, and that each answer
 * reaches only the listeners under its ad name. Application.platform is shared, so each test that
 * calls out sets it first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that no two tests read the console at once.
public class ADManagerTests
{
    /// <summary>
    /// Runs the action with Console.Out swapped for a StringWriter and returns everything written;
    /// the finally restores the real writer even when the action throws.
    /// </summary>
    private static string Console_Of(Action action) {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            action();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    private const string Activity = "Java com.unity3d.player.UnityPlayer.currentActivity";

    private static ADManager first;
    private static string started;

    // The scene's manager wakes on the phone before any test reads ADManager.Instance.
    static ADManagerTests() {
        Application.platform = RuntimePlatform.Android;
        // The activity lookup is logged only here, once, so the first test looks for it in started
        // rather than in its own output.
        started = Console_Of(() => first = new GameObject("first").AddComponent<ADManager>());
    }

    [Fact]
    public void FirstADManagerIsKeptAndStartReadiesTheJavaSide() {
        Application.platform = RuntimePlatform.Android;
        string copied = Console_Of(() => new GameObject("second").AddComponent<ADManager>());

        Assert.Contains(Activity, started);
        Assert.Contains("Destroy second", copied);
        Assert.Same(first, ADManager.Instance);
        Assert.Contains(Activity + ".OpenAd(revive)", Console_Of(() => ADManager.Instance.OpenAd("revive")));
    }

    [Fact]
    public void AndroidRequestsReachTheJavaSideWithTheirArguments() {
        Application.platform = RuntimePlatform.Android;
        ADManager ad = ADManager.Instance;
        string output = Console_Of(() => {
            ad.IsAdReady("bridge");
            ad.CloseAd("bridge");
            ad.ShockPhone();
            ad.TJCustomEvent("level_start");
            ad.TJCustomEvent("level_end", "win");
            ad.OpenFeedback();
        });

        // The stub joins arguments with a comma and a space, so the two-argument event appears as
        // TJCustomEvent(level_end, win).
        foreach(string call in new[] { "IsAdReady(bridge)", "CloseAd(bridge)", "ShockPhone()", "TJCustomEvent(level_start)", "TJCustomEvent(level_end, win)", "OpenFeedback()" }) {
            Assert.Contains(Activity + "." + call, output);
        }
    }

    [Fact]
    public void InTheEditorOpenAdOnlyLogs() {
        Application.platform = RuntimePlatform.LinuxEditor;
        string output = Console_Of(() => ADManager.Instance.OpenAd("editor"));

        Assert.Contains("ADManager:OpenAd->adName is editor", output);
        Assert.DoesNotContain("Java", output);
    }

    [Fact]
    public void EachAnswerReachesOnlyItsOwnListener() {
        // Listeners stay on the shared Instance after a test, so each test uses its own ad name.
        ADManager ad = ADManager.Instance;
        List<string> heard = new List<string>();
        ad.AddIsVideoReadyListener("routed", data => heard.Add("ready success"), data => heard.Add("ready fail"));
        ad.AddVideoCallBackListener("routed", data => heard.Add("video success"), data => heard.Add("video fail"));

        ad.AdCheckCallBack("routed_ready_fail");
        ad.VideoCallBack("routed_video_success");
        // A name with no success or fail suffix is expected to reach no listener.
        ad.AdCheckCallBack("routed_ready");

        Assert.Equal(new[] { "ready fail", "video success" }, heard);
    }

    [Fact]
    public void ARemovedListenerHearsNothingMoreWhileOthersStill() {
        ADManager ad = ADManager.Instance;
        List<string> heard = new List<string>();
        Event_CallBack removed = data => heard.Add("removed");
        Event_CallBack kept = data => heard.Add("kept");
        ad.AddIsVideoReadyListener("removal", kept, kept);
        ad.AddIsVideoReadyListener("removal", removed, removed);
        ad.AddVideoCallBackListener("removal", removed, removed);

        ad.RemoveIsVideoReadyListener("removal", removed, removed);
        ad.RemoveVideoCallBackListener("removal", removed, removed);
        ad.AdCheckCallBack("removal_ready_success");
        ad.AdCheckCallBack("removal_ready_fail");
        ad.VideoCallBack("removal_video_success");
        ad.VideoCallBack("removal_video_fail");

        // kept was added as both the success and the fail callback, so it hears both ready
        // answers; the video answers find no listener left.
        Assert.Equal(new[] { "kept", "kept" }, heard);
    }
}
