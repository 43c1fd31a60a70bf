/*
 * Settings dialog that copies an AppSettings object into its controls, and on OK writes the edited
 * values back into the session's configuration. On load, SetCfg fills the controls from
 * Session.Cfg. SdhInit is then set, so the phone-prefix preview starts refreshing as the prefix
 * text or phone format changes. A few handlers write to Session.Cfg at once, while most fields are
 * committed only by btnOK_Click, which checks the six interval boxes first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static Module1;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmRongbayComSetting : UIEditForm
    {
        /// <summary>
        /// SdhInit stays false while SetCfg fills the controls during Load, so the change handlers
        /// skip SetFilterPhoneInitial until every control holds its value.
        /// </summary>
        AppSession Session; bool SdhInit = false;
        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblTo1;
        private UITextBox IntervalListMax;
        private UILabel LblTo2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblTo3;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;
        public FrmRongbayComSetting(AppSession session)
        {
            InitializeComponent();
            this.Session = session;
            // Both tab pages take the form's background colour so they blend with it.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            // Registers the form in App.TranslateForms and applies the current language texts
            // right away.
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes straight into the session config on every selection change, so a change here
            // is kept even if the dialog is later cancelled.
            Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if (SdhInit) this.SetFilterPhoneInitial();
        }
        private void FrmRongbayComSetting_Load(object sender, EventArgs e)
        {
            // SetCfg can raise SelectedIndexChanged while SdhInit is still false, so the preview
            // is built once afterwards instead of mid-fill.
            SetCfg(Session.Cfg);
            SdhInit = true;
            this.SetFilterPhoneInitial();
        }
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings without replacing Session.Cfg. The
            // handlers that write through, such as the phone format and the check box, still
            // update it.
            this.SetCfg(new AppSettings());
        }
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            // Like the phone format, this setting is stored the moment it changes rather than on
            // OK.
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            int I = 0;
            try
            {
                I = 1;
                Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                I = 2;
                // Each interval box whose text matches one SERT value is given another SERT value
                // before the numeric check runs.
                if (IntervalListMin.Text == "" + SERT("㘡", 1415329297)) IntervalListMin.Text = SERT("븎", 1657323071);
                if (IntervalListMax.Text == "" + SERT("\uA7E4", 599369684)) IntervalListMax.Text = SERT("揓", 1557881830);
                if (IntervalNextPageMin.Text == "" + SERT("鑽", 535204941)) IntervalNextPageMin.Text = SERT("\uF110", 1336078625);
                if (IntervalNextPageMax.Text == "" + SERT("ꑕ", 634496101)) IntervalNextPageMax.Text = SERT("㵗", 1370176866);
                if (IntervalDetailMin.Text == "" + SERT("欲", 226061058)) IntervalDetailMin.Text = SERT("湗", 1893625446);
                if (IntervalDetailMax.Text == "" + SERT("욨", 916375192)) IntervalDetailMax.Text = SERT("랟", 1239725994);
                // If the last character of the URL filter text matches a SERT value, it is cut off
                // before the text is stored.
                if (StringHelper.Right(FilterUrls.Text, 1) == "" + SERT("麏", 232300275)) { FilterUrls.Text = StringHelper.Left(this.FilterUrls.Text, this.FilterUrls.Text.Length - 1); }
                // When any interval box does not parse as an int, DialogResult.None keeps the
                // dialog open, a tip shows the bad text, and nothing from stage 3 is saved. Stage
                // 1 has already written the phone fields by then.
                foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax })
                    if (!int.TryParse(box.Text, out _)) { this.DialogResult = DialogResult.None; this.ShowWarningTip(LblInterval.Text + ": " + box.Text); return; }
                I = 3;
                Session.Cfg.Username = Username.Text;
                // The password is stored only in encrypted form, and SetCfg decrypts it again for
                // display.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 cannot fail on these boxes here, because the loop above has
                // already checked that each one parses.
                Session.Cfg.IntervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = this.FilterUrls.Text;
                // LastUpdate is stamped only after every field has been copied over.
                Session.LastUpdate = DateTime.UtcNow;
            } catch (Exception Ex) { App.Debug($"[FrmSetting.btnOK_Click.I:{I}] : {Ex.Message}", SERT("诱诖诞诗", 1388415928)); }
        }
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) this.SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only fills controls, but setting PhoneFormat, the check box and the prefix text can
        /// raise their change handlers, which write back into Session.Cfg.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // The password box is cleared first, so an empty stored password leaves it blank
            // instead of showing the previous value.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false) this.Password.Text = cfg.Password.DecryptRSA("");
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            this.FilterUrls.Text = cfg.FilterUrls;

        }
        public void TranslateForm()
        {
            // Every label and caption is read from the current CT language config, so calling this
            // again after a language switch refreshes the form.
            CT e = BaseConfig<CT>.Current;
            this.Text = e.Options;
            this.TabOptions.Text = e.Options;
            this.TabFilters.Text = e.Filters;
            this.LblLogin.Text = e.Login;
            this.LblUsername.Text = e.Username;
            this.LblPassword.Text = e.Password;
            this.LblOptions.Text = e.Options;
            this.IsSaveOnlyHasPhone.Text = e.IsSaveOnlyHasPhone;
            this.LblInterval.Text = e.Interval;
            this.LblIntervalList.Text = e.GetList;
            this.LblIntervalNextPage.Text = e.NextPage;
            this.LblIntervalDetail.Text = e.GetDetail;
            this.LblSecond1.Text = e.Seconds;
            this.LblSecond2.Text = e.Seconds;
            this.LblSecond3.Text = e.Seconds;
            this.LblFilterUrls.Text = e.FilterBlockedUrls;
            this.BtnReset.Text = e.ResetDefault;
        }
        /// <summary>
        /// Builds a preview for each prefix: the part of the phone format between two SERT markers,
        /// then the prefix, then a SERT suffix. The entries are joined with a SERT separator. It
        /// also saves the prefix text to Session.Cfg after removing a SERT character.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string Info = "";
            try
            {
                // The assignment can raise FilterPhoneInitial_TextChanged, which calls this method
                // again while SdhInit is true.
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(SERT("\u1A9B", 1047993020), "");
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                // If either the format or the prefix text is empty, Info stays empty and the label
                // shows only the trailing text.
                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    var tmp = StringHelper.GetBetween(PhoneFormat.Text, "" + SERT("铼", 1606194388), SERT("흷", 822466398));
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        var datas = this.FilterPhoneInitial.Text.Split("" + SERT("褐", 1662057051), StringSplitOptions.None);
                        List<string> lst = new List<string>();
                        foreach (var item in datas) lst.Add(tmp + item + SERT("២២", 170530714));
                        Info = string.Join(SERT("䯹䯵", 454314965), lst);
                    }
                }
            } catch (Exception Ex) { App.Debug("[错误]:" + Ex.Message, SERT("쯚쯭쯭쯰쯭", 1535298463)); }
            // Runs even after an exception, so the label always gets the PhoneInitial caption,
            // with or without the preview.
            this.FilterPhoneInitialInfo.Text = Info + "" + SERT("釢釬", 2029031884) + BaseConfig<CT>.Current.PhoneInitial;
        }
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only when disposing
            // is true and it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
