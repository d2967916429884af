// Stand-in for UnityEngine.Events: an event that a scene wires and a script invokes.
using System;

namespace UnityEngine.Events;

public class UnityEvent
{
    event Action listeners;

    public void AddListener(Action call) => listeners += call;

    public void Invoke() => listeners?.Invoke();
}
