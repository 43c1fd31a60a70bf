using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmRongbayComSetting
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl();
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.LblLogin = new UILabel();
            this.LblUsername = new UILabel();
            this.Username = new UITextBox();
            this.LblPassword = new UILabel();
            this.Password = new UITextBox();
            this.LblOptions = new UILabel();
            this.IsSaveOnlyHasPhone = new UICheckBox();
            this.LblPhoneFormat = new UILabel();
            this.PhoneFormat = new UIComboBox();
            this.LblFilterPhoneInitial = new UILabel();
            this.FilterPhoneInitial = new UITextBox();
            this.FilterPhoneInitialInfo = new UILabel();
            this.LblInterval = new UILabel();
            this.LblIntervalList = new UILabel();
            this.IntervalListMin = new UITextBox();
            this.LblTo1 = new UILabel();
            this.IntervalListMax = new UITextBox();
            this.LblSecond1 = new UILabel();
            this.LblIntervalNextPage = new UILabel();
            this.IntervalNextPageMin = new UITextBox();
            this.LblTo2 = new UILabel();
            this.IntervalNextPageMax = new UITextBox();
            this.LblSecond2 = new UILabel();
            this.LblIntervalDetail = new UILabel();
            this.IntervalDetailMin = new UITextBox();
            this.LblTo3 = new UILabel();
            this.IntervalDetailMax = new UITextBox();
            this.LblSecond3 = new UILabel();
            this.BtnReset = new UISymbolButton();
            this.LblFilterUrls = new UILabel();
            this.FilterUrls = new UITextBox();
            this.Tab1.SuspendLayout();
            this.TabOptions.SuspendLayout();
            this.TabFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab1
            // 
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);
            this.Tab1.Location = new Point(0, 0);
            this.Tab1.Name = "Tab1";
            this.Tab1.SelectedIndex = 0;
            this.Tab1.Size = new Size(560, 400);
            // 
            // TabOptions
            // 
            this.TabOptions.Controls.AddRange(new Control[] {
            this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
            this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat,
            this.LblFilterPhoneInitial, this.FilterPhoneInitial, this.FilterPhoneInitialInfo,
            this.LblInterval, this.LblIntervalList, this.IntervalListMin, this.LblTo1, this.IntervalListMax, this.LblSecond1,
            this.LblIntervalNextPage, this.IntervalNextPageMin, this.LblTo2, this.IntervalNextPageMax, this.LblSecond2,
            this.LblIntervalDetail, this.IntervalDetailMin, this.LblTo3, this.IntervalDetailMax, this.LblSecond3,
            this.BtnReset});
            this.TabOptions.Name = "TabOptions";
            // 
            // Login
            // 
            this.LblLogin.Location = new Point(10, 10);
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Size = new Size(300, 23);
            this.LblUsername.Location = new Point(20, 40);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new Size(110, 23);
            this.Username.Location = new Point(140, 37);
            this.Username.Name = "Username";
            this.Username.Size = new Size(220, 23);
            this.LblPassword.Location = new Point(20, 70);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new Size(110, 23);
            this.Password.Location = new Point(140, 67);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new Size(220, 23);
            // 
            // Options
            // 
            this.LblOptions.Location = new Point(10, 105);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new Size(300, 23);
            this.IsSaveOnlyHasPhone.Location = new Point(20, 130);
            this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
            this.IsSaveOnlyHasPhone.Size = new Size(340, 23);
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.LblPhoneFormat.Location = new Point(20, 160);
            this.LblPhoneFormat.Name = "LblPhoneFormat";
            this.LblPhoneFormat.Size = new Size(110, 23);
            this.LblPhoneFormat.Text = "Phone format";
            this.PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PhoneFormat.Items.AddRange(new object[] { "+639", "09" });
            this.PhoneFormat.Location = new Point(140, 157);
            this.PhoneFormat.Name = "PhoneFormat";
            this.PhoneFormat.Size = new Size(100, 23);
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.LblFilterPhoneInitial.Location = new Point(20, 190);
            this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
            this.LblFilterPhoneInitial.Size = new Size(110, 23);
            this.LblFilterPhoneInitial.Text = "Phone initials";
            this.FilterPhoneInitial.Location = new Point(140, 187);
            this.FilterPhoneInitial.Name = "FilterPhoneInitial";
            this.FilterPhoneInitial.Size = new Size(220, 23);
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            this.FilterPhoneInitialInfo.Location = new Point(140, 215);
            this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
            this.FilterPhoneInitialInfo.Size = new Size(400, 23);
            // 
            // Intervals
            // 
            this.LblInterval.Location = new Point(10, 245);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Size = new Size(300, 23);
            this.LblIntervalList.Location = new Point(20, 272);
            this.LblIntervalList.Name = "LblIntervalList";
            this.LblIntervalList.Size = new Size(110, 23);
            this.IntervalListMin.Location = new Point(140, 269);
            this.IntervalListMin.Name = "IntervalListMin";
            this.IntervalListMin.Size = new Size(50, 23);
            this.LblTo1.Location = new Point(195, 272);
            this.LblTo1.Name = "LblTo1";
            this.LblTo1.Size = new Size(20, 23);
            this.LblTo1.Text = "~";
            this.IntervalListMax.Location = new Point(220, 269);
            this.IntervalListMax.Name = "IntervalListMax";
            this.IntervalListMax.Size = new Size(50, 23);
            this.LblSecond1.Location = new Point(280, 272);
            this.LblSecond1.Name = "LblSecond1";
            this.LblSecond1.Size = new Size(80, 23);
            this.LblIntervalNextPage.Location = new Point(20, 302);
            this.LblIntervalNextPage.Name = "LblIntervalNextPage";
            this.LblIntervalNextPage.Size = new Size(110, 23);
            this.IntervalNextPageMin.Location = new Point(140, 299);
            this.IntervalNextPageMin.Name = "IntervalNextPageMin";
            this.IntervalNextPageMin.Size = new Size(50, 23);
            this.LblTo2.Location = new Point(195, 302);
            this.LblTo2.Name = "LblTo2";
            this.LblTo2.Size = new Size(20, 23);
            this.LblTo2.Text = "~";
            this.IntervalNextPageMax.Location = new Point(220, 299);
            this.IntervalNextPageMax.Name = "IntervalNextPageMax";
            this.IntervalNextPageMax.Size = new Size(50, 23);
            this.LblSecond2.Location = new Point(280, 302);
            this.LblSecond2.Name = "LblSecond2";
            this.LblSecond2.Size = new Size(80, 23);
            this.LblIntervalDetail.Location = new Point(20, 332);
            this.LblIntervalDetail.Name = "LblIntervalDetail";
            this.LblIntervalDetail.Size = new Size(110, 23);
            this.IntervalDetailMin.Location = new Point(140, 329);
            this.IntervalDetailMin.Name = "IntervalDetailMin";
            this.IntervalDetailMin.Size = new Size(50, 23);
            this.LblTo3.Location = new Point(195, 332);
            this.LblTo3.Name = "LblTo3";
            this.LblTo3.Size = new Size(20, 23);
            this.LblTo3.Text = "~";
            this.IntervalDetailMax.Location = new Point(220, 329);
            this.IntervalDetailMax.Name = "IntervalDetailMax";
            this.IntervalDetailMax.Size = new Size(50, 23);
            this.LblSecond3.Location = new Point(280, 332);
            this.LblSecond3.Name = "LblSecond3";
            this.LblSecond3.Size = new Size(80, 23);
            // 
            // BtnReset
            // 
            this.BtnReset.Location = new Point(420, 327);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new Size(120, 28);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // TabFilters
            // 
            this.TabFilters.Controls.Add(this.LblFilterUrls);
            this.TabFilters.Controls.Add(this.FilterUrls);
            this.TabFilters.Name = "TabFilters";
            this.LblFilterUrls.Location = new Point(10, 10);
            this.LblFilterUrls.Name = "LblFilterUrls";
            this.LblFilterUrls.Size = new Size(400, 23);
            this.FilterUrls.Location = new Point(10, 38);
            this.FilterUrls.Multiline = true;
            this.FilterUrls.Name = "FilterUrls";
            this.FilterUrls.ScrollBars = ScrollBars.Vertical;
            this.FilterUrls.Size = new Size(530, 320);
            // 
            // FrmRongbayComSetting
            // 
            this.ClientSize = new Size(560, 440);
            this.Controls.Add(this.Tab1);
            this.Name = "FrmRongbayComSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ButtonOkClick += new System.EventHandler(this.btnOK_Click);
            this.Load += new System.EventHandler(this.FrmRongbayComSetting_Load);
            this.Tab1.ResumeLayout(false);
            this.TabOptions.ResumeLayout(false);
            this.TabFilters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
