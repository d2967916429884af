// Stand-in for TextMeshPro: a label that only holds its text.
using UnityEngine;

namespace TMPro;

public class TextMeshProUGUI : Component
{
    public string text = "";
}
