// Stand-in for TextMeshPro (Unity's text package, which no registry here serves): the UI text component the views
// write to. No drawing: it keeps its text. The project's own src/TMPro files are its copies of the package's enums
// and structs.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text { get; set; }
    }
}
