// Stand-in for TextMeshPro: a plain replacement written from this project's scripts, not the package.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";

        public void SetText(string sourceText)
        {
            text = sourceText;
        }
    }

    /// <summary>
    /// An input field hands each typed character to its validator; the validator writes the text and the caret.
    /// </summary>
    public abstract class TMP_InputValidator
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
