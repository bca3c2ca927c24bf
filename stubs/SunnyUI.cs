// Stand-in for SunnyUI (Sunny.UI), which no registry here serves: plain WinForms controls
// with only the members that Obsalin calls.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Dialog with OK and Cancel at its bottom; a derived form wires btnOK.Click to its own handler.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(buttons);
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UISymbolButton : Button { }

    /// <summary>
    /// One settings instance per type, made on first use.
    /// </summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        static TConfig current;
        public static TConfig Current => current ?? (current = new TConfig());
    }
}
