/*
 * A settings dialog that copies an AppSettings object into its controls and writes edits back into
 * Session.Cfg. Load fills the controls through SetCfg and then sets SdhInit, so the phone-initial
 * preview is rebuilt only once the controls are populated. The reset button reuses SetCfg with a
 * new default AppSettings. The phone format, checkbox and phone-initial fields write to
 * Session.Cfg as soon as they change. Login, interval and URL-filter fields are committed only
 * when the dialog closes with OK.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmLocantoDeSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg, so change events raised while SetCfg assigns Text
        /// and SelectedIndex do not rebuild the preview from half-filled controls.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListTo;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageTo;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailTo;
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

        public FrmLocantoDeSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            App.TranslateForms.Add(this);

            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This writes straight to the session, so closing the dialog without OK does not undo
            // a format change.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            // Writing the format works before SdhInit is set, but the preview is only rebuilt
            // after Load.
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmLocantoDeSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // This only refills the controls. Session.Cfg changes through the change handlers that
            // fire during SetCfg, and the remaining fields change only if the dialog then closes
            // with OK.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            // Like the phone format, this takes effect immediately rather than on OK.
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmLocantoDeSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On any result other than OK, these fields keep their previous values in Session.Cfg.
            if (DialogResult != DialogResult.OK) return;
            Session.Cfg.Username = Username.Text;
            // An empty password is stored as "". Otherwise the text is encrypted with an argument
            // that must match the one SetCfg passes to DecryptRSA, or the stored value cannot be
            // read back.
            Session.Cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Password.Text.EncryptRSA(Module1.SERT("dǑȨǥȴǢȸǥǑǪǻǺǸǽ",502947595));
            // Each bound is parsed on its own. Text such as "abc" or "" leaves the earlier value
            // in place instead of failing.
            if (int.TryParse(IntervalListMin.Text, out int listMin)) Session.Cfg.IntervalListMin = listMin;
            if (int.TryParse(IntervalListMax.Text, out int listMax)) Session.Cfg.IntervalListMax = listMax;
            if (int.TryParse(IntervalNextPageMin.Text, out int nextPageMin)) Session.Cfg.IntervalNextPageMin = nextPageMin;
            if (int.TryParse(IntervalNextPageMax.Text, out int nextPageMax)) Session.Cfg.IntervalNextPageMax = nextPageMax;
            if (int.TryParse(IntervalDetailMin.Text, out int detailMin)) Session.Cfg.IntervalDetailMin = detailMin;
            if (int.TryParse(IntervalDetailMax.Text, out int detailMax)) Session.Cfg.IntervalDetailMax = detailMax;
            Session.Cfg.FilterUrls = FilterUrls.Text;
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so that a config without a password does not keep the previous text
            // in the box.
            Password.Text = "";
            // After Load, this assignment raises TextChanged. That runs SetFilterPhoneInitial,
            // which copies the value into Session.Cfg.
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which clears the selection. The
            // resulting SelectedIndexChanged writes the combo text back to
            // Session.Cfg.PhoneFormat.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false)
            {
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("dǑȨǥȴǢȸǥǑǪǻǺǸǽ",502947595));
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // Labels not assigned here, such as those for the phone format and phone initials,
            // keep their designer text.
            CT ct = CT.Current;
            Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                // The cleaned text is written back to the box and to the session before any
                // preview is built, so the stored value matches what is shown.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("\u0FEB", 164630476), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (string.IsNullOrEmpty(PhoneFormat.Text) == false && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // The prefix is whatever StringHelper.GetBetween finds in the selected format
                    // between the two given marker strings.
                    string prefix = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("\uEB4C", 1704651620), Module1.SERT("晛", 583231090));
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // StringSplitOptions.None keeps empty entries, so a trailing separator
                        // yields an empty initial that still receives the prefix and suffix.
                        string[] initials = FilterPhoneInitial.Text.Split(new[] { Module1.SERT("娯", 633362964) }, StringSplitOptions.None);
                        List<string> formattedInitials = new List<string>();
                        foreach (string initial in initials)
                        {
                            formattedInitials.Add(prefix + initial + Module1.SERT("屹屹", 562781185));
                        }

                        info = string.Join(Module1.SERT("픪픦", 422565126), formattedInitials);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and leaves info empty, because info is assigned only
                // after the join succeeds.
                App.Debug(Module1.SERT("⑮⍳⍴⎵⍴⏶⍸⌾⏴⍶", 1507599438) + ex.Message, Module1.SERT("ಜಫಫಶಫ", 1454705881));
            }
            // The label is updated on every call, even when there is no preview, and the
            // PhoneInitial text is always appended.
            FilterPhoneInitialInfo.Text = info + Module1.SERT("퐞퐐", 899208240) + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is released only on an explicit
            // dispose, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
