/*
 * Drives the main window and the password dialogs through the Ui helper. It checks what the
 * program writes to and reads back from parameter and status files, what its printed report holds,
 * how the range boxes and the address label react to edits, and which password entries the dialogs
 * accept. Menu items run by calling their private click handlers. Every modal dialog those
 * handlers raise is answered by the Ui timer, so each test sets ui.Answer before the action that
 * opens one. The captions gathered in ui.Messages are then compared in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace appTIIE.Tests
{
    /// <summary>Parameter and status files, the printed report, the page rules and the password dialogs.</summary>
    public class ParameterFileTests
    {
        private static void Menu(FormTIIEv02 form, string item)
        {
            // Calls the handler named item + "_Click" with the menu item as sender; item must be
            // both the field name and the handler's prefix.
            Ui.Call(form, item + "_Click", Ui.Field<ToolStripMenuItem>(form, item), EventArgs.Empty);
        }

        /// <summary>Shows the main window with its device scan stopped, as with no device attached.</summary>
        private static FormTIIEv02 OpenWithoutDevice(Ui ui)
        {
            FormTIIEv02 form = ui.Open();
            // Stopping myTimer keeps the device scan that OpenIdentified waits on from running, so
            // it cannot add message boxes of its own to ui.Messages.
            Ui.Field<Timer>(form, "myTimer").Stop();
            return form;
        }

        [Fact]
        public void SavedParametersOpenBackOntoBothPages()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = OpenWithoutDevice(ui);
                string path = Path.GetFullPath("saved.TII");
                File.Delete(path);
                // Eleven values in pageControls order: two offsets, range 20 to 80, password
                // "1234", two combo indexes, address 0, false for rdbMDB (so rdbDNP is checked), a
                // parity index and PCAP on.
                object[] saved = { 1.5m, 0.25m, 20m, 80m, "1234", 2, 6, 0m, false, 1, true };
                string proposed = null;
                // Every file dialog is answered with path; the ?? keeps only the name proposed by
                // the first dialog shown.
                ui.Answer = dialog => { string name = Ui.ChooseFile(dialog, path); proposed = proposed ?? name; };

                // An empty password box cannot be saved: a warning, and the file stays free.
                Ui.Field<TextBox>(form, "txtPassword").Text = "";
                Menu(form, "miFileSave");
                // AppendAllText needs write access to the file, so it confirms the warned save
                // left nothing holding it open.
                File.AppendAllText(path, "");
                Ui.SetPageValues(form, saved);
                Menu(form, "miFileSave");
                // Every control gets a different value, so the open that follows must restore each
                // one from the file.
                Ui.SetPageValues(form, 0m, 0m, 0m, 100m, "1807", 4, 0, 1m, true, 0, false);
                Menu(form, "miFileOpen");

                // The proposed name is "LP", then the current two-digit year, month and day, then
                // ".TII".
                Assert.Equal("LP" + DateTime.Now.ToString("yyMMdd") + ".TII", proposed);
                // The save writes 21 lines, the same count as the hand-written files in the next
                // test.
                Assert.Equal(21, File.ReadAllLines(path).Length);
                Assert.Equal(saved, Ui.PageValues(form));
                // "Save" is the file dialog asking to replace the file that the warned save began.
                Assert.Equal(new[] { "Atenção", "Save", "Informação", "Informação" }, ui.Messages);
            }
        }

        [Fact]
        public void OpenLeavesThePagesForAForeignFileAndReportsADamagedOne()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = OpenWithoutDevice(ui);
                string foreign = Path.GetFullPath("foreign.TII"), damaged = Path.GetFullPath("damaged.TII");
                // The two files differ only in the first line and in a non-numeric entry at index
                // 10. The foreign one is expected to be ignored without a message, and the damaged
                // one to raise one warning. The pages stay unchanged either way.
                string[] lines = { "80", "05/03/2024", "2.0", "1.1", "0", "0", "0", "0", "0", "0", "900", "1500", "2100", "2800", "55", "0", "1", "9", "0", "2", "1" };
                File.WriteAllLines(foreign, lines);
                lines[0] = "81";
                lines[10] = "abc";
                File.WriteAllLines(damaged, lines);
                // Captures the start-up values so that both opens can be compared against them.
                object[] before = Ui.PageValues(form);

                ui.Answer = dialog => Ui.ChooseFile(dialog, foreign);
                Menu(form, "miFileOpen");
                Assert.Equal(before, Ui.PageValues(form));
                Assert.Empty(ui.Messages);

                ui.Answer = dialog => Ui.ChooseFile(dialog, damaged);
                Menu(form, "miFileOpen");
                Assert.Equal(before, Ui.PageValues(form));
                Assert.Equal(new[] { "Atenção" }, ui.Messages);
            }
        }

        [Fact]
        public void StatusSaveWritesTheReportShown()
        {
            using (var ui = new Ui())
            {
                // Waits until the scan has identified the device, so the status run has a device
                // to query.
                FormTIIEv02 form = ui.OpenIdentified();
                string path = Path.GetFullPath("status.TII");
                File.Delete(path);
                string proposed = null;
                ui.Answer = dialog => proposed = Ui.ChooseFile(dialog, path);

                Ui.Field<Button>(form, "btnStatusRun").PerformClick();
                // The status run fills txtResult, and the save must write exactly those lines.
                Ui.Field<Button>(form, "btnStatusFSave").PerformClick();

                // Status files are proposed as "AD" plus the two-digit year, month and day.
                Assert.Equal("AD" + DateTime.Now.ToString("yyMMdd") + ".TII", proposed);
                Assert.Equal(Ui.Field<TextBox>(form, "txtResult").Lines, File.ReadAllLines(path));
            }
        }

        [Fact]
        public void PrintShowsEveryParameterRowWithTheDeviceInTheHeader()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                string report = null;
                // The report window is read through its first control's first child, then closed
                // so that Print returns.
                ui.Answer = dialog => { report = dialog.Controls[0].Controls[0].Text; dialog.Close(); };

                Menu(form, "miFilePrint");

                Assert.Contains("DCalibragem: " + form.DCalibragem.ToShortDateString(), report);
                Assert.Contains("SVersaoFirmware: 2.1", report);
                Assert.Contains("INumeroSerie: 123456", report);
                Assert.Contains("Tipo de saída de corrente | Saída de 4 a 20 mA", report);
                Assert.Contains("Range de corrente - Máxima | 100°C", report);
                Assert.Contains("Endereço de rede serial | 1", report);
                // Each parameter row has the form "name | value"; exactly 14 lines carry that
                // separator.
                Assert.Equal(14, report.Split('\n').Count(line => line.Contains(" | ")));
            }
        }

        [Fact]
        public void RangeMinimumAndMaximumStayATenthApart()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = OpenWithoutDevice(ui);
                var minimum = Ui.Field<NumericUpDown>(form, "nudRangeMinimo");
                var maximum = Ui.Field<NumericUpDown>(form, "nudRangeMaximo");
                // Starts from a valid 20 to 40 pair, so only the later edits trigger adjustments.
                minimum.Value = 20m;
                maximum.Value = 40m;

                // Raising the minimum to the maximum's 40 pushes the maximum up to 40.1. Lowering
                // the maximum to the minimum's 40 then pulls the minimum down to 39.9.
                minimum.Value = 40m;
                Assert.Equal(40.1m, maximum.Value);

                maximum.Value = 40m;
                Assert.Equal(39.9m, minimum.Value);
            }
        }

        [Fact]
        public void AddressLabelShowsOnlyForAddressZero()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = OpenWithoutDevice(ui);
                var address = Ui.Field<NumericUpDown>(form, "nudERS");
                var off = Ui.Field<Label>(form, "lblERSOff");

                address.Value = 0m;
                // The label shows only when the address is 0.
                Assert.True(off.Visible);

                address.Value = 5m;
                Assert.False(off.Visible);
            }
        }

        private static DialogResult Answer(Ui ui, Form dialog, params string[] boxesAndTexts)
        {
            // Answer must be set before ShowDialog, because the timer answers only after the
            // dialog is visible. Fill cancels a dialog that stays open after OK, so a refused
            // entry returns Cancel.
            ui.Answer = shown => Ui.Fill(shown, boxesAndTexts);
            return dialog.ShowDialog();
        }

        [Fact]
        public void PasswordDialogsRefuseWrongEntriesWithAMessageAndAcceptARightOne()
        {
            using (var ui = new Ui())
            {
                // Kept in a variable so SPasswordOut can be read after it closes.
                var change = new FormPasswordChange { SPassword = "1234" };

                Assert.Equal(DialogResult.Cancel, Answer(ui, new FormPassword { SSenha = "1234", IPasswordSize = 4 }, "txtSenha", "1243"));
                Assert.Equal(DialogResult.OK, Answer(ui, new FormPassword { SSenha = "1234", IPasswordSize = 4 }, "txtSenha", "1234"));
                // Four refused changes: wrong current password, empty new password, a non-digit,
                // and a repeat that differs.
                foreach (string[] wrong in new[] { new[] { "4321", "12", "12" }, new[] { "1234", "", "" }, new[] { "1234", "12a", "12a" }, new[] { "1234", "12", "13" } })
                    Assert.Equal(DialogResult.Cancel, Answer(ui, new FormPasswordChange { SPassword = "1234" },
                        "txtSenhaAtual", wrong[0], "txtNovaSenha", wrong[1], "txtRepitaSenha", wrong[2]));
                // A three-digit password, shorter than the old one, is accepted.
                Assert.Equal(DialogResult.OK, Answer(ui, change, "txtSenhaAtual", "1234", "txtNovaSenha", "987", "txtRepitaSenha", "987"));

                Assert.Equal("987", change.SPasswordOut);
                // Five warnings: one for the wrong login and one for each refused change. The
                // accepted entries add none.
                Assert.Equal(Enumerable.Repeat("Atenção", 5), ui.Messages);
            }
        }
    }
}
