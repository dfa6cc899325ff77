/*
 * Keeps one multicast delegate per event name. Listeners are combined into it or removed from it,
 * and triggering a name invokes every listener under that name, or does nothing if none remain.
 */
using System;
using System.Collections.Generic;

public class EventManager
{
    static Dictionary<string, Action> eventDictionary = new Dictionary<string, Action>();

    public static void StartListening(string eventName, Action listener)
    {
        eventDictionary[eventName] = eventDictionary.GetValueOrDefault(eventName) + listener;
    }

    public static void StopListening(string eventName, Action listener)
    {
        eventDictionary[eventName] = eventDictionary.GetValueOrDefault(eventName) - listener;
    }

    public static void TriggerEvent(string eventName)
    {
        eventDictionary.GetValueOrDefault(eventName)?.Invoke();
    }
}
