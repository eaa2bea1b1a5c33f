/*
 * Drives the real settings dialog modally: Show opens it, runs edits or checks once it is on
 * screen, then presses OK or Cancel, after which tests inspect AppSession.Cfg. Controls are found
 * by reflection on their private field names, so renaming a control field breaks these tests. The
 * last tests cover AppSession.SetData, OlxUser JSON binding and StringHelper.GetBetween.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class Tests
{
    // Shows the dialog as the program does, runs act once it is on screen, then presses OK or Cancel.
    static FrmLocantoDeSetting Show(AppSession session, Action<Func<string, Control>> act, bool ok = false)
    {
        FrmLocantoDeSetting form = new FrmLocantoDeSetting(session);
        // Reads a private instance field by name; an unknown name makes GetField return null, so
        // the lookup throws and Show reports it through error.
        Func<string, Control> ctl = name => (Control)typeof(FrmLocantoDeSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        Exception error = null;
        form.Shown += (s, e) =>
        {
            // Keeping the exception lets the button still be pressed, so ShowDialog returns
            // instead of the test waiting on an open dialog.
            try { act(ctl); } catch (Exception ex) { error = ex; }
            (ok ? form.AcceptButton : form.CancelButton).PerformClick();
        };
        form.ShowDialog();
        // Turns a failure inside the handler into a test failure on the test's own thread.
        Assert.Null(error);
        return form;
    }

    static AppSession NewSession()
    {
        return new AppSession("LocantoDe", "Locanto DE", new AppSettings());
    }

    [Fact]
    public void LoadShowsSettingsAndCaptions()
    {
        AppSession session = NewSession();
        session.Cfg.Username = "anna";
        // Cfg holds the password encrypted under the same container name the other tests decrypt
        // with; the dialog is expected to show it as plain text.
        session.Cfg.Password = "secret".EncryptRSA(Module1.SERT("dǑȨǥȴǢȸǥǑǪǻǺǸǽ", 502947595));
        session.Cfg.IntervalListMin = 3;
        session.Cfg.IntervalDetailMax = 9;
        session.Cfg.FilterUrls = "a.de";
        FrmLocantoDeSetting form = Show(session, ctl =>
        {
            Assert.Equal("anna", ctl("Username").Text);
            Assert.Equal("secret", ctl("Password").Text);
            Assert.Equal("3", ctl("IntervalListMin").Text);
            Assert.Equal("9", ctl("IntervalDetailMax").Text);
            Assert.Equal("a.de", ctl("FilterUrls").Text);
            Assert.Equal(CT.Current.Login, ctl("LblLogin").Text);
            Assert.Equal(CT.Current.GetDetail, ctl("LblIntervalDetail").Text);
            // Guards against the detail caption being reused for the list row.
            Assert.NotEqual(ctl("LblIntervalDetail").Text, ctl("LblIntervalList").Text);
        });
        Assert.Equal(CT.Current.Options, form.Text);
        Assert.Contains(form, App.TranslateForms);
    }

    [Fact]
    public void PhoneFormatAndInitialsReachCfg()
    {
        AppSession session = NewSession();
        string info = null, empty = null;
        // Show defaults to Cancel here, yet both values reach Cfg, so these handlers write Cfg as
        // the values change rather than on OK.
        Show(session, ctl =>
        {
            ((ComboBox)ctl("PhoneFormat")).SelectedIndex = 1;
            ctl("FilterPhoneInitial").Text = "151";
            info = ctl("FilterPhoneInitialInfo").Text;
            ctl("FilterPhoneInitial").Text = "";
            empty = ctl("FilterPhoneInitialInfo").Text;
        });
        // SelectedIndex 1 is stored as the item's text, not its index.
        Assert.Equal("International (+49)", session.Cfg.PhoneFormat);
        Assert.Equal("", session.Cfg.FilterPhoneInitial);
        Assert.Contains("151", info);
        Assert.EndsWith(CT.Current.PhoneInitial, info);
        // The expected text is built from the same call and caption, so the check does not depend
        // on what that call returns.
        Assert.Equal(Module1.SERT("퐞퐐", 899208240) + CT.Current.PhoneInitial, empty);
    }

    [Fact]
    public void SaveOnlyHasPhoneReachesCfg()
    {
        AppSession session = NewSession();
        // Cancel closes this dialog, yet the checkbox state is already in Cfg.
        Show(session, ctl => ((CheckBox)ctl("IsSaveOnlyHasPhone")).Checked = true);
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
    }

    [Fact]
    public void ResetShowsDefaults()
    {
        // Fresh defaults to compare against, so the test follows any change to AppSettings'
        // initial values.
        AppSettings defaults = new AppSettings();
        Show(NewSession(), ctl =>
        {
            ctl("Username").Text = "anna";
            ctl("IntervalNextPageMax").Text = "8";
            ctl("FilterUrls").Text = "x";
            ((CheckBox)ctl("IsSaveOnlyHasPhone")).Checked = true;
            ((Button)ctl("BtnReset")).PerformClick();
            Assert.Equal("", ctl("Username").Text);
            Assert.Equal(defaults.IntervalNextPageMax.ToString(), ctl("IntervalNextPageMax").Text);
            Assert.Equal(defaults.FilterUrls, ctl("FilterUrls").Text);
            Assert.False(((CheckBox)ctl("IsSaveOnlyHasPhone")).Checked);
        });
    }

    [Fact]
    public void OkSavesFieldsAndCancelDoesNot()
    {
        foreach (bool ok in new[] { true, false })
        {
            AppSession session = NewSession();
            Show(session, ctl =>
            {
                ctl("Username").Text = "anna";
                ctl("Password").Text = "secret";
                ctl("IntervalListMin").Text = "3";
                // Non-numeric input: IntervalListMax keeps its default of 5 under OK as well as
                // Cancel.
                ctl("IntervalListMax").Text = "x";
                ctl("FilterUrls").Text = "a.de";
            }, ok);
            Assert.Equal(ok ? "anna" : "", session.Cfg.Username);
            // 1 is the default IntervalListMin, kept when Cancel discards the edits.
            Assert.Equal(ok ? 3 : 1, session.Cfg.IntervalListMin);
            Assert.Equal(5, session.Cfg.IntervalListMax);
            Assert.Equal(ok ? "a.de" : new AppSettings().FilterUrls, session.Cfg.FilterUrls);
            // The password is saved encrypted, so it is decrypted to compare; an empty value means
            // nothing was saved.
            Assert.Equal(ok ? "secret" : "", session.Cfg.Password == "" ? "" : session.Cfg.Password.DecryptRSA(Module1.SERT("dǑȨǥȴǢȸǥǑǪǻǺǸǽ", 502947595)));
        }
    }

    [Fact]
    public void SetDataKeepsListsAndStampsTime()
    {
        AppSession session = NewSession();
        // MinValue makes any time that SetData stamps compare as later.
        session.LastUpdate = DateTime.MinValue;
        List<Lead> results = new List<Lead>();
        List<Log> logs = new List<Log>();
        session.SetData(results, logs);
        // Assert.Same checks that SetData keeps the given list objects rather than copies.
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.True(session.LastUpdate > DateTime.MinValue);
    }

    [Fact]
    public void OlxUserReadsFromJson()
    {
        // Fields sit under a data wrapper; the second image object has no fields yet still counts,
        // giving two entries.
        OlxUser user = JsonConvert.DeserializeObject<OlxUser>("{\"data\":{\"id\":7,\"name\":\"Anna\",\"has_phone\":true,\"phone\":\"+49151\",\"images\":[{\"url\":\"a\"},{}]}}");
        Assert.Equal(7, user.data.id);
        Assert.Equal("+49151", user.data.phone);
        Assert.True(user.data.has_phone);
        Assert.Equal(2, user.data.images.Length);
    }

    [Fact]
    public void GetBetweenNeedsBothMarkers()
    {
        Assert.Equal("49", StringHelper.GetBetween("Int (+49)", "+", ")"));
        Assert.Equal("", StringHelper.GetBetween("Local (0)", "+", ")"));
        // The start marker is found but no ")" follows it, so the result is again empty.
        Assert.Equal("", StringHelper.GetBetween("Int (+49", "+", ")"));
    }
}
