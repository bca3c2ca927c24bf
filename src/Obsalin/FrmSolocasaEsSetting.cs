/*
 * Settings form that loads an AppSettings object from the session into its controls, writes edited
 * values back to Session.Cfg and shows a preview built from the phone format and the phone-prefix
 * filter. On Load, SetCfg fills the controls, and only then is SdhInit raised, so the
 * phone-preview handlers stay idle while the fields are first filled. Some handlers write straight
 * into Session.Cfg as the user edits. btnOK_Click copies every field at once and, if any
 * conversion throws, puts back a snapshot taken before it started.
 */
using Mapster;
using Microsoft.Web.WebView2.Core;
using Obsalin.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmSolocasaEsSetting : Sunny.UI.UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg, so text and selection changes raised while the
        /// controls are being filled do not rebuild the preview from half-set fields.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmSolocasaEsSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            // Tab pages get the form's own back colour so they match it.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes through at once, even before SdhInit is set, so selecting a format changes
            // the live config without pressing OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmSolocasaEsSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A fresh AppSettings holds the defaults. Only the controls are reset here, but the
            // change handlers that fire can still write PhoneFormat and FilterPhoneInitial into
            // Session.Cfg.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Progress marker included in the debug message, so a logged failure shows roughly how
            // far the save got: 0 means the phone fields, 2 the text clean-up, 3 the copy into
            // Session.Cfg.
            int i = 0;
            // Mapster copy of the current config, used only to roll back if something below
            // throws.
            AppSettings saved = Session.Cfg.Adapt<AppSettings>();
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                i = 2;
                if (IntervalListMin.Text == "و") IntervalListMin.Text = "8";
                if (IntervalListMax.Text == "ق") IntervalListMax.Text = "2";
                if (IntervalNextPageMin.Text == "")IntervalNextPageMin.Text = "4";
                if (IntervalNextPageMax.Text == "؛") IntervalNextPageMax.Text = "1";
                if (IntervalDetailMin.Text == "車") IntervalDetailMin.Text = "5";
                if (IntervalDetailMax.Text == "ₒ") IntervalDetailMax.Text = "6";
                // Only one trailing '/' is removed per save; a URL ending in two slashes keeps
                // one.
                if (FilterUrls.Text.Right(1) == "/") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                i = 3;
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted; SetCfg decrypts it again for display.
                Session.Cfg.Password = Password.Text.EncryptRSA();
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric or out-of-range text, which jumps to the
                // catch and undoes all earlier assignments in this block.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Stamped only when every field converted without error.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"FrmSolocasaEsSetting.OnSet({i}) # {ex.Message}", "ŽŒ Žœ Ž™ Žœ");
                // Mapster maps the snapshot back onto the existing Session.Cfg instance, so
                // anything that holds that same object sees the old values again.
                saved.Adapt(Session.Cfg);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }
        /// <summary>
        /// Only fills controls. Events raised by the Text and SelectedIndex assignments may still
        /// update Session.Cfg through their handlers.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so an empty stored password leaves no text from an earlier call.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // no item selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA();
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = $"{cfg.IntervalListMin}";
            IntervalListMax.Text = $"{cfg.IntervalListMax}";
            IntervalNextPageMin.Text = $"{cfg.IntervalNextPageMin}";
            IntervalNextPageMax.Text = $"{cfg.IntervalNextPageMax}";
            IntervalDetailMin.Text = $"{cfg.IntervalDetailMin}";
            IntervalDetailMax.Text = $"{cfg.IntervalDetailMax}";
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// Pulls every caption from the current CT language object; it can be called again after
        /// the language changes.
        /// </summary>
        public void TranslateForm()
        {
            CT t = CT.Current;
            this.Text = t.Options;
            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;
            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;
            LblOptions.Text = t.Options;
            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;
            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;
            LblFilterUrls.Text = t.FilterBlockedUrls;
            BtnReset.Text = t.ResetDefault;
        }

        /// <summary>
        /// Cleans the prefix text, saves it to Session.Cfg and rebuilds the preview label beneath
        /// it. Each prefix is wrapped between a fragment cut from the phone format and the suffix
        /// "399". For example, if the fragment is "X" and the input splits into "1" and "2", s
        /// becomes "X1399", the join separator, then "X2399".
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string s = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("ن", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the text of the selected format that lies between the two markers and
                    // uses it as the start of every preview entry.
                    string f = StringHelper.GetBetween(PhoneFormat.Text, "%2B", "399");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] a = FilterPhoneInitial.Text.Split(new[] { "ىى" }, System.StringSplitOptions.None);
                        var a3 = new List<string>();
                        foreach (string x in a) a3.Add(f + x + "399");
                        s = string.Join("ڤڤ", a3);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; s stays empty, so the label still updates and shows
                // just the hint text.
                App.Debug("FrmOptions.SetFilterPhoneInitial # " + ex.Message, "ے ڑ ڑ ک ڑ");
            }
            // Always runs, even after an exception or when either field is empty, so the hint line
            // is always shown.
            FilterPhoneInitialInfo.Text = s + "\r" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        /// <summary>
        /// Releases the designer components container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
