/*
 * xUnit tests that open a settings form for a fresh session, find its controls by name, and check
 * what the form shows and what reaches session.Cfg. Some fields land in the settings only when OK
 * is clicked, and others land as soon as a control changes, so each test checks at the point where
 * its values should arrive. The last test checks that two user response types read the same JSON
 * alike.
 */
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsFormTests
    {
        /// <summary>
        /// Searches child controls at every depth and takes the first match; a missing name throws
        /// on the index, and a control of another type throws on the cast.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        static Form Show(string site, AppSession session)
        {
            // Same choice as Program.Main: neum-bih.com gets its own form, and every other site
            // gets the solocasa.es form.
            Form form = site == "neum-bih.com" ? (Form)new FrmNeumBihComSetting(session) : new FrmSolocasaEsSetting(session);
            // Show rather than ShowDialog returns at once, so the test can read and change
            // controls while the form is open.
            form.Show();
            return form;
        }

        static AppSession NewSession(string site) => new AppSession(site, site, new AppSettings());

        [Fact]
        public void SolocasaEsSettingsShowTheSessionSettings()
        {
            var session = NewSession("solocasa.es");
            session.Cfg.Username = "alice";
            // The password is stored as RSA cipher text, so the form must decrypt it to show
            // "s3cret".
            session.Cfg.Password = "s3cret".EncryptRSA();
            session.Cfg.IntervalDetailMax = 9;
            session.Cfg.FilterUrls = "https://a.example";
            using (var form = Show("solocasa.es", session))
            {
                Assert.Equal("alice", Find<TextBox>(form, "Username").Text);
                Assert.Equal("s3cret", Find<TextBox>(form, "Password").Text);
                Assert.Equal("Spain (+34)", Find<ComboBox>(form, "PhoneFormat").Text);
                Assert.Equal("9", Find<TextBox>(form, "IntervalDetailMax").Text);
                Assert.Equal("https://a.example", Find<TextBox>(form, "FilterUrls").Text);
            }
        }

        [Fact]
        public void SolocasaEsOkSavesWhatWasTyped()
        {
            var session = NewSession("solocasa.es");
            using (var form = Show("solocasa.es", session))
            {
                Find<TextBox>(form, "Username").Text = "bob";
                Find<TextBox>(form, "Password").Text = "pa55";
                Find<TextBox>(form, "IntervalListMin").Text = "2";
                Find<TextBox>(form, "IntervalDetailMax").Text = "8";
                Find<TextBox>(form, "FilterUrls").Text = "https://b.example/";
                // Clicking OK copies the typed values into session.Cfg, and the checks below run
                // after the form is disposed.
                Find<Button>(form, "btnOK").PerformClick();
            }
            Assert.Equal("bob", session.Cfg.Username);
            Assert.Equal(2, session.Cfg.IntervalListMin);
            Assert.Equal(8, session.Cfg.IntervalDetailMax);
            Assert.Equal("https://b.example", session.Cfg.FilterUrls);
            // The saved password is cipher text, and reopening the form shows the plain text
            // again.
            Assert.NotEqual("pa55", session.Cfg.Password);
            using (var form = Show("solocasa.es", session))
                Assert.Equal("pa55", Find<TextBox>(form, "Password").Text);
        }

        [Fact]
        public void SolocasaEsOkWithANonNumberKeepsTheIntervals()
        {
            var session = NewSession("solocasa.es");
            session.Cfg.IntervalListMax = 7;
            using (var form = Show("solocasa.es", session))
            using (var closeErrorBox = new Timer { Interval = 100, Enabled = true })
            {
                // Every 100 ms, closes the first open form other than the settings form, so a box
                // raised by OK cannot block the test.
                closeErrorBox.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f != form) { f.Close(); break; } };
                Find<TextBox>(form, "IntervalListMin").Text = "x";
                Find<TextBox>(form, "IntervalListMax").Text = "3";
                Find<Button>(form, "btnOK").PerformClick();
            }
            // 1 is the starting default, and 7 survives though "3" was typed, so the bad field
            // also keeps the valid IntervalListMax from being saved.
            Assert.Equal(1, session.Cfg.IntervalListMin);
            Assert.Equal(7, session.Cfg.IntervalListMax);
        }

        [Fact]
        public void ResetDefaultShowsTheDefaults()
        {
            var session = NewSession("solocasa.es");
            session.Cfg.PhoneFormat = "Italy (+39)";
            session.Cfg.FilterPhoneInitial = "6";
            session.Cfg.IntervalListMin = 3;
            session.Cfg.IntervalNextPageMax = 9;
            session.Cfg.FilterUrls = "https://c.example";
            using (var form = Show("solocasa.es", session))
            {
                // These checks read the controls, not session.Cfg, so they cover only what reset
                // shows.
                Find<Button>(form, "BtnReset").PerformClick();
                // The defaults expected are Spain (+34), an empty phone initial, 1, 5 and no
                // blocked URLs.
                Assert.Equal("Spain (+34)", Find<ComboBox>(form, "PhoneFormat").Text);
                Assert.Equal("", Find<TextBox>(form, "FilterPhoneInitial").Text);
                Assert.Equal("1", Find<TextBox>(form, "IntervalListMin").Text);
                Assert.Equal("5", Find<TextBox>(form, "IntervalNextPageMax").Text);
                Assert.Equal("", Find<TextBox>(form, "FilterUrls").Text);
            }
        }

        /// <summary>
        /// Each case gives the site, the text typed, the value expected in the settings, and the
        /// prefix expected before CT.Current.PhoneInitial in the info label.
        /// </summary>
        [Theory]
        [InlineData("solocasa.es", "6ىى7ن", "6ىى7", "6399ڤڤ7399\r")]
        [InlineData("neum-bih.com", "61/6|2", "61/62", "61|62　")]
        public void PhoneInitialFilterReachesTheSettingsAndItsInfo(string site, string typed, string saved, string info)
        {
            var session = NewSession(site);
            using (var form = Show(site, session))
            {
                Find<TextBox>(form, "FilterPhoneInitial").Text = typed;
                // The value reaches session.Cfg as the text changes, with no OK click.
                Assert.Equal(saved, session.Cfg.FilterPhoneInitial);
                Assert.Equal(info + CT.Current.PhoneInitial, Find<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void NeumBihComSettingsShowAndKeepTheChanges()
        {
            var session = NewSession("neum-bih.com");
            session.Cfg.Username = "carol";
            session.Cfg.IntervalNextPageMin = 4;
            using (var form = Show("neum-bih.com", session))
            {
                Assert.Equal("carol", Find<TextBox>(form, "Username").Text);
                Assert.Equal("4", Find<TextBox>(form, "IntervalNextPageMin").Text);
                Assert.Equal(CT.Current.GetList, Find<Label>(form, "LblIntervalList").Text);
                Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                Find<ComboBox>(form, "PhoneFormat").SelectedItem = "Bosnia and Herzegovina (+387)";
            }
            // The checkbox and combo box changes reached the settings without any OK click.
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            Assert.Equal("Bosnia and Herzegovina (+387)", session.Cfg.PhoneFormat);
        }

        [Fact]
        public void UserApiResponsesDeserialize()
        {
            // The image id 12345678901 is above int.MaxValue, so both image types must hold it in
            // a long.
            const string json = @"{""data"":{""id"":7,""name"":""Ana"",""has_phone"":true,""phone"":""+34600"",
                ""images"":[{""external_id"":""e1"",""height"":80,""id"":12345678901,""url"":""https://i.example/1.jpg""}],
                ""showroom_address"":{""Pincode"":""28001"",""city"":""Madrid"",""latitude"":""40.4""}}}";
            var zoopla = JsonConvert.DeserializeObject<ZooplaCoUkUser>(json).data;
            // Both types read the same JSON, and the loop puts their fields into one anonymous
            // type, which compiles only when the field types match.
            var indonetwork = JsonConvert.DeserializeObject<IndonetworkUser>(json).data;
            foreach (var user in new[] { new { zoopla.id, zoopla.name, zoopla.has_phone, zoopla.images, zoopla.showroom_address },
                                         new { indonetwork.id, indonetwork.name, indonetwork.has_phone, indonetwork.images, indonetwork.showroom_address } })
            {
                Assert.Equal(7, user.id);
                Assert.Equal("Ana", user.name);
                Assert.True(user.has_phone);
                Assert.Equal(12345678901L, user.images[0].id);
                Assert.Equal("https://i.example/1.jpg", user.images[0].url);
                Assert.Equal("Madrid", user.showroom_address.city);
                Assert.Equal("40.4", user.showroom_address.latitude);
            }
        }
    }
}
