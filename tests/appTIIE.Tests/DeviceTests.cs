/*
 * Drives FormTIIEv02 through identification, RX, TX, status, reset and password change, and checks
 * each result through its fields, dialogs and message captions. It then tests CalcCRC,
 * VerificaPacote, the byte extraction, makeLogRecordToTX and Reverte_CasasDecimais directly on a
 * new form that has not been shown. Tests that change the device's password or parameters set them
 * back before they end, because the identification test expects fixed values. Captions are the
 * translated message titles, for example Informação after a completed job and Atenção after a
 * refused one.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace appTIIE.Tests
{
    /// <summary>The device jobs against the simulator (stubs/device), then the protocol rules they rest on.</summary>
    public class DeviceTests
    {
        [Fact]
        public void TimerScanIdentifiesTheDeviceAndFillsBothPages()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();

                Assert.Equal("123456", Ui.Field<Label>(form, "lblNumeroSerie").Text);
                Assert.Equal("2.1", Ui.Field<Label>(form, "lblVersaoFirmware").Text);
                // Compared with the form's own date formatted in the current culture, so this
                // check holds in any culture. The year check then pins the decoded value itself.
                Assert.Equal(form.DCalibragem.ToShortDateString(), Ui.Field<Label>(form, "lblDataCalibragem").Text);
                Assert.Equal(2024, form.DCalibragem.Year);
                Assert.Equal(new object[] { 0.5m, 0.01m, 0m, 100m, "1807", 4, 3, 1m, true, 0, false }, Ui.PageValues(form));
                Assert.True(Ui.Field<ToolStripButton>(form, "btnRX").Enabled && Ui.Field<ToolStripButton>(form, "btnTX").Enabled
                    && Ui.Field<Button>(form, "btnStatusRun").Enabled && Ui.Field<ToolStripButton>(form, "btnPassword").Enabled);
                Assert.Equal(new[] { "Informação" }, ui.Messages);
            }
        }

        [Fact]
        public void TimerScanKeepsTheDeviceWhenASilentPortIsListedAfterIt()
        {
            // Only inside the device harness, whose /dev is private to this run.
            Assert.NotNull(Environment.GetEnvironmentVariable("PTY"));
            // /dev lists its newest entry first, so the device's link is made again after the
            // silent port (a plain file that no serial port can open).
            File.WriteAllText("/dev/ttyUSB1", "");
            File.Move("/dev/ttyUSB0", "/dev/device");
            File.Move("/dev/device", "/dev/ttyUSB0");
            try
            {
                // Checks the setup first. Only with the device's port listed before the silent one
                // does the test cover a silent port that comes later in the scan.
                Assert.Equal(new[] { "/dev/ttyUSB0", "/dev/ttyUSB1" }, SerialPort.GetPortNames());
                using (var ui = new Ui())
                {
                    FormTIIEv02 form = ui.OpenIdentified();

                    // The port found first is kept, even though a later port is also listed.
                    Assert.Equal("/dev/ttyUSB0", Ui.Field<string>(form, "sPort"));
                }
            }
            finally
            {
                // Done in finally, so other tests see only the device's port even when an
                // assertion fails.
                File.Delete("/dev/ttyUSB1");
            }
        }

        [Fact]
        public void RxReadsTheParametersAgain()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                var nudERS = Ui.Field<NumericUpDown>(form, "nudERS");
                decimal address = nudERS.Value;
                // The address is changed in the form only. The later assertion holds only if RX
                // puts back the value read from the device.
                nudERS.Value = address + 1;
                // Cleared so that only the message from RX is counted.
                ui.Messages.Clear();

                Ui.Field<ToolStripButton>(form, "btnRX").PerformClick();

                Assert.Equal(address, nudERS.Value);
                Assert.Equal(new[] { "Informação" }, ui.Messages);
            }
        }

        [Fact]
        public void TxSendsBothPagesAndRxReadsThemBack()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                string password = Ui.Field<string>(form, "sPasswordSave");
                string asked = null;
                // asked records the SSenha the form gave FormPassword, which its btnOK_Click
                // compares with the typed text. Answering with sPasswordSave lets the dialog close
                // with OK.
                ui.Answer = dialog => { asked = ((FormPassword)dialog).SSenha; Ui.Fill(dialog, "txtSenha", password); };
                object[] before = Ui.PageValues(form);
                // Index 4 keeps the saved password while every other value changes, including
                // negative and fractional ones, so the read-back covers all the other fields.
                object[] sent = { -2.5m, -0.125m, 10.5m, 60m, password, 1, 5, 17m, false, 2, true };
                string log = form.readRegistry("Path") + "\\TIIE\\TIIETxView.txt";
                // Deleted first, so the later check on the log sees only what this TX wrote.
                File.Delete(log);

                Ui.SetPageValues(form, sent);
                ui.Messages.Clear();
                Ui.Field<ToolStripButton>(form, "btnTX").PerformClick();
                // The page is reset before RX, so the final equality can hold only if RX read the
                // sent values back from the device.
                Ui.SetPageValues(form, before);
                Ui.Field<ToolStripButton>(form, "btnRX").PerformClick();

                Assert.Equal(password, asked);
                // One caption for the TX and one for the RX.
                Assert.Equal(new[] { "Informação", "Informação" }, ui.Messages);
                Assert.Contains("Report Package #2", File.ReadAllText(log));
                Assert.Equal(sent, Ui.PageValues(form));

                Ui.SetPageValues(form, before);
                // Sends the starting values back, so the device ends this test as it began.
                Ui.Field<ToolStripButton>(form, "btnTX").PerformClick();
            }
        }

        [Fact]
        public void TxWithAWrongPasswordSendsNothing()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                string log = form.readRegistry("Path") + "\\TIIE\\TIIETxView.txt";
                File.Delete(log);
                // "x" differs from the saved password, so FormPassword.btnOK_Click shows its
                // warning and never sets DialogResult.OK.
                ui.Answer = dialog => Ui.Fill(dialog, "txtSenha", "x");
                ui.Messages.Clear();

                Ui.Field<ToolStripButton>(form, "btnTX").PerformClick();

                // Atenção is the caption of FormPassword's wrong-password warning. No Informação
                // follows, because nothing was sent.
                Assert.Equal(new[] { "Atenção" }, ui.Messages);
                Assert.False(File.Exists(log));
            }
        }

        [Fact]
        public void TxThatFailsReleasesItsLog()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                string password = Ui.Field<string>(form, "sPasswordSave");
                string log = form.readRegistry("Path") + "\\TIIE\\TIIETxView.txt";
                ui.Answer = dialog => Ui.Fill(dialog, "txtSenha", password);
                // A blank password field makes the TX fail after the password dialog has been
                // passed.
                Ui.Field<TextBox>(form, "txtPassword").Text = "";
                ui.Messages.Clear();

                Ui.Field<ToolStripButton>(form, "btnTX").PerformClick();

                Assert.Equal(new[] { "Atenção" }, ui.Messages);
                // The test passes only if this append can open the log. That fails while the
                // failed TX still holds the file open without sharing it.
                File.AppendAllText(log, "");
            }
        }

        [Fact]
        public void StatusShowsTheTemperaturesAndFaultLines()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();

                Ui.Field<Button>(form, "btnStatusRun").PerformClick();

                string report = Ui.Field<TextBox>(form, "txtResult").Text;
                // Concatenating 25.3m formats it in the test's current culture, so the expected
                // decimal separator matches that culture.
                Assert.Contains(" - Medição de Temperatura .................................: " + 25.3m + " °C", report);
                Assert.Contains(" - Condições de Falhas ....................................: Acionado", report);
                Assert.Contains("   - Sensor Aberto ", report);
                Assert.True(Ui.Field<Button>(form, "btnStatusTReset").Enabled && Ui.Field<Button>(form, "btnStatusFSave").Enabled);

                // A language the program has no report for gets the Portuguese one.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                // Only CurrentUICulture changes here, so the number format in the expected text
                // stays the same as before.
                Ui.Field<Button>(form, "btnStatusRun").PerformClick();
                Assert.Contains(" - Medição de Temperatura .................................: " + 25.3m + " °C", Ui.Field<TextBox>(form, "txtResult").Text);
            }
        }

        [Fact]
        public void ResetMakesHighestAndLowestTheCurrentTemperature()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                Ui.Field<Button>(form, "btnStatusRun").PerformClick();

                // After a status read has filled the report, reset makes both the highest and the
                // lowest reading equal the current 25.3 °C.
                Ui.Field<Button>(form, "btnStatusTReset").PerformClick();

                string report = Ui.Field<TextBox>(form, "txtResult").Text;
                Assert.Contains(" - Valor máximo de leitura atingido pelo sensor ...........: " + 25.3m + " °C", report);
                Assert.Contains(" - Valor mínimo de leitura atingido pelo sensor ...........: " + 25.3m + " °C", report);
            }
        }

        [Fact]
        public void PasswordChangeSendsTheNewPasswordThatTxAsksForNext()
        {
            using (var ui = new Ui())
            {
                FormTIIEv02 form = ui.OpenIdentified();
                string old = Ui.Field<string>(form, "sPasswordSave");
                string asked = null;

                ChangePassword(ui, form, old, "4321");
                // Cancel stops the TX at the password dialog, while asked captures the password
                // the form now expects.
                ui.Answer = dialog => { asked = ((FormPassword)dialog).SSenha; dialog.DialogResult = DialogResult.Cancel; };
                Ui.Field<ToolStripButton>(form, "btnTX").PerformClick();

                Assert.Equal("4321", Ui.Field<TextBox>(form, "txtPassword").Text);
                Assert.Equal("4321", asked);
                // Restores the old password so later tests find sPasswordSave unchanged. "4321" is
                // passed as the current entry, because FormPasswordChange compares that entry with
                // SPassword.
                ChangePassword(ui, form, "4321", old);
                Assert.Equal(old, Ui.Field<TextBox>(form, "txtPassword").Text);
            }
        }

        private static void ChangePassword(Ui ui, FormTIIEv02 form, string current, string next)
        {
            // The repeat equals the new value, so the SenhasDiferentes check passes. next must be
            // 1 to 4 digits, or FormPasswordChange refuses it.
            ui.Answer = dialog => Ui.Fill(dialog, "txtSenhaAtual", current, "txtNovaSenha", next, "txtRepitaSenha", next);
            Ui.Field<ToolStripButton>(form, "btnPassword").PerformClick();
        }

        // An identify answer from the device: equipment 81, serial 123456, calibrated 5/3/24, firmware 2.1.
        private static readonly byte[] identify = { 0xD2, 0x00, 0x09, 0x51, 0x01, 0xE2, 0x40, 0x05, 0x03, 0x18, 0x02, 0x01, 0xB6, 0x80 };

        [Fact]
        public void CalcCrcOfAnIdentifyRequestAndAnswer()
        {
            var form = new FormTIIEv02();

            Assert.Equal(0xE1, form.CalcCRC(new[] { 0xC8, 0, 1, 0 }, 4));
            // The second argument is the count of leading values covered. Over the answer's first
            // 12 bytes the CRC must be 0xB6, which is the value stored at index 12.
            Assert.Equal(0xB6, form.CalcCRC(Array.ConvertAll(identify, b => (int)b), 12));
        }

        [Fact]
        public void VerificaPacoteDecodesAnIdentifyAnswerAndRefusesAWrongCrc()
        {
            var form = new FormTIIEv02();
            byte[] damaged = (byte[])identify.Clone();
            // Flips the low bit of index 12, the CRC position checked above, so the stored CRC no
            // longer matches bytes 0 to 11.
            damaged[12] ^= 1;

            // 210 is 0xD2, the first byte of both test packets. A result of 1 accepts the packet
            // and 0 refuses it, as the damaged copy shows.
            Assert.Equal(1, form.VerificaPacote(identify, 210, identify.Length));
            Assert.Equal(81, form.IEquipamento);
            Assert.Equal(123456, form.INumeroSerie);
            Assert.Equal("2.1", form.SVersaoFirmware);
            Assert.Equal(0, form.VerificaPacote(damaged, 210, damaged.Length));
        }

        [Fact]
        public void VerificaPacoteReadsTheCalibrationDateDayFirstInAnyCulture()
        {
            var form = new FormTIIEv02();
            // The same answer calibrated 20/3/24.
            byte[] answer = { 0xD2, 0x00, 0x09, 0x51, 0x01, 0xE2, 0x40, 0x14, 0x03, 0x18, 0x02, 0x01, 0x07, 0x80 };
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under en-US, a month-first reading of 20/3/24 has no month 20, so this culture shows
            // whether the date is decoded day first.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                Assert.Equal(1, form.VerificaPacote(answer, 210, answer.Length));
            }
            finally
            {
                // Restored in finally, so later tests keep the original culture even if
                // VerificaPacote throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new DateTime(2024, 3, 20), form.DCalibragem);
        }

        [Fact]
        public void ExtracaoTakesOneOrTwoBytesAValueLowByteFirst()
        {
            var form = new FormTIIEv02();

            Assert.Equal(new[] { "4", "3", "1" }, form.ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(new byte[] { 0xD2, 21, 3, 4, 3, 1, 0, 0x80 }, 1));
            // With width 2, the bytes 0xED, 0x03 are read low byte first as 0x03ED = 1005, and
            // 0xF2, 0x03 as 0x03F2 = 1010. With width 1 above, each byte is one value.
            Assert.Equal(new[] { "1005", "1010" }, form.ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(new byte[] { 0xD2, 2, 4, 0xED, 0x03, 0xF2, 0x03, 0, 0x80 }, 2));
        }

        [Fact]
        public void MakeLogRecordToTxScalesAddsTheOffsetAndPadsToTheFieldWidth()
        {
            var form = new FormTIIEv02();
            var table = form.DoValuesTable();

            var offset = form.makeLogRecordToTX(-2.5m, 1, 1000, 2, table);
            var address = form.makeLogRecordToTX(17m, 0, 0, 1, table);

            // Worked case: -2.5 with one decimal place is -25, and adding the 1000 offset gives
            // 975. In binary that is 1111001111, padded to 16 digits for the two-byte field.
            Assert.Equal("975", offset["TXValue"]);
            Assert.Equal("0000001111001111", offset["BinaryValue"]);
            // 17 with no scaling or offset in a one-byte field is padded to 8 binary digits.
            Assert.Equal("00010001", address["BinaryValue"]);
        }

        [Fact]
        public void ReverteCasasDecimaisUndoesTheScaling()
        {
            var form = new FormTIIEv02();

            // 1015 with 1 gives 101.5, the inverse of the ×10 scaling that turns -2.5 into -25 in
            // makeLogRecordToTX.
            Assert.Equal(101.5m, form.Reverte_CasasDecimais("1015", 1));
            Assert.Equal(1015m, form.Reverte_CasasDecimais("1015", 9));
            Assert.Equal(0m, form.Reverte_CasasDecimais("1015", 5));
        }
    }
}
