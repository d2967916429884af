/*
 * Shows text from STR.STRING in the attached TextMeshProUGUI, reassigning it every frame.
 */
using UnityEngine;
using TMPro;

public class TmpContent : MonoBehaviour
{
    [SerializeField] string content = "";

    TextMeshProUGUI myText;
    bool changed;

    void Start()
    {
        myText = GetComponent<TextMeshProUGUI>();

        // A key set by ChangeTo before Start is already resolved, so it is not looked up again.
        if (content != "" && !changed)
        {
            content = STR.STRING[content];
        }
    }

    void Update()
    {
        myText.text = content;

    }

    public void ChangeTo(string change)
    {
        content = STR.STRING[change];
        changed = true;
    }
}
