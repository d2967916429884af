// The engine's part: builds the scene, then plays the frames each input line asks for.
using System;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

// The player starts at height 1 with groundCheck on its own transform, so grounding is judged at
// the player's own position.
GameObject player = new GameObject();
player.transform.position = new Vector3(0f, 1f, 0f);
PlayerMovement movement = player.AddComponent<PlayerMovement>();
movement.controller = player.AddComponent<CharacterController>();
movement.groundCheck = player.transform;

GameObject camera = new GameObject();
camera.AddComponent<MouseLook>().playerBody = player.transform;

GameObject label = new GameObject();
TextMeshProUGUI text = label.AddComponent<TextMeshProUGUI>();
TmpContent content = label.AddComponent<TmpContent>();
// args[0] is the label's starting key; with no arguments it is empty.
Engine.SetField(content, "content", args.Length > 0 ? args[0] : "");
// The two waits get timers 1 and 2, and where args[1] or args[2] exist they switch the label to
// that key when they fire.
Wait(new GameObject().AddComponent<WaitEvent>(), 1f, 1);
Wait(new GameObject().AddComponent<WaitEventCopy>(), 2f, 2);

GameObject marker = new GameObject();
Engine.SetField(marker.AddComponent<SetActive>(), "state", false);

string line;
while ((line = Console.ReadLine()) != null)
{
    // Each line holds frame count, mouse X, mouse Y, horizontal and vertical; a line with fewer
    // than five numbers throws.
    float[] v = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, CultureInfo.InvariantCulture));
    Input.SetAxis("Mouse X", v[1]);
    Input.SetAxis("Mouse Y", v[2]);
    Input.SetAxis("Horizontal", v[3]);
    Input.SetAxis("Vertical", v[4]);
    // The count is compared as a float, so 2.5 plays three 1/60 s frames.
    for (int i = 0; i < v[0]; i++)
    {
        Engine.Frame(1f / 60f);
    }
    Vector3 p = player.transform.position;
    Console.WriteLine(FormattableString.Invariant(
        $"{Time.time:0.000} ({p.x:0.00}, {p.y:0.00}, {p.z:0.00}) {player.transform.localRotation.eulerAngles.y:0.0} {camera.transform.localRotation.eulerAngles.x:0.0} {Cursor.lockState} {marker.activeSelf} {text.text}"));
}

void Wait(MonoBehaviour wait, float timer, int key)
{
    UnityEvent queue = new UnityEvent();
    // Without args[key] the queue gets no listener, so the wait fires with no effect.
    if (args.Length > key)
    {
        queue.AddListener(() => content.ChangeTo(args[key]));
    }
    Engine.SetField(wait, "timer", timer);
    Engine.SetField(wait, "queue", queue);
}
