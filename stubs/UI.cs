// A plain stand-in for Unity's UI and TMPro: the scripts name UnityEngine.UI and set a label's text.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
