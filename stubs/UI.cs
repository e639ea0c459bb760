// Stand-ins for TextMeshPro (TMPro) and Unity UI (UnityEngine.UI): the text and colour a hotbar slot shows.
namespace TMPro
{
    public class TMP_Text : UnityEngine.Component { public string text; }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Color color; }
}
