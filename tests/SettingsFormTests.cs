using Obsalin;
using Obsalin.Shared;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsFormTests
    {
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        [Fact]
        public void SolocasaEsSettingsShowTheSessionSettings()
        {
            var cfg = new AppSettings { Username = "alice", Password = "s3cret".EncryptRSA(), IntervalDetailMax = 9, FilterUrls = "https://a.example" };
            using (var form = new FrmSolocasaEsSetting(new AppSession("solocasa.es", "solocasa.es", cfg)))
            {
                form.Show();
                Assert.Equal("alice", Find<TextBox>(form, "Username").Text);
                Assert.Equal("s3cret", Find<TextBox>(form, "Password").Text);
                Assert.Equal("Spain (+34)", Find<ComboBox>(form, "PhoneFormat").Text);
                Assert.Equal("9", Find<TextBox>(form, "IntervalDetailMax").Text);
                Assert.Equal("https://a.example", Find<TextBox>(form, "FilterUrls").Text);
            }
        }
    }
}
