/*
 * Routes data by name to every callback registered under that name: each name maps to one
 * multicast delegate that adding and removing grow and shrink. All callers share the one lazily
 * created instance.
 */
using System.Collections.Generic;

public delegate void Event_CallBack(object data);

public class EventManager
{
    private static EventManager _instance;
    public static EventManager GetInstance
    {
        get {
            if(_instance == null) {
                _instance = new EventManager();
            }
            return _instance;
        }
    }

    private Dictionary<string, Event_CallBack> events = new Dictionary<string, Event_CallBack>();

    public void AddEventListener(string eventName, Event_CallBack callBack){
        Event_CallBack callBacks;
        events.TryGetValue(eventName, out callBacks);
        // On a new name TryGetValue leaves callBacks null, and null plus a delegate is just that
        // delegate; adding the same callback twice makes it run twice.
        events[eventName] = callBacks + callBack;
    }

    public void RemoveEventListener(string eventName, Event_CallBack callBack){
        Event_CallBack callBacks;
        if(events.TryGetValue(eventName, out callBacks)) {
            events[eventName] = callBacks - callBack;
        }
    }

    /// <summary>
    /// The native side may send any string: a name that no callback listens on does nothing.
    /// </summary>
    public void DispatchEvent(string eventName, object data){
        Event_CallBack callBacks;
        if(events.TryGetValue(eventName, out callBacks) && callBacks != null) {
            callBacks(data);
        }
    }
}
