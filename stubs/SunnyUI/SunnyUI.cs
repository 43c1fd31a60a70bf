// Stand-in for the Sunny.UI control library, which no package registry here serves: thin
// subclasses of the Windows Forms controls, with only the members the plug-in calls.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        /// <summary>Shows a short notice over the window without waiting for the user.</summary>
        public void ShowWarningTip(string text) => new ToolTip().Show(text, this, 10, 10, 3000);
    }

    /// <summary>A dialog with OK and Cancel at the bottom.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK" };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel" };
        public event EventHandler ButtonOkClick;
        public bool IsOK { get; private set; }
        private bool stay;

        /// <summary>Set to None by the OK handler, it keeps the dialog open.</summary>
        public new DialogResult DialogResult { get => base.DialogResult; set { stay = value == DialogResult.None; base.DialogResult = value; } }

        public UIEditForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(bar);
            btnOK.Click += (s, e) => { stay = false; ButtonOkClick?.Invoke(this, e); if (stay) return; IsOK = true; DialogResult = DialogResult.OK; Close(); };
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    /// <summary>One shared instance of a settings class, made on first use.</summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;
        public static TConfig Current => current ??= new TConfig();
    }
}
