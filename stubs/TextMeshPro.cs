// Stand-in for TextMesh Pro, not the real thing.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component
{
    public string text = "";
    /// <summary>
    /// Unlike TextMesh Pro, ToString gives the quoted text.
    /// </summary>
    public override string ToString() => $" \"{text}\"";
}
