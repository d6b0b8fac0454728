/*
 * Turns the form's current settings into numbered rows of scaled integers and their binary
 * strings, builds a 14-row parameter summary table in three variants, and decodes received byte
 * pairs into 16-bit values. It also drives the navigation bar highlighting, sends an
 * identification frame with a bitwise CRC over the serial port, and fills in missing registry
 * defaults. The encoding code shares form fields (dtValues, iPlus, iDecimalPlaces,
 * iLineNumbersForExtraction), which are reassigned before each call that reads them. The
 * navigation handlers share iWhatButton, so doResertColor must run on the old page before
 * GetControlByName records the new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace appTIIE {
    public partial class FormTIIEv02 : System.Windows.Forms.Form{
        /// <summary>
        /// Refills dtValues with one row per setting of the chosen group. iPart 1 gives five 16-bit
        /// rows, iPart 11 gives six 8-bit rows, and any other value leaves the table empty. Rows
        /// are numbered in the order they are added, so that order fixes each setting's position.
        /// </summary>
        private void ColherDados_TIIE(int iPart) {
            // A table with no columns gets the schema of DoValuesTable through Clone, which copies
            // structure but no rows. Otherwise the old rows are removed so that numbering restarts
            // at 1.
            if (dtValues.Columns.Count == 0) {
                this.dtValues = this.DoValuesTable().Clone();
            }
            else if (dtValues.Rows.Count > 0) {
                this.dtValues.Rows.Clear();
            }

            if (iPart == 1) {
                // Width 2 makes makeLogRecordToTX pad each binary string to 16 characters.
                iLineNumbersForExtraction = 2;
                // 1000 is added after scaling. For example, -2.5 shown with one decimal place
                // becomes -25 + 1000 = 975, which stays positive.
                iPlus = 1000;
                // Each call passes the control's own DecimalPlaces, so a change to a control's
                // precision changes the scaled integer in its row.
                dtValues.Rows.Add(makeLogRecordToTX(this.nudOffsetLeituraSensor.Value, this.nudOffsetLeituraSensor.DecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                iPlus = 1000;
                dtValues.Rows.Add(makeLogRecordToTX(this.nudOffsetSaidaCorrente.Value, this.nudOffsetSaidaCorrente.DecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                // The range limits are shifted by 2000 rather than 1000. Reverte_CasasDecimais
                // only undoes the decimal scaling, not either offset.
                iPlus = 2000;
                dtValues.Rows.Add(makeLogRecordToTX(this.nudRangeMinimo.Value, this.nudRangeMinimo.DecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                iPlus = 2000;
                dtValues.Rows.Add(makeLogRecordToTX(this.nudRangeMaximo.Value, this.nudRangeMaximo.DecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                iPlus = 0;
                // The password goes in as a plain integer, with no scaling and no offset.
                iDecimalPlaces = 0;
                string sTECHPassword = this.txtPassword.Text;
                // Convert.ToDecimal throws FormatException when the text is not a number. The
                // collection then stops with the first four rows already in dtValues.
                decimal dTECHPassword = System.Convert.ToDecimal(sTECHPassword);
                dtValues.Rows.Add(makeLogRecordToTX(dTECHPassword, iDecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
            }
            if (iPart == 11) {
                // Width 1 pads to 8 characters, and combo indices are sent unscaled, so index 3
                // becomes "00000011".
                iLineNumbersForExtraction = 1;
                iPlus = 0;
                iDecimalPlaces = 0;
                dtValues.Rows.Add(makeLogRecordToTX(this.cmbSaidaCorrente.SelectedIndex, iDecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                iPlus = 0;
                iDecimalPlaces = 0;
                dtValues.Rows.Add(makeLogRecordToTX(this.cmbVCS.SelectedIndex, iDecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                iPlus = 0;
                dtValues.Rows.Add(makeLogRecordToTX(this.nudERS.Value, this.nudERS.DecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                // ResetVariavel runs before each packed byte is built. Only b00 is set here, so
                // the other seven bit strings keep whatever ResetVariavel leaves in them.
                ResetVariavel();
                if (rdbDNP.Checked) {
                    this.b00 = "0";
                }
                if (rdbMDB.Checked) {
                    this.b00 = "1";
                }
                // The strings are joined with b07 first, so b00 is the least significant bit.
                // Convert.ToInt16 with base 2 then parses the result, so "00000001" gives 1. If
                // neither radio button is checked, b00 keeps its value from ResetVariavel.
                sUniByte = this.b07 + this.b06 + this.b05 + this.b04 + this.b03 + this.b02 + this.b01 + this.b00;
                iPlus = 0;
                iDecimalPlaces = 0;
                dtValues.Rows.Add(makeLogRecordToTX(System.Convert.ToInt16(this.sUniByte, 2), iDecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                iPlus = 0;
                iDecimalPlaces = 0;
                dtValues.Rows.Add(makeLogRecordToTX(this.cmbParidade.SelectedIndex, iDecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
                ResetVariavel();
                // Same packing as above, with the parameter-protection choice in bit 0. Here the
                // checked "On" button sets 1, while in the protocol byte the first radio button
                // (DNP) sets 0.
                if (rdbPCAPOn.Checked) {
                    this.b00 = "1";
                }
                if (rdbPCAPOff.Checked) {
                    this.b00 = "0";
                }
                sUniByte = this.b07 + this.b06 + this.b05 + this.b04 + this.b03 + this.b02 + this.b01 + this.b00;
                iPlus = 0;
                iDecimalPlaces = 0;
                dtValues.Rows.Add(makeLogRecordToTX(System.Convert.ToInt16(this.sUniByte, 2), iDecimalPlaces, iPlus, iLineNumbersForExtraction, dtValues));
            }
        }

        /// <summary>
        /// Returns a new row of dt that is not yet attached, so the caller must add it. The value
        /// is multiplied by 10^iDecimalPlaces, converted to Int32 (rounding to nearest, ties to
        /// even), shifted by iPlus1000, and written in binary. Widths 1 to 4 pad the binary to 8,
        /// 16, 24 or 32 characters. Example: 1.5 with one place and plus 1000 gives 15 + 1000 =
        /// 1015, which at width 2 becomes "0000001111110111".
        /// </summary>
        public System.Data.DataRow makeLogRecordToTX(decimal dValue, int iDecimalPlaces, int iPlus1000, int iLineNumbersForExtraction, System.Data.DataTable dt) {
            string convertedValue = string.Empty;
            DataRow newValue = dt.NewRow();
            int intValue = System.Convert.ToInt32((System.Convert.ToDouble(dValue) * (Math.Pow(10, iDecimalPlaces)))) + iPlus1000;
            // A width outside 1 to 4 leaves the binary column empty. PadLeft never truncates, so a
            // value that needs more bits than the width keeps its full length.
            if (iLineNumbersForExtraction == 1) {
                convertedValue = System.Convert.ToString(intValue, 2).PadLeft(8, '0');
            }
            if (iLineNumbersForExtraction == 2) {
                convertedValue = System.Convert.ToString(intValue, 2).PadLeft(16, '0');
            }
            if (iLineNumbersForExtraction == 3) {
                convertedValue = System.Convert.ToString(intValue, 2).PadLeft(24, '0');
            }
            if (iLineNumbersForExtraction == 4) {
                convertedValue = System.Convert.ToString(intValue, 2).PadLeft(32, '0');
            }
            // Rows.Count does not yet include this row, so numbering is 1-based: the first row of
            // an empty table gets 1.
            newValue[0] = System.Convert.ToInt16(dt.Rows.Count) + 1;
            // The columns hold the sequence number, the original value as text, the offset, the
            // decimal places, the scaled integer as text, and the binary string.
            newValue[1] = dValue.ToString();
            newValue[2] = iPlus1000;
            newValue[3] = iDecimalPlaces;
            newValue[4] = intValue.ToString();
            newValue[5] = convertedValue;

            return newValue;
        }

        //VALIDATE
        private void nudMCPOInicial_ValueChanged(object sender, EventArgs e) {
            // Range validation runs only while isValidateRun is set. Value changes made while it
            // is false skip the check entirely.
            if (isValidateRun) {
                ValidateRange(sender, e);
            }
        }

        private void nudMCPOFinal_ValueChanged(object sender, EventArgs e) {
            if (isValidateRun) {
                ValidateRange(sender, e);
            }
        }

        private void ValidateRange(object sender, EventArgs e) {
        }

        /// <summary>
        /// Builds a 14-row summary of the current control values: a current-output section, a blank
        /// separator, then an RS485 section. Labels come from mTR, and the IDs run from 0 to 13
        /// through _ID++, unlike the fixed IDs of the other two variants.
        /// </summary>
        private System.Data.DataTable GetParameterization_Portugues(){
            DataTable dtForExport = new DataTable();
            dtForExport.Columns.Add("ID", typeof(System.Int32));
            dtForExport.Columns.Add("Parametro", typeof(System.String));
            dtForExport.Columns.Add("Subparametro", typeof(System.String));
            dtForExport.Columns.Add("Descricao", typeof(System.String));
            dtForExport.Columns.Add("Valor", typeof(System.String));

            int _ID = 0;
            string strUnit = string.Empty;
            // Section heading rows leave Subparametro and Valor empty. Detail rows put a single
            // space in Subparametro and indent Descricao by three spaces.
            dtForExport.Rows.Add(new object[] { _ID++, "", "", mTR("ConfiguracaoSaidaCorrente"), "" });

            String output = "";
            // Each index maps to one translated label. An index with no branch, such as -1 when
            // nothing is selected, leaves the value empty.
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 0) {
                output = mTR("Saida0a1mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 1) {
                output = mTR("Saida0a5mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 2) {
                output = mTR("Saida0a10mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 3) {
                output = mTR("Saida0a20mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 4) {
                output = mTR("Saida4a20mA");
            }
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("TipoSaidaCorrente"), output});
            // Range and sensor-offset values get a "°C" suffix and the current-output offset gets
            // "mA". The number is the control's decimal Value as formatted by ToString.
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("RangeCorrente") + " - " + mTR("Maxima"), this.nudRangeMaximo.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("RangeCorrente") + " - " + mTR("Minima"), this.nudRangeMinimo.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("OffsetLeituraSensor"), this.nudOffsetLeituraSensor.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("OffsetSaidaCorrente"), this.nudOffsetSaidaCorrente.Value.ToString() + "mA" });
            // This blank row separates the two sections.
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "", ""});

            dtForExport.Rows.Add(new object[] { _ID++, "", "", mTR("ConfiguracaoRS485"), ""});
            // The value shows DNP3.0 only when rdbDNP is checked. Any other state, including
            // neither button checked, reports MODBUS.
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   "+ mTR("ProtocoloComunicacao"), System.Convert.ToBoolean(this.rdbDNP.Checked) ? "DNP3.0" : "MODBUS" });
            
            String output1 = "";
            // Index 0 is the automatic speed and is translated. Indices 1 to 6 map to fixed
            // baud-rate text that is not translated.
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 0) {
                output1 = mTR("Automatico");
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 1) {
                output1 = "2400 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 2) {
                output1 = "4800 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 3) {
                output1 = "9600 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 4) {
                output1 = "19200 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 5) {
                output1 = "38400 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 6) {
                output1 = "57600 bps";
            }
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("VelocidadeComunicacaoSerial"), output1 });

            String output2 = "";
            // If neither radio button is checked, the value stays empty.
            if (System.Convert.ToBoolean(this.rdbPCAPOn.Checked)) {
                output2 = mTR("Habilitado");
            }
            if (System.Convert.ToBoolean(this.rdbPCAPOff.Checked)) {
                output2 = mTR("Desabilitado");
            }
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("ProtecaoContraAlteracaoParametros"), output2 });

            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("EnderecoRedeSerial"), this.nudERS.Value.ToString() });

            String output3 = "";
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 0) {
                output3 = mTR("Nenhuma");
            }
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 1) {
                output3 = mTR("Par");
            }
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 2) {
                output3 = mTR("Impar");
            }
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("ParidadeProtocoloComunicacao"), output3 });

            // The last row copies the password text box content verbatim into the export.
            dtForExport.Rows.Add(new object[] { _ID++, "", " ", "   " + mTR("LembreteSenha"), this.txtPassword.Text });
            // All three variants use this same table name and the same five columns.
            dtForExport.TableName = "ParameterizationTable";
            return dtForExport;
        }

        /// <summary>
        /// Same rows and columns as GetParameterization_Portugues, but the IDs are fixed literals.
        /// The option texts for output type, automatic speed and parity come from
        /// ClassLanguages.RetornaMensagem instead of mTR, while headings and the other labels still
        /// use mTR.
        /// </summary>
        private System.Data.DataTable GetParameterization_Espanhol(){
            DataTable dtForExport = new DataTable();
            dtForExport.Columns.Add("ID", typeof(System.Int32));
            dtForExport.Columns.Add("Parametro", typeof(System.String));
            dtForExport.Columns.Add("Subparametro", typeof(System.String));
            dtForExport.Columns.Add("Descricao", typeof(System.String));
            dtForExport.Columns.Add("Valor", typeof(System.String));

            dtForExport.Rows.Add(new object[] {0, "", "", mTR("ConfiguracaoSaidaCorrente"), ""});

            String output = "";
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 0) {
                output = ClassLanguages.RetornaMensagem("Saida0a1mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 1) {
                output = ClassLanguages.RetornaMensagem("Saida0a5mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 2) {
                output = ClassLanguages.RetornaMensagem("Saida0a10mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 3) {
                output = ClassLanguages.RetornaMensagem("Saida0a20mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 4) {
                output = ClassLanguages.RetornaMensagem("Saida4a20mA");
            }
            dtForExport.Rows.Add(new object[] { 1, "", " ", "   " + mTR("TipoSaidaCorrente"), output });
            dtForExport.Rows.Add(new object[] { 2, "", " ", "   " + mTR("RangeCorrente") + " - " + mTR("Maxima"), this.nudRangeMaximo.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { 3, "", " ", "   " + mTR("RangeCorrente") + " - " + mTR("Minima"), this.nudRangeMinimo.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { 4, "", " ", "   " + mTR("OffsetLeituraSensor"), this.nudOffsetLeituraSensor.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { 5, "", " ", "   " + mTR("OffsetSaidaCorrente"), this.nudOffsetSaidaCorrente.Value.ToString() + "mA" });
            dtForExport.Rows.Add(new object[] { 6, "", " ", "", "" });
            
            // IDs 7 to 9 are skipped here, so the ID column is not contiguous.
            dtForExport.Rows.Add(new object[] { 10, "", "", mTR("ConfiguracaoRS485"), ""});
            dtForExport.Rows.Add(new object[] { 11, "", " ", "   " + mTR("ProtocoloComunicacao"), System.Convert.ToBoolean(this.rdbDNP.Checked) ? "DNP3.0" : "MODBUS" });

            String output1 = "";
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 0) {
                output1 = ClassLanguages.RetornaMensagem("Automatico");
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 1) {
                output1 = "2400 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 2) {
                output1 = "4800 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 3) {
                output1 = "9600 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 4) {
                output1 = "19200 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 5) {
                output1 = "38400 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 6) {
                output1 = "57600 bps";
            }
            dtForExport.Rows.Add(new object[] { 12, "", " ", "   " + mTR("VelocidadeComunicacaoSerial"), output1 });

            String output2 = "";
            if (System.Convert.ToBoolean(this.rdbPCAPOn.Checked)) {
                output2 = mTR("Habilitado");
            }
            if (System.Convert.ToBoolean(this.rdbPCAPOff.Checked)) {
                output2 = mTR("Desabilitado");
            }
            dtForExport.Rows.Add(new object[] { 13, "", " ", "   " + mTR("ProtecaoContraAlteracaoParametros"), output2 });

            dtForExport.Rows.Add(new object[] { 14, "", " ", "   " + mTR("EnderecoRedeSerial"), this.nudERS.Value.ToString() });

            String output3 = "";
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 0) {
                output3 = ClassLanguages.RetornaMensagem("Nenhuma");
            }
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 1) {
                output3 = ClassLanguages.RetornaMensagem("Par");
            }
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 2) {
                output3 = ClassLanguages.RetornaMensagem("Impar");
            }
            dtForExport.Rows.Add(new object[] { 15, "", " ", "   " + mTR("ParidadeProtocoloComunicacao"), output3 });

            dtForExport.Rows.Add(new object[] { 16, "", " ", "   " + mTR("LembreteSenha"), this.txtPassword.Text });

            dtForExport.TableName = "ParameterizationTable";
            return dtForExport;
        }

        /// <summary>
        /// Same content as GetParameterization_Espanhol, including its fixed IDs and message
        /// sources. Nothing in the method chooses a language, so the text depends on what mTR and
        /// ClassLanguages.RetornaMensagem return at call time.
        /// </summary>
        private System.Data.DataTable GetParameterization_Ingles(){
            DataTable dtForExport = new DataTable();
            dtForExport.Columns.Add("ID", typeof(System.Int32));
            dtForExport.Columns.Add("Parametro", typeof(System.String));
            dtForExport.Columns.Add("Subparametro", typeof(System.String));
            dtForExport.Columns.Add("Descricao", typeof(System.String));
            dtForExport.Columns.Add("Valor", typeof(System.String));

            dtForExport.Rows.Add(new object[] { 0, "", "", mTR("ConfiguracaoSaidaCorrente"), "" });

            String output = "";
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 0) {
                output = ClassLanguages.RetornaMensagem("Saida0a1mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 1) {
                output = ClassLanguages.RetornaMensagem("Saida0a5mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 2) {
                output = ClassLanguages.RetornaMensagem("Saida0a10mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 3) {
                output = ClassLanguages.RetornaMensagem("Saida0a20mA");
            }
            if (System.Convert.ToInt32(this.cmbSaidaCorrente.SelectedIndex) == 4) {
                output = ClassLanguages.RetornaMensagem("Saida4a20mA");
            }
            dtForExport.Rows.Add(new object[] { 1, "", " ", "   " + mTR("TipoSaidaCorrente"), output });
            dtForExport.Rows.Add(new object[] { 2, "", " ", "   " + mTR("RangeCorrente") + " - " + mTR("Maxima"), this.nudRangeMaximo.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { 3, "", " ", "   " + mTR("RangeCorrente") + " - " + mTR("Minima"), this.nudRangeMinimo.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { 4, "", " ", "   " + mTR("OffsetLeituraSensor"), this.nudOffsetLeituraSensor.Value.ToString() + "°C" });
            dtForExport.Rows.Add(new object[] { 5, "", " ", "   " + mTR("OffsetSaidaCorrente"), this.nudOffsetSaidaCorrente.Value.ToString() + "mA" });
            dtForExport.Rows.Add(new object[] { 6, "", " ", "", "" });
            
            dtForExport.Rows.Add(new object[] { 10, "", "", mTR("ConfiguracaoRS485"), "" });
            dtForExport.Rows.Add(new object[] { 11, "", " ", "   " + mTR("ProtocoloComunicacao"), System.Convert.ToBoolean(this.rdbDNP.Checked) ? "DNP3.0" : "MODBUS" });

            String output1 = "";
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 0) {
                output1 = ClassLanguages.RetornaMensagem("Automatico");
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 1) {
                output1 = "2400 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 2) {
                output1 = "4800 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 3) {
                output1 = "9600 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 4) {
                output1 = "19200 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 5) {
                output1 = "38400 bps";
            }
            if (System.Convert.ToInt32(this.cmbVCS.SelectedIndex) == 6) {
                output1 = "57600 bps";
            }
            dtForExport.Rows.Add(new object[] { 12, "", " ", "   " + mTR("VelocidadeComunicacaoSerial"), output1 });

            String output2 = "";
            if (System.Convert.ToBoolean(this.rdbPCAPOn.Checked)) {
                output2 = mTR("Habilitado");
            }
            if (System.Convert.ToBoolean(this.rdbPCAPOff.Checked)) {
                output2 = mTR("Desabilitado");
            }
            dtForExport.Rows.Add(new object[] { 13, "", " ", "   " + mTR("ProtecaoContraAlteracaoParametros"), output2 });

            dtForExport.Rows.Add(new object[] { 14, "", " ", "   " + mTR("EnderecoRedeSerial"), this.nudERS.Value.ToString() });

            String output3 = "";
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 0) {
                output3 = ClassLanguages.RetornaMensagem("Nenhuma");
            }
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 1) {
                output3 = ClassLanguages.RetornaMensagem("Par");
            }
            if (System.Convert.ToInt32(this.cmbParidade.SelectedIndex) == 2) {
                output3 = ClassLanguages.RetornaMensagem("Impar");
            }
            dtForExport.Rows.Add(new object[] { 15, "", " ", "   " + mTR("ParidadeProtocoloComunicacao"), output3 });

            dtForExport.Rows.Add(new object[] { 16, "", " ", "   " + mTR("LembreteSenha"), this.txtPassword.Text });
            dtForExport.TableName = "ParameterizationTable";
            return dtForExport;
        }

        //EXTRACTION TX DATA
        private void ExtracaoDosDados_VE(byte[] buffer) {
            // Takes the payload length from buffer[2] and copies that many bytes starting at index
            // 3. Each pair is then combined with the second byte as the high byte into an unsigned
            // 16-bit value. The value is appended as decimal text to listDadosDecimalParaLer,
            // which is not cleared first. Example: bytes 0x34, 0x12 give "00010010" + "00110100" =
            // 4660.
            System.Collections.Generic.List<int> tempListDec = new System.Collections.Generic.List<int>();
            //Preenche os valores RAW
            for (int i = 3; i < (buffer[2] + 3); i++){
                tempListDec.Add(System.Convert.ToInt32(buffer[i]));
            }

            //Converte em inteiros
            for (int i = 0; i < tempListDec.Count; i += 2){
                // With an odd payload length, tempListDec[i + 1] runs past the end and throws
                // ArgumentOutOfRangeException. A buffer shorter than buffer[2] + 3 already throws
                // in the copy loop.
                string s = System.Convert.ToString(tempListDec[i + 1], 2).PadLeft(8, '0');
                string b = System.Convert.ToString(tempListDec[i], 2).PadLeft(8, '0');
                string nb = s + b;
                listDadosDecimalParaLer.Add(System.Convert.ToInt32(nb, 2).ToString());
            }
        }


        private void doResertColor() {
            // Restores the previously selected page's button, found by name through
            // dicMenuOfButton[iWhatButton], to the unselected look: 180 px wide, with the
            // background image and the (226, 228, 233) colour. Controls.Find searches nested
            // controls too, and [0] throws if no control has that name.
            Button button = this.Controls.Find(this.dicMenuOfButton[iWhatButton].ToString(), true)[0] as Button;
            button.Size = new System.Drawing.Size(180, 40);
            button.Image = global::appTIIE.Properties.Resources.ButtonBackground;
            button.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
        }

        //This method gets a control by the name, used by all buttons in the Navigation Bar.
        private Control GetControlByName(string Name) {
            // Scans only the form's direct children, not nested containers. A button with the
            // selected grey gets the fixed frame pictures moved around it and becomes iWhatButton.
            // A button with the unselected colour gets the hover frame shown around it. Returns
            // null when no child has the name.
            foreach (Control c in this.Controls) {
                if (c.Name == Name) {
                    Button button = c as Button;
                    // Colour equality compares the ARGB values of these unnamed colours. So
                    // FromArgb(255, 240, 240, 240) matches the FromArgb(240, 240, 240) set in the
                    // MouseDown handlers, whose alpha defaults to 255.
                    if (c.BackColor == System.Drawing.Color.FromArgb(255, 240, 240, 240)) {
                        button.Image = null;
                        button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                        // For btnPage01 the top frame sits at the button's own Y. For the other
                        // buttons it sits one pixel higher.
                        if (button.Name == "btnPage01") {
                            pbxButtonSideTopFix.Location = new Point(button.Location.X - 1, button.Location.Y);   
                        }
                        else {
                            pbxButtonSideTopFix.Location = new Point(button.Location.X - 1, button.Location.Y - 1);
                        }

                        pbxButtonSideLeftFix.Location = new Point(button.Location.X - 4, button.Location.Y);
                        // The bottom frame is placed 40 px below the button's top, matching the 40
                        // px height set in doResertColor and the MouseDown handlers.
                        pbxButtonSideBottomFix.Location = new Point(button.Location.X - 1, button.Location.Y + 40);
                        // The page number is parsed from the last two characters of the name, so
                        // "btnPage02" sets iWhatButton to 2. A name that does not end in digits
                        // throws FormatException.
                        this.iWhatButton = System.Convert.ToInt16(button.Name.ToString().Substring(c.Name.Length - 2, 2));
                    }

                    if (c.BackColor == System.Drawing.Color.FromArgb(255, 226, 228, 233)) {
                        button.Image = global::appTIIE.Properties.Resources.ButtonBackground;
                        button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
                        
                        pbxButtonSideTop.Visible = true;
                        pbxButtonSideLeft.Visible = true;
                        pbxButtonSideBottom.Visible = true;

                        if (button.Name == "btnPage01") {
                            pbxButtonSideTop.Location = new Point(button.Location.X - 1, button.Location.Y);
                        }
                        else {
                            pbxButtonSideTop.Location = new Point(button.Location.X - 1, button.Location.Y - 1);
                        }
                        
                        pbxButtonSideLeft.Location = new Point(button.Location.X - 4, button.Location.Y);
                        pbxButtonSideBottom.Location = new Point(button.Location.X - 1, button.Location.Y + 40);
                    }
                    // pnlID is brought to front on every match, after the MouseDown handler has
                    // raised its page panel, so pnlID stays above that panel.
                    this.pnlID.BringToFront();
                    return c;
                }
            }
            return null;
        }

        //Get out the selection image.
        private void doDisableSelection() {
            // Hides only the hover frame. The fixed frame marking the selected page stays where it
            // is.
            pbxButtonSideTop.Visible = false;
            pbxButtonSideLeft.Visible = false;
            pbxButtonSideBottom.Visible = false;
        }

        /// <summary>
        /// Clicking the current page does nothing. Otherwise the page panel is raised and the
        /// button styled as selected (no image, 181 px, grey). doResertColor then restyles the old
        /// button while iWhatButton still points to it, and only after that does GetControlByName
        /// store 1. Swapping those two calls would reset the button just selected.
        /// </summary>
        private void btnPage01_MouseDown(object sender, MouseEventArgs e) {
            if (this.iWhatButton != 1) {
                this.pnlSetupCurrent.BringToFront();
                this.btnPage01.Image = null;
                btnPage01.Size = new System.Drawing.Size(181, 40);
                this.btnPage01.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                doResertColor();
                GetControlByName(this.btnPage01.Name.ToString());
            }
        }

        private void btnPage01_MouseEnter(object sender, EventArgs e){
            // Called for its side effect of showing the hover frame, or of moving the fixed frame
            // if this is the selected button. The returned name is not used.
            string buttonName = GetControlByName(this.btnPage01.Name.ToString()).Name.ToString();
        }

        private void btnPage01_MouseLeave(object sender, EventArgs e) {
            doDisableSelection();
        }

        /// <summary>
        /// Same sequence as btnPage01_MouseDown, for page 2 and pnlSetupRS485.
        /// </summary>
        private void btnPage02_MouseDown(object sender, MouseEventArgs e) {
            if (this.iWhatButton != 2) {
                this.pnlSetupRS485.BringToFront();
                this.btnPage02.Image = null;
                btnPage02.Size = new System.Drawing.Size(181, 40);
                this.btnPage02.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                doResertColor();
                GetControlByName(this.btnPage02.Name.ToString());
            }
        }

        private void btnPage02_MouseEnter(object sender, EventArgs e){
            string buttonName = GetControlByName(this.btnPage02.Name.ToString()).Name.ToString();
        }

        private void btnPage02_MouseLeave(object sender, EventArgs e) {
            doDisableSelection();
        }

        /// <summary>
        /// Same sequence as btnPage01_MouseDown, for page 3 and pnlStatus.
        /// </summary>
        private void btnPage03_MouseDown(object sender, MouseEventArgs e) {
            if (this.iWhatButton != 3) {
                this.pnlStatus.BringToFront();
                this.btnPage03.Image = null;
                btnPage03.Size = new System.Drawing.Size(181, 40);
                this.btnPage03.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                doResertColor();
                GetControlByName(this.btnPage03.Name.ToString());
            }
        }

        private void btnPage03_MouseEnter(object sender, EventArgs e){
            string buttonName = GetControlByName(this.btnPage03.Name.ToString()).Name.ToString();
        }

        private void btnPage03_MouseLeave(object sender, EventArgs e) {
            doDisableSelection();
        }

        /// <summary>
        /// Builds a six-entry frame: 0xC8, the command in iComando, a length of 1, one zero data
        /// byte, the CRC of the first four entries, and 0x80. It returns 1 once an entry equal to
        /// 0x80 has been written and 0 otherwise.
        /// </summary>
        public int DetectaIDProdutoComRetorno() {
            int iReturn = 0;
            // Zeroes the first 250 entries so nothing from an earlier frame remains. byteTX must
            // hold at least 250 entries, or Array.Clear throws.
            Array.Clear(this.byteTX, 0, 250);
            this.byteTX[0] = 0xC8;
            this.byteTX[1] = this.iComando;
            this.byteTX[2] = 1; //iTamanho de byte
            this.byteTX[3] = 0; //Valor 1 Byte
            // CalcCRC covers indices 0 to 3 and returns a value from 0 to 255, so Convert.ToByte
            // cannot overflow.
            this.byteTX[4] = System.Convert.ToByte(CalcCRC(this.byteTX,4));
            this.byteTX[5] = 0x80;

            // The port is opened on first use and left open afterwards. Open throws if the port
            // cannot be opened.
            if (!mySerialPort.IsOpen) {
                mySerialPort.Open();
            }

            //Faz Leitura!
            for (int i = 0; i < this.byteTX.Length; i++) {
                this.bNumber[0] = System.Convert.ToByte(this.byteTX[i]);
                mySerialPort.Write(this.bNumber, 0, 1);
                if (this.byteTX[i] == 0x80) {
                    iReturn = 1;
                    break;
                }
            }
            // Blocks the calling thread for iTimeOut milliseconds after the frame is written,
            // before returning.
            System.Threading.Thread.Sleep(this.iTimeOut);

            return iReturn;
        }

        private void makeIdentificationPanel() {
            // Before identification, the labels show "..." placeholders, iModoExecucao is 0, and
            // btnRX, btnTX, btnStatusRun and btnPassword are disabled. Afterwards the stored
            // calibration date, firmware and hardware versions and serial number are shown, the
            // mode becomes 1, and those buttons are enabled.
            if (!this.bAlreadyIdentified) {
                this.iModoExecucao = 0;
                this.lblDataCalibragem.Text = "...";
                this.lblVersaoFirmware.Text = "...";
                this.lblVersaoHardware.Text = "...";
                this.lblNumeroSerie.Text = "...";
                this.btnRX.Enabled = false;
                this.btnTX.Enabled = false;
                this.btnStatusRun.Enabled = false;
                this.btnPassword.Enabled = false;
            }
            else {
                this.iModoExecucao = 1;
                // ToShortDateString uses the current culture's short date format.
                this.lblDataCalibragem.Text = this.dCalibragem.ToShortDateString();
                this.lblVersaoFirmware.Text = this.sVersaoFirmware;
                this.lblVersaoHardware.Text = this.sVersaoHardware;
                this.lblNumeroSerie.Text = this.iNumeroSerie.ToString();
                this.btnRX.Enabled = true;
                this.btnTX.Enabled = true;
                this.btnStatusRun.Enabled = true;
                this.btnPassword.Enabled = true;
            }
        }

        /// <summary>
        /// Bitwise CRC over the first iQuantidade entries, using only the low 8 bits of each, least
        /// significant bit first. The register starts at 0, shifts right once per bit, and is XORed
        /// with 0x8C whenever the input bit differs from the register's low bit. Example: the
        /// single byte 0x01 yields 0x5E.
        /// </summary>
        public int CalcCRC(int[] iDados, int iQuantidade) {
            int iCRC = 0x00;
            {
                int bit_b;
                int bit_sr;
                int bit_fb;
                int b = 0;
                while (b < iQuantidade) {
                    //for shifting each bit in the byte
                    for (int shift = 0; shift < 8; shift++) {
                        //Find the value for feedback bit
                        bit_b = (iDados[b] >> shift) & 0x01;
                        bit_sr = iCRC & 0x01;
                        // & binds tighter than ^, so this is bit_b ^ (bit_sr & 0x01). Both
                        // operands are 0 or 1, so the feedback bit is too.
                        bit_fb = bit_b ^ bit_sr & 0x01;

                        // The register only shifts right or is XORed with 0x8C, so it stays from 0
                        // to 255 whatever the input values.
                        iCRC >>= 1;
                        if (bit_fb == 1) {
                            iCRC ^= 0x8c;
                        }
                    }
                    b++;

                }
            }
            if (iCRC < 0x00 || iCRC > 0xff) { sStatus = "Erro de CRC!"; }
            return iCRC;
        }

        /// <summary>
        /// Reverses the power-of-ten scaling of makeLogRecordToTX, dividing the parsed value by 1,
        /// 10, 100 or 1000 for 0 to 3 places. 9 returns the value unchanged, and any other count
        /// returns 0. Offsets are not removed, so "1015" with one place gives 101.5. double.Parse
        /// follows the current culture and throws on text that is not a number.
        /// </summary>
        public decimal Reverte_CasasDecimais(string sStr, int iDecimalPlaces) {
            double sValue = double.Parse(sStr);
            decimal dReturn;
            dReturn = 0;
            if (iDecimalPlaces == 0) {
                dReturn = System.Convert.ToDecimal(sValue /1);
            }
            if (iDecimalPlaces == 1) {
                dReturn = System.Convert.ToDecimal(sValue / 10);
            }
            if (iDecimalPlaces == 2) {
                dReturn = System.Convert.ToDecimal(sValue / 100);
            }
            if (iDecimalPlaces == 3) {
                dReturn = System.Convert.ToDecimal(sValue / 1000);
            }
            if (iDecimalPlaces == 9) {
                dReturn = System.Convert.ToDecimal(sValue);
            }
            return dReturn;
        }

        /// <summary>
        /// Makes sure the application's key under HKEY_CURRENT_USER exists with twelve named
        /// values. If the key exists, only absent values are written and existing data is kept.
        /// Otherwise the key is created with all twelve defaults. Integer defaults are stored as
        /// DWORD and string defaults as String.
        /// </summary>
        public void existRegistry() {
            string keyName = @"SOFTWARE\ELECTRON";

            List<String> missingRegistryEntries = new List<string>();

            //Open a subKey as read-only
            Microsoft.Win32.RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName);

            // OpenSubKey returns null when the key does not exist, which selects the branch that
            // creates everything.
            if (rkApp != null) {
                // GetValue returns null only for an absent value, so a value holding an empty
                // string or 0 counts as present.
                if (rkApp.GetValue("Path") == null) {
                    missingRegistryEntries.Add("Path");
                }
                if (rkApp.GetValue("SerialNumber") == null) {
                    missingRegistryEntries.Add("SerialNumber");
                }
                if (rkApp.GetValue("DriveSDCard") == null) {
                    missingRegistryEntries.Add("DriveSDCard");
                }
                if (rkApp.GetValue("NewRecords_LT") == null) {
                    missingRegistryEntries.Add("NewRecords_LT");
                }
                if (rkApp.GetValue("NewRecords_LE") == null) {
                    missingRegistryEntries.Add("NewRecords_LE");
                }
                if (rkApp.GetValue("MakeEEPROM") == null) {
                    missingRegistryEntries.Add("MakeEEPROM");
                }
                if (rkApp.GetValue("TechnicPassword") == null) {
                    missingRegistryEntries.Add("TechnicPassword");
                }
                if (rkApp.GetValue("LanguageNumber") == null) {
                    missingRegistryEntries.Add("LanguageNumber");
                }
                if (rkApp.GetValue("LanguageNumberRBM") == null) {
                    missingRegistryEntries.Add("LanguageNumberRBM");
                }
                if (rkApp.GetValue("LanguageNumberTIIE") == null) {
                    missingRegistryEntries.Add("LanguageNumberTIIE");
                }
                if (rkApp.GetValue("TemperatureScale") == null) {
                    missingRegistryEntries.Add("TemperatureScale");
                }
                if (rkApp.GetValue("SettingsTools") == null) {
                    missingRegistryEntries.Add("SettingsTools");
                }

                //If there is a missing registry field, create it
                if (missingRegistryEntries.Count > 0) {
                    // The key was opened read-only, so it is closed and opened again for writing
                    // before any value is set.
                    rkApp.Close();
                    // CreateSubKey opens the existing key for writing instead of replacing it, so
                    // values already present are left untouched.
                    rkApp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName);

                    if (missingRegistryEntries.IndexOf("Path") != -1) {
                        rkApp.SetValue("Path", "C:\\Electron");
                    }
                    if (missingRegistryEntries.IndexOf("SerialNumber") != -1) {
                        rkApp.SetValue("SerialNumber", 0);
                    }
                    if (missingRegistryEntries.IndexOf("DriveSDCard") != -1) {
                        rkApp.SetValue("DriveSDCard", "");
                    }
                    if (missingRegistryEntries.IndexOf("NewRecords_LT") != -1) {
                        rkApp.SetValue("NewRecords_LT", 1);
                    }
                    if (missingRegistryEntries.IndexOf("NewRecords_LE") != -1) {
                        rkApp.SetValue("NewRecords_LE", 1);
                    }
                    if (missingRegistryEntries.IndexOf("MakeEEPROM") != -1) {
                        rkApp.SetValue("MakeEEPROM", 0);
                    }
                    if (missingRegistryEntries.IndexOf("TechnicPassword") != -1) {
                        rkApp.SetValue("TechnicPassword", "000000");
                    }
                    if (missingRegistryEntries.IndexOf("LanguageNumber") != -1) {
                        rkApp.SetValue("LanguageNumber", 1);
                    }
                    if (missingRegistryEntries.IndexOf("LanguageNumberRBM") != -1) {
                        rkApp.SetValue("LanguageNumberRBM", 1);
                    }
                    if (missingRegistryEntries.IndexOf("LanguageNumberTIIE") != -1) {
                        rkApp.SetValue("LanguageNumberTIIE", 1);
                    }

                    if (missingRegistryEntries.IndexOf("TemperatureScale") != -1) {
                        // TemperatureScale is stored as the String "0", matching what the creation
                        // branch writes, not as a DWORD.
                        rkApp.SetValue("TemperatureScale", "0", Microsoft.Win32.RegistryValueKind.String);
                    }

                    if (missingRegistryEntries.IndexOf("SettingsTools") != -1) {
                        rkApp.SetValue("SettingsTools", 0);
                    }

                }
            }
            else {
                //Create the registry
                rkApp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName);

                //Set some standard values.
                rkApp.SetValue("Path", @"C:\Electron");
                // These values mirror the defaults written for missing entries above, so a new key
                // and a repaired key end with the same contents.
                rkApp.SetValue("SerialNumber", 0);
                rkApp.SetValue("DriveSDCard", "");
                rkApp.SetValue("NewRecords_LT", 1);
                rkApp.SetValue("NewRecords_LE", 1);
                rkApp.SetValue("MakeEEPROM", 0);
                rkApp.SetValue("TechnicPassword", "000000");
                rkApp.SetValue("LanguageNumber", 1);
                rkApp.SetValue("LanguageNumberRBM", 1);
                rkApp.SetValue("LanguageNumberTIIE", 1);
                rkApp.SetValue("TemperatureScale", "0");
                rkApp.SetValue("SettingsTools", 0);

            }

            //Close the key when done
            rkApp.Close();
        }
    }
}
