// The start: plays the host's part, an Android phone with the engine and the game's native side.
using UnityEngine;

Application.platform = RuntimePlatform.Android;
new GameObject("ADManager").AddComponent<ADManager>();
new GameObject("ADManager (copy)").AddComponent<ADManager>();

ADManager ad = ADManager.Instance;
ad.AddIsVideoReadyListener("revive", data => Debug.Log("listener: revive is ready"), data => Debug.Log("listener: revive is not ready"));
ad.AddVideoCallBackListener("revive", data => Debug.Log("listener: revive video watched"), data => Debug.Log("listener: revive video failed"));

ad.IsAdReady("revive");
ad.AdCheckCallBack("revive_ready_success");
ad.OpenAd("revive");
ad.VideoCallBack("revive_video_success");
ad.CloseAd("revive");
ad.ShockPhone();
ad.TJCustomEvent("level_start");
ad.TJCustomEvent("level_end", "win");
ad.OpenFeedback();
