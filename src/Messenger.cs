/*
 * Static event hub keyed by enum value. Listeners register for one or more events at once.
 * Broadcast calls only those whose delegate type matches its own argument types. Listeners stay in
 * one list per event until removed, so each AddListener needs a matching RemoveListener with the
 * same delegate and events.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 事件中心：按事件（System.Enum）登记监听，广播时通知当时登记的全部监听
/// </summary>
public static class Messenger
{
    private static Dictionary<Enum, List<Delegate>> listeners_ = new Dictionary<Enum, List<Delegate>>();

    public static void AddListener(Action handler, params Enum[] events) { Add(handler, events); }
    public static void AddListener<T>(Action<T> handler, params Enum[] events) { Add(handler, events); }
    public static void AddListener<T, U>(Action<T, U> handler, params Enum[] events) { Add(handler, events); }

    public static void RemoveListener(Action handler, params Enum[] events) { Remove(handler, events); }
    public static void RemoveListener<T>(Action<T> handler, params Enum[] events) { Remove(handler, events); }
    public static void RemoveListener<T, U>(Action<T, U> handler, params Enum[] events) { Remove(handler, events); }

    public static void Broadcast(Enum eventType)
    {
        // A listener of another delegate type is skipped silently: an Action<int> on an event
        // broadcast with no argument is not called.
        foreach (Delegate handler in GetListeners(eventType)) (handler as Action)?.Invoke();
    }

    public static void Broadcast<T>(Enum eventType, T arg)
    {
        foreach (Delegate handler in GetListeners(eventType)) (handler as Action<T>)?.Invoke(arg);
    }

    public static void Broadcast<T, U>(Enum eventType, T arg1, U arg2)
    {
        foreach (Delegate handler in GetListeners(eventType)) (handler as Action<T, U>)?.Invoke(arg1, arg2);
    }

    private static void Add(Delegate handler, Enum[] events)
    {
        foreach (Enum e in events)
        {
            if (!listeners_.ContainsKey(e)) listeners_[e] = new List<Delegate>();
            // A handler added twice for one event is called twice per broadcast; each Remove call
            // takes out one copy.
            listeners_[e].Add(handler);
        }
    }

    private static void Remove(Delegate handler, Enum[] events)
    {
        foreach (Enum e in events)
        {
            if (listeners_.ContainsKey(e)) listeners_[e].Remove(handler);
        }
    }

    // 广播前先复制一份，监听在回调里增删不影响本次广播
    private static Delegate[] GetListeners(Enum eventType)
    {
        List<Delegate> list;
        return listeners_.TryGetValue(eventType, out list) ? list.ToArray() : new Delegate[0];
    }
}
