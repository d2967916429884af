using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        Engine.Reset();
    }

    static void Play(int frames, float deltaTime = 0.1f)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(deltaTime);
        }
    }

    static PlayerMovement Player(float height)
    {
        GameObject player = new GameObject();
        player.transform.position = new Vector3(0f, height, 0f);
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.controller = player.AddComponent<CharacterController>();
        movement.groundCheck = player.transform;
        return movement;
    }

    static TextMeshProUGUI Label(GameObject label, string key)
    {
        Engine.SetField(label.AddComponent<TmpContent>(), "content", key);
        return label.AddComponent<TextMeshProUGUI>();
    }

    static Transform MouseLook(GameObject body, float mouseX, float mouseY)
    {
        GameObject camera = new GameObject();
        camera.AddComponent<MouseLook>().playerBody = body.transform;
        Input.SetAxis("Mouse X", mouseX);
        Input.SetAxis("Mouse Y", mouseY);
        return camera.transform;
    }

    [Fact]
    public void MouseLook_LocksCursorTurnsBodyAndPitchesCamera()
    {
        GameObject body = new GameObject();
        Transform camera = MouseLook(body, 2f, 1f);
        Play(3);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        // Three 0.1 s frames should turn the body 20 degrees a frame for mouse X of 2 and pitch
        // the camera -10 degrees a frame for mouse Y of 1.
        Assert.Equal(60f, body.transform.localRotation.eulerAngles.y, 3);
        Assert.Equal(-30f, camera.localRotation.eulerAngles.x, 3);
    }

    [Theory]
    [InlineData(-1f, 90f)]
    [InlineData(1f, -90f)]
    public void MouseLook_PitchStaysWithin90(float mouseY, float limit)
    {
        Transform camera = MouseLook(new GameObject(), 0f, mouseY);
        // At 10 degrees a frame, 20 frames would reach 200 unclamped; pitch must stop at 90,
        // opposite in sign to mouse Y.
        Play(20);
        Assert.Equal(limit, camera.localRotation.eulerAngles.x, 3);
    }

    [Fact]
    public void PlayerMovement_WalksAlongItsYaw()
    {
        Transform player = Player(0f).transform;
        player.Rotate(Vector3.up * 90f);
        Input.SetAxis("Horizontal", 1f);
        Input.SetAxis("Vertical", 1f);
        Play(10);
        // At yaw 90 the stub gives right (0, 0, -1) and forward (1, 0, 0), so moving along (1, 0,
        // -1) reaches 12 after 1 s.
        Assert.Equal(12f, player.position.x, 3);
        Assert.Equal(-12f, player.position.z, 3);
    }

    [Fact]
    public void PlayerMovement_FallsFasterAndHoldsMinusTwoOnTheGround()
    {
        PlayerMovement movement = Player(1f);
        Play(1);
        // The drop is 0.0981 and then 0.1962, so the fall speed grows by a fixed step each frame.
        Assert.Equal(1f - 0.0981f, movement.transform.position.y, 4);
        Play(1);
        Assert.Equal(1f - 3 * 0.0981f, movement.transform.position.y, 4);
        Play(30);
        Assert.Equal(0f, movement.transform.position.y);
        object velocity = typeof(PlayerMovement).GetField("velocity", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(movement);
        // Grounded velocity y should be -2 with one more frame's -0.981 added.
        Assert.Equal(-2f - 0.981f, ((Vector3)velocity).y, 4);
    }

    [Fact]
    public void STR_EveryConstantIsReachableByItsName()
    {
        FieldInfo[] constants = typeof(STR).GetFields().Where(f => f.IsLiteral).ToArray();
        // Equal counts plus a match for every constant rule out extra entries.
        Assert.Equal(constants.Length, STR.STRING.Count);
        Assert.All(constants, f => Assert.Equal(f.GetValue(null), STR.STRING[f.Name]));
    }

    [Fact]
    public void TmpContent_ShowsTheKeysTextAndChangesTo()
    {
        TextMeshProUGUI text = Label(new GameObject(), "TUTORIAL_GUIDE_1");
        TextMeshProUGUI early = Label(new GameObject(), "MOVE");
        // A ChangeTo before the first frame should survive Start.
        early.GetComponent<TmpContent>().ChangeTo("TUTORIAL_GUIDE_1");
        Play(1);
        Assert.Equal(STR.TUTORIAL_GUIDE_1, text.text);
        Assert.Equal(STR.TUTORIAL_GUIDE_1, early.text);
        text.GetComponent<TmpContent>().ChangeTo("MOVE");
        Play(1);
        Assert.Equal(STR.MOVE, text.text);
    }

    [Fact]
    public void TmpContent_EmptyKeyShowsEmptyTextAndUnknownKeyThrows()
    {
        TextMeshProUGUI text = Label(new GameObject(), "");
        text.text = STR.MOVE;
        Play(1);
        Assert.Equal("", text.text);
        Assert.Throws<KeyNotFoundException>(() => text.GetComponent<TmpContent>().ChangeTo("NO_SUCH_KEY"));
        Label(new GameObject(), "NO_SUCH_KEY");
        // DoNotWrapExceptions in Engine.Call lets the error from Start surface as
        // KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => Play(1));
    }

    [Fact]
    public void SetActive_SwitchesItsObjectOffAtStart()
    {
        GameObject marker = new GameObject();
        TextMeshProUGUI text = Label(marker, "MOVE");
        marker.AddComponent<SetActive>();
        Play(2);
        Assert.False(marker.activeSelf);
        // The label should never show MOVE once its object switches off.
        Assert.Equal("", text.text);
    }

    [Theory]
    [InlineData(typeof(WaitEvent))]
    [InlineData(typeof(WaitEventCopy))]
    public void WaitEvent_FiresOnceAtItsTimer(Type type)
    {
        object wait = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(), null);
        int fired = 0;
        UnityEvent queue = new UnityEvent();
        queue.AddListener(() => fired++);
        Engine.SetField(wait, "queue", queue);
        Engine.SetField(wait, "timer", 1f);
        // The clock reads 0, 0.25, 0.5 and 0.75 in the first four frames and exactly 1.0 in the
        // fifth, because quarters add without rounding, so the event fires in the fifth frame
        // only.
        Play(4, 0.25f);
        Assert.Equal(0, fired);
        Play(1, 0.25f);
        Assert.Equal(1, fired);
        Play(8, 0.25f);
        Assert.Equal(1, fired);
    }
}
