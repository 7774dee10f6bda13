// Stand-in for the MetroFramework control library (not served by NuGet): plain WinForms
// subclasses carrying only the members BmsHmi uses. It draws nothing of its own.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Blue
    }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public bool DisplayHeader { get; set; } = true;
    }
}

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        public string PromptText { get; set; } = "";
        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroLabel : Label
    {
    }
}

namespace MetroFramework.Components
{
    public class MetroToolTip : ToolTip
    {
    }
}
