/*
 * Switches the language through miIngles_Click, miPortugues_Click and pnlFlagSpain_Click. It
 * checks that button, radio-button, menu and combo texts are retranslated and that the choice is
 * stored under LanguageNumberTIIE, where the asserts give 1 for Portuguese, 2 for Spanish and 3
 * for English. It also checks that a status read after choosing Spanish produces Spanish report
 * lines.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace appTIIE.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void EnglishAndBackToPortugueseKeepTheSelections()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.Open();
                var output = Ui.Field<ComboBox>(form, "cmbSaidaCorrente");
                // Index 2 shows that the selection survives retranslation while its text changes
                // with the language, from 0 a 10 mA to 0 to 10 mA and back.
                output.SelectedIndex = 2;

                Ui.Call(form, "miIngles_Click", Ui.Field<ToolStripMenuItem>(form, "miIngles"), EventArgs.Empty);

                Assert.Equal("3", form.readRegistry("LanguageNumberTIIE"));
                Assert.Equal("Current output setup", Ui.Field<Button>(form, "btnPage01").Text);
                Assert.Equal("Able", Ui.Field<RadioButton>(form, "rdbPCAPOn").Text);
                Assert.Equal("Languages", Ui.Field<ToolStripMenuItem>(form, "miIdiomas").Text);
                Assert.Equal("0 to 10 mA", output.Text);

                Ui.Call(form, "miPortugues_Click", Ui.Field<ToolStripMenuItem>(form, "miPortugues"), EventArgs.Empty);

                Assert.Equal("1", form.readRegistry("LanguageNumberTIIE"));
                Assert.Equal("Configuração da saída de corrente", Ui.Field<Button>(form, "btnPage01").Text);
                Assert.Equal("Habilitado", Ui.Field<RadioButton>(form, "rdbPCAPOn").Text);
                Assert.Equal("0 a 10 mA", output.Text);
                // Changing the language shows no message box, neither in English nor in
                // Portuguese.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void SpanishFlagGivesASpanishStatusReport()
        {
            using (var ui = new Ui())
            {
                // The form is identified first, so the status read has a device to query.
                FormTIIEv02 form = ui.OpenIdentified();

                Ui.Call(form, "pnlFlagSpain_Click", Ui.Field<Panel>(form, "pnlFlagSpain"), EventArgs.Empty);
                Ui.Field<Button>(form, "btnStatusRun").PerformClick();

                Assert.Equal("2", form.readRegistry("LanguageNumberTIIE"));
                Assert.Equal("Leer estado", Ui.Field<Button>(form, "btnStatusRun").Text);
                // As in DeviceTests, 25.3m is formatted in the test's current culture, so the
                // separator matches that culture.
                Assert.Contains(" - Medición de temperatura ................................: " + 25.3m + " °C", Ui.Field<TextBox>(form, "txtResult").Text);
            }
        }
    }
}
