/*
 * Fires the assigned UnityEvent once, timer seconds after Start; Invoke finds ivQueue by its name.
 */
using UnityEngine;
using UnityEngine.Events;

public class WaitEvent : MonoBehaviour
{
    [SerializeField] UnityEvent queue = new UnityEvent();
    [SerializeField] float timer;

    void Start()
    {
        Invoke("ivQueue", timer);
    }

    void ivQueue()
    {
        queue.Invoke();
    }

}
