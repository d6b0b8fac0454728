/*
 * Checks start-up behaviour: the main window loads Portuguese texts without a warning,
 * ClassPassword.GetPass gives fixed values for types four and three, and registry values the form
 * writes read back. Only the first test uses Ui.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace appTIIE.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsInPortuguese()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.Open();
                // The condition never ends the wait early, so it pumps for a full second and gives
                // load-time message boxes time to show and be recorded.
                Ui.Pump(() => false, 1);

                Assert.DoesNotContain("Atenção", ui.Messages);
                Assert.Equal("Configuração da saída de corrente", Ui.Field<Button>(form, "btnPage01").Text);
                Assert.Equal("IDENTIFICAÇÃO", Ui.Field<Label>(form, "lblID").Text);
            }
        }

        [Fact]
        public void GetPassGivesTheDefaultPasswordForTypeFourAndAnotherForTypeThree()
        {
            var password = new ClassPassword();

            Assert.Equal(1807, password.GetPass(0, 4));
            Assert.Equal(0x030F, password.GetPass(0, 3));
        }

        [Fact]
        public void RegistrySettingsRoundTrip()
        {
            var form = new FormTIIEv02();
            // Deleting SettingsTools (false: no error if absent) makes existRegistry create it;
            // the test expects "0".
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\ELECTRON"))
                key.DeleteValue("SettingsTools", false);

            form.existRegistry();
            form.saveRegistry("SerialNumber", "4321");

            Assert.Equal("0", form.readRegistry("SettingsTools"));
            Assert.Equal("4321", form.readRegistry("SerialNumber"));
        }
    }
}
