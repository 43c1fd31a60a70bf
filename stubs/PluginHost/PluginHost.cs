// Stand-in for the host program that loads plug-ins, which can't be had here: the plug-in
// interface, the account and the template window it hands on, a menu window, and a Main that
// loads one plug-in assembly named on the command line and shows it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Plugins
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        void Stop();
        void ResetCount();
        Task Start();
    }

    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }

    /// <summary>A plain window that shows the plug-in's main window inside itself.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, Form menu, Form pluginForm)
        {
            ClientSize = pluginForm.ClientSize;
            pluginForm.TopLevel = false;
            pluginForm.FormBorderStyle = FormBorderStyle.None;
            pluginForm.Dock = DockStyle.Fill;
            Controls.Add(pluginForm);
            pluginForm.Show();
        }
    }

    /// <summary>The host's menu: Start, Reset count and Stop call the loaded plug-in.</summary>
    public class FrmMenu : Form
    {
        public IPlugin2 Plugin;
        public readonly Button BtnStart, BtnResetCount, BtnStop;

        public FrmMenu()
        {
            Text = "Menu";
            ClientSize = new System.Drawing.Size(300, 40);
            BtnStart = Add("Start", () => Plugin.Start());
            BtnResetCount = Add("Reset count", () => Plugin.ResetCount());
            BtnStop = Add("Stop", () => Plugin.Stop());
        }

        private Button Add(string text, Action click)
        {
            var button = new Button { Text = text, Left = 10 + Controls.Count * 95, Top = 8, Width = 90 };
            button.Click += (s, e) => click();
            Controls.Add(button);
            return button;
        }
    }

    public static class Program
    {
        /// <summary>Creates the plug-in found in the assembly at path and returns its window, titled with its name.</summary>
        public static FrmTemplate Open(string path, Account account, FrmMenu menu)
        {
            var type = Assembly.LoadFrom(path).GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
            menu.Plugin = (IPlugin2)Activator.CreateInstance(type, account, menu);
            var form = menu.Plugin.PluginForm();
            form.Text = menu.Plugin.Name();
            return form;
        }

        [STAThread]
        private static void Main(string[] args)
        {
            var menu = new FrmMenu();
            var form = Open(Path.GetFullPath(args[0]), new Account { Code = "demo", Id = "1" }, menu);
            menu.Show();
            Application.Run(form);
        }
    }
}
