// Small working replacement of the messaging script: observers register for a name, and a post calls
// the method of that name on each observer that is still alive.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
    static NotificationCenter defaultCenter;
    readonly Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public static NotificationCenter DefaultCenter() => defaultCenter ??= new NotificationCenter();

    public void AddObserver(Component observer, string name)
    {
        if (!observers.TryGetValue(name, out var list)) observers[name] = list = new List<Component>();
        if (!list.Contains(observer)) list.Add(observer);
    }

    public void PostNotification(Component sender, string name)
    {
        if (!observers.TryGetValue(name, out var list)) return;
        list.RemoveAll(o => !o);
        foreach (var observer in list.ToArray()) observer.SendMessage(name);
    }
}
