/*
 * Holds the interface text as string constants and a static dictionary that maps each constant's
 * name to its value, so components can look up text by a key string.
 */
using System.Collections.Generic;
using UnityEngine;

public class STR
{
    public const string SERVICE_NAME = "생생인지플러스";

    // 튜토리얼
    public const string TUTORIAL_GUIDE_1 = "생생인지플러스에 오신 걸 환영합니다! 튜토리얼을 통해 둘러보기 준비를 돕겠습니다.";
    public const string TUTORIAL_GUIDE_2 = "먼저 HMD를 착용한 상태에서 고개를 돌려 주위를 둘러보세요.";
    public const string TUTORIAL_GUIDE_3 = "이제 가상의 손으로 뭘 할 수 있는지 볼까요? 먼저 주먹을 움켜쥐려면 중지로 그립 버튼을 쥐고 있으세요.";
    public const string TUTORIAL_GUIDE_4 = "가리키려면 그립 버튼을 쥔 상태로 검지만 떼세요.";
    public const string TUTORIAL_GUIDE_5 = "이제 검지를 이용해 앞에 있는 버튼을 누르세요.";
    /// <summary>
    /// The \n in these strings starts a new line in the displayed text.
    /// </summary>
    public const string TUTORIAL_GUIDE_6 = "이제 이동하는 법을 익혀볼까요? 화면에 보이는 '이동하기' 마커를 선택해주세요.\n(컨트롤러로 마커를 가르켜 보세요.)";
    public const string TUTORIAL_GUIDE_7 = "잘하셨습니다. 다시 앞에 보이는 '이동하기' 마커를 선택하여 원래 위치로 돌아가보죠.";
    public const string TUTORIAL_GUIDE_8 = "물체를 집으려면 중지로 그립 버튼을 쥔 상태를 유지하면 됩니다.";
    public const string TUTORIAL_GUIDE_9 = "손을 뻗어서 그립 버튼을 쥔 상태를 유지하여 물체를 쥐어보세요.";
    public const string TUTORIAL_GUIDE_10 = "수고하셨습니다. 이것으로 튜토리얼을 마치겠습니다.";

    // 개별 튜토리얼.
    public const string TUTORIAL_GUIDE_11 = "그립 버튼을 쥐어 주먹을 옮켜쥐세요.";
    public const string TUTORIAL_GUIDE_12 = "블록을 향해 손을 뻗어\n 그립 버튼을 누르고 유지하세요.";
    public const string TUTORIAL_GUIDE_13 = "놓으려면 그립 버튼을 떼세요.";
    public const string TUTORIAL_GUIDE_14 = "검지로 버튼을 누르세요";

    public const string MOVE = "이동하기";

    /// <summary>
    /// Keys must be spelled exactly as the constant names, since the indexer used by TmpContent
    /// throws KeyNotFoundException for any other key, and a duplicate key here would make type
    /// initialization fail. A new constant is reachable by name only once it has its own entry.
    /// </summary>
    public static Dictionary<string, string> STRING = new Dictionary<string, string>() {
        { "SERVICE_NAME", SERVICE_NAME},
        { "TUTORIAL_GUIDE_1", TUTORIAL_GUIDE_1},
        { "TUTORIAL_GUIDE_2", TUTORIAL_GUIDE_2},
        { "TUTORIAL_GUIDE_3", TUTORIAL_GUIDE_3},
        { "TUTORIAL_GUIDE_4", TUTORIAL_GUIDE_4},
        { "TUTORIAL_GUIDE_5", TUTORIAL_GUIDE_5},
        { "TUTORIAL_GUIDE_6", TUTORIAL_GUIDE_6},
        { "TUTORIAL_GUIDE_7", TUTORIAL_GUIDE_7},
        { "TUTORIAL_GUIDE_8", TUTORIAL_GUIDE_8},
        { "TUTORIAL_GUIDE_9", TUTORIAL_GUIDE_9},
        { "TUTORIAL_GUIDE_10", TUTORIAL_GUIDE_10},
        { "TUTORIAL_GUIDE_11", TUTORIAL_GUIDE_11},
        { "TUTORIAL_GUIDE_12", TUTORIAL_GUIDE_12},
        { "TUTORIAL_GUIDE_13", TUTORIAL_GUIDE_13},
        { "TUTORIAL_GUIDE_14", TUTORIAL_GUIDE_14},
        { "MOVE", MOVE }

    };
}
