/*
 * A persistent Unity singleton that passes ad, vibration, analytics and feedback requests to the
 * Android or iOS native bridge, chosen by Application.platform. It also turns native callbacks
 * back into EventManager events. Native code calls AdCheckCallBack or VideoCallBack with a string,
 * and that string is dispatched as an event name. Listeners registered through the Add...Listener
 * helpers fire when the string matches the names they build. On other platforms the request
 * methods only log or do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ADManager : MonoBehaviour
{
    /// <summary>
    /// isExist is static and survives scene loads, so the first ADManager to wake keeps itself. Any
    /// later copy, such as one placed in a reloaded scene, destroys itself in Awake.
    /// </summary>
    private static bool isExist;
    private static ADManager _instance;
    public static ADManager Instance
    {
        get {
            if(_instance == null) {
                // Reading Instance before any ADManager exists creates one on a new GameObject.
                // Its Awake runs during AddComponent, which marks it persistent and registers it.
                _instance = new GameObject("ADManager").AddComponent<ADManager>();
            }
            return _instance;
        }
    }

    private void Awake() {
        if(!isExist) {
            DontDestroyOnLoad(gameObject);
            isExist = true;
            _instance = this;
        } else {
            // This destroys the whole duplicate GameObject, not just the component.
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Only Android gets an explicit Init call here; iOS gets none in this method.
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.Init();
        }
    }

    public void AdCheckCallBack(string param)
    {
        // param is used unchanged as the event name, with null data. For example,
        // "reward_video_success" reaches listeners added by AddVideoCallBackListener("reward",
        // ...).
        EventManager.GetInstance.DispatchEvent(param, null);
        Debug.Log("ADManager:AdCheckCallBack->" + param);
    }

    public void VideoCallBack(string param)
    {
        EventManager.GetInstance.DispatchEvent(param, null);
        Debug.Log("ADManager:VideoCallBack->" + param);
    }

    //打开广告
    public void OpenAd(string adName){
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.OpenAd(adName);
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            IOSManager.OpenAd(adName);
        }
        Debug.Log("ADManager:OpenAd->adName is " + adName);
    }

    //关闭广告
    public void CloseAd(string adName){
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.CloseAd(adName);
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            IOSManager.CloseAd(adName);
        }
        Debug.Log("ADManager:CloseAd->adName is " + adName);
    }

    //当前广告是否已经准备就绪
    public void IsAdReady(string adName){
        if(Application.platform == RuntimePlatform.Android){
            // Nothing is returned to the caller. Any answer has to come back later as a callback
            // string; AddIsVideoReadyListener registers for the "_ready_success" and "_ready_fail"
            // names.
            AndroidManager.IsAdReady(adName);
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            IOSManager.IsAdReady(adName);
        }
        Debug.Log("ADManager:IsAdReady->adName is " + adName);
    }

    //手机震动
    public void ShockPhone(){
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.ShockPhone();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            IOSManager.ShockPhone();
        }
    }

    //统计事件
    public void TJCustomEvent(string eventId){
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.TJCustomEvent(eventId);
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            IOSManager.TJCustomEvent(eventId);
        }
    }

    //统计事件带标记
    public void TJCustomEvent(string eventId, string label){
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.TJCustomEvent(eventId, label);
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            // For the labelled overload, the iOS bridge is called through a separately named
            // method, TJCustomEvent2.
            IOSManager.TJCustomEvent2(eventId, label);
        }
    }

    //打开意见反馈
    public void OpenFeedback(){
        if(Application.platform == RuntimePlatform.Android){
            AndroidManager.OpenFeedback();
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            IOSManager.OpenFeedback();
        }
    }

    public void AddVideoCallBackListener(string videoName, Event_CallBack successCallBack, Event_CallBack failCallBack){
        // With videoName "reward", this builds "reward_video_success", and the fail handler below
        // goes under "reward_video_fail".
        string successName = string.Format("{0}_video_success", videoName);
        EventManager.GetInstance.AddEventListener(successName, successCallBack);

        string failName = string.Format("{0}_video_fail", videoName);
        EventManager.GetInstance.AddEventListener(failName, failCallBack);
    }

    /// <summary>
    /// The names are rebuilt with the same format strings, so removal only matches if the caller
    /// passes the same videoName and delegate instances used when adding.
    /// </summary>
    public void RemoveVideoCallBackListener(string videoName, Event_CallBack successCallBack, Event_CallBack failCallBack){
        string successName = string.Format("{0}_video_success", videoName);
        EventManager.GetInstance.RemoveEventListener(successName, successCallBack);

        string failName = string.Format("{0}_video_fail", videoName);
        EventManager.GetInstance.RemoveEventListener(failName, failCallBack);
    }

    /// <summary>
    /// With videoName "home", this registers handlers under "home_ready_success" and
    /// "home_ready_fail".
    /// </summary>
    public void AddIsVideoReadyListener(string videoName, Event_CallBack successCallBack, Event_CallBack failCallBack){
        string successName = string.Format("{0}_ready_success", videoName);
        EventManager.GetInstance.AddEventListener(successName, successCallBack);

        string failName = string.Format("{0}_ready_fail", videoName);
        EventManager.GetInstance.AddEventListener(failName, failCallBack);
    }

    public void RemoveIsVideoReadyListener(string videoName, Event_CallBack successCallBack, Event_CallBack failCallBack){
        string successName = string.Format("{0}_ready_success", videoName);
        EventManager.GetInstance.RemoveEventListener(successName, successCallBack);

        string failName = string.Format("{0}_ready_fail", videoName);
        EventManager.GetInstance.RemoveEventListener(failName, failCallBack);
    }
}
