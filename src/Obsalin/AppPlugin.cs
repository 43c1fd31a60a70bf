/*
 * Wraps one account as a host plugin: it creates the main window and template window once at
 * construction, then forwards the host's stop, reset and start calls to the main window.
 */
using Newtonsoft.Json;
using Obsalin.Plugins;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmRongbayCom FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, object frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmRongbayCom(account, (dynamic)frmMenu);
            // Built after FrmPlugin because the template window receives it.
            FrmTemplate = new FrmTemplate(account, (dynamic)frmMenu, FrmPlugin);
        }
        public string Name()
        {
            // Joins the account code and id with a separator decoded at run time.
            return Account.Code + Module1.SERT("\uDF5A", 1415765875) + Account.Id;
        }
        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
        public async Task Start()
        {
            FrmPlugin.Start();
        }
    }
}
