// Stand-in for the InlineText rich-text component (a UGUI Text with inline emoji; no such package here): a Text that also keeps the colour string of its links.
using UnityEngine.UI;

public class InlineText : Text
{
    // Hex colour (for example "#ffcc00") used for link or emoji markup in the text.
    public string itColor;
}
