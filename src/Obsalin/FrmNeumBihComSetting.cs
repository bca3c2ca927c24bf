/*
 * Provides an options dialog that loads an AppSettings into its controls, shows translated
 * captions and previews the phone-prefix filter. The constructor registers the form in
 * App.TranslateForms and applies the current translations, and Load then fills the controls from
 * Session.Cfg. The phone-format, phone-prefix and phone-only handlers write their values straight
 * into the shared Session.Cfg. SdhInit stays false until Load has filled the controls, so the
 * prefix preview is not rebuilt while the fields are half set.
 */
namespace Obsalin
{
    using Obsalin.Shared;
    using Sunny.UI;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FrmNeumBihComSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// False during construction and the first SetCfg; Load sets it true so later edits refresh
        /// the phone-prefix preview.
        /// </summary>
        private bool SdhInit;
        private IContainer components;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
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

        public FrmNeumBihComSetting(AppSession session)
        {
            this.SdhInit = false;
            this.components = null;
            this.InitializeComponent();
            this.Session = session;
            // Gives both tab pages the form's background colour.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs even before SdhInit is set, so the value SetCfg selects is already saved to
            // Session.Cfg.
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if (this.SdhInit)
            {
                this.SetFilterPhoneInitial();
            }
        }

        private void FrmNeumBihComSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(this.Session.Cfg);
            // Set only after SetCfg, so the events SetCfg raises skip the preview; the next line
            // then builds it once from the filled fields.
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Loads defaults into the controls; because SdhInit is already true, the phone
            // handlers also write the defaults into Session.Cfg.
            this.SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit)
            {
                this.SetFilterPhoneInitial();
            }
        }

        /// <summary>
        /// Copies every setting into its control; intervals are shown with ToString and edited as
        /// text.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // Cleared first so an empty stored password does not leave the previous text in place.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when no item matches, which leaves the combo box with
            // nothing selected.
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
            {
                // The stored password is kept encrypted and shown decrypted.
                this.Password.Text = cfg.Password.DecryptRSA("");
            }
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
            // Reads every caption from the active translation, so calling it again relabels the
            // open form.
            CT current = BaseConfig<CT>.Current;
            this.Text = current.Options;
            this.TabOptions.Text = current.Options;
            this.TabFilters.Text = current.Filters;
            this.LblLogin.Text = current.Login;
            this.LblUsername.Text = current.Username;
            this.LblPassword.Text = current.Password;
            this.LblOptions.Text = current.Options;
            this.IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
            this.LblInterval.Text = current.Interval;
            this.LblIntervalList.Text = current.GetList;
            this.LblIntervalNextPage.Text = current.NextPage;
            this.LblIntervalDetail.Text = current.GetDetail;
            this.LblSecond1.Text = current.Seconds;
            this.LblSecond2.Text = current.Seconds;
            this.LblSecond3.Text = current.Seconds;
            this.LblFilterUrls.Text = current.FilterBlockedUrls;
            this.BtnReset.Text = current.ResetDefault;
        }

        /// <summary>
        /// Strips "|" from the prefix list, stores it in Session.Cfg and shows each prefix joined
        /// to the part of the phone format that GetBetween finds between "@" and ")".
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string str = "";
            try
            {
                // "|" is removed because it is the separator of the joined preview built below.
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("|", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    string between = StringHelper.GetBetween(this.PhoneFormat.Text, "@", ")");
                    if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                    {
                        // Prefixes are entered separated by "/". For example, if GetBetween
                        // returns "86" and the field holds "13/15", the preview becomes
                        // "8613|8615".
                        string[] phones = this.FilterPhoneInitial.Text.Split("/", StringSplitOptions.None);
                        var list = new System.Collections.Generic.List<string>();
                        foreach (var p in phones)
                        {
                            list.Add($"{between}{p}");
                        }
                        str = string.Join("|", list);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the preview string stays empty, so only the caption is shown.
                App.Debug("SetFilterPhoneInitial Error" + ex.Message, "");
            }
            // Runs even when the format or the prefix field is empty; the caption then follows a
            // full-width space with an empty preview.
            this.FilterPhoneInitialInfo.Text = str + "　" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when it exists, then lets the base form
            // dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
