/*
 * Runs one device-configuration form: it translates the screen, watches the serial ports, finds a
 * device on them, fills the controls from what the device sends, and sends parameters back. Each
 * timer tick refreshes the port list and forgets the device if its port has vanished, then calls
 * makeSettingPortCOM. That method probes every port with makeConnectionTX under command 0, reads
 * the first port that answers with commands 2 and 21, and hands the result to btnRX_Click. The
 * methods share fields and need an order of calls: sPort and iComando must be set before
 * makeConnectionTX runs, and btnRX_Click decodes from listDataToRead01/02 only when both
 * bVerifyPack flags were set by an earlier exchange. btnTX_Click builds two packets, logs them to
 * a text file and sends each one with up to three tries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Deployment.Application;
using System.Xml.Linq;

namespace appTIIE
{
    public partial class FormTIIEv02 : Form
    {
        /// <summary>
        /// Puts the texts from mTR on labels, menus, tool tips and combo items, and can run on a
        /// form that is already filled, because every combo box keeps its selection by position
        /// across the rebuild.
        /// </summary>
        private void makeTheLanguage()
        {
            //---------------------------------------------------------
            //  TSB_ConfiguracoesNV01_XX
            mTS(btnPage01, "", "ConfiguracaoSaidaCorrente", "");
            mTS(btnPage02, "", "ConfiguracaoRS485", "");
            mTS(btnPage03, "", "StatusAtual", "");
            //---------------------------------------------------------
            //  TSB_NomeMaquinaSerialNumber_XX
            mTS(lblID, "", "IDENTIFICACAO", "");
            mTS(lblHardwareName, "", "HardwareName", "");
            mTS(lblCalibrationDate, "", "CalibrationDate", "");
            mTS(lblFirmwareVersion, "", "FirmwareVersion", "");
            mTS(lblHardwareVersion, "", "HardwareVersion", "");
            mTS(lblSerialNumber, "", "SerialNumber", "");
            mTS(lblProductCode, "", "ProductCode", "");

            //-------------------------------------------------------
            // TSM_Opcoes_XX
            miMTArquivos.Text = mTR("Arquivos1");
            miFileOpen.Text = mTR("AbrirArquivos");
            miFileSave.Text = mTR("SalvaArquivos");
            miFilePrint.Text = mTR("ImprimirParametros");
            miPRFechar.Text = mTR("Fechar");

            //-------------------------------------------------------
            //  TSM_BarraFerramentas_XX
            btnTX.ToolTipText = mTR("ParametersSend");
            btnRX.ToolTipText = mTR("ParametersReceive");
            btnPassword.ToolTipText = mTR("Calculator");

            //--------------------------------------------------------
            // TIIEv02.CS
            //

            int iI = cmbSaidaCorrente.SelectedIndex;
            // Items.Clear resets SelectedIndex, so iI saves it first and it is put back after the
            // five items are added again. btnRX_Click sets this index straight from
            // listDataToRead02[0], so the order of these Add calls must match the device's codes.
            cmbSaidaCorrente.Items.Clear();
            cmbSaidaCorrente.Items.Add(mTR("_0A01"));
            cmbSaidaCorrente.Items.Add(mTR("_0A05"));
            cmbSaidaCorrente.Items.Add(mTR("_0A10"));
            cmbSaidaCorrente.Items.Add(mTR("_0A20"));
            cmbSaidaCorrente.Items.Add(mTR("_4A20"));
            cmbSaidaCorrente.SelectedIndex = iI;

            // Index 0 is the automatic choice and indexes 1 to 6 are the fixed baud rates, which
            // are not translated. btnRX_Click selects by position from listDataToRead02[1], so the
            // order here must be kept.
            iI = cmbVCS.SelectedIndex;
            cmbVCS.Items.Clear();
            cmbVCS.Items.Add(mTR("Automatico"));
            cmbVCS.Items.Add("2400 bps");
            cmbVCS.Items.Add("4800 bps");
            cmbVCS.Items.Add("9600 bps");
            cmbVCS.Items.Add("19200 bps");
            cmbVCS.Items.Add("38400 bps");
            cmbVCS.Items.Add("57600 bps");
            cmbVCS.SelectedIndex = iI;

            // Parity is selected by position from listDataToRead02[4] in btnRX_Click, so the order
            // none, even, odd is part of the device mapping.
            iI = cmbParidade.SelectedIndex;
            cmbParidade.Items.Clear();
            cmbParidade.Items.Add(mTR("Nenhuma"));
            cmbParidade.Items.Add(mTR("Par"));
            cmbParidade.Items.Add(mTR("Impar"));
            cmbParidade.SelectedIndex = iI;

            //-------------------------------------------------------
            //  adjustment of the ON and OFF Fonte

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "es-ES")
            {
                // Runs only under the Spanish UI culture. It walks four nesting levels below the
                // form, plus the children of each fourth-level control, and gives the on/off radio
                // buttons size 9 and fixed positions 5 and 98 in their parent. It must run before
                // the translation loop below, because it matches the Portuguese texts that the
                // loop replaces. Radio buttons at the first three levels are not visited.
                foreach (Control ctrl in this.Controls)
                    foreach (Control ctrl01 in ctrl.Controls)
                        foreach (Control ctrl02 in ctrl01.Controls)
                            foreach (Control ctrl03 in ctrl02.Controls)
                            {
                                if (ctrl03 is RadioButton)
                                {
                                    // Ligado goes to x = 5 and Desligado to x = 98, so the pair
                                    // sits side by side at y = 5 within the same parent.
                                    if ((ctrl03.Text == "Ligado") || (ctrl03.Text == "Desligado"))
                                    {
                                        ctrl03.Font = new Font(ctrl03.Font.FontFamily, 9, FontStyle.Regular);
                                        if (ctrl03.Text == "Ligado")
                                        {
                                            ctrl03.Location = new Point(5, 5);
                                        }
                                        if (ctrl03.Text == "Desligado")
                                        {
                                            ctrl03.Location = new Point(98, 5);
                                        }
                                    }

                                    // The enabled/disabled pair only gets the smaller font. Its
                                    // location is left as the designer set it.
                                    if ((ctrl03.Text == "Habilitado") || (ctrl03.Text == "Desabilitado"))
                                    {
                                        ctrl03.Font = new Font(ctrl03.Font.FontFamily, 9, FontStyle.Regular);
                                    }
                                }

                                // Goes one level deeper than the outer loops, for radio buttons
                                // that are nested inside a fourth-level container.
                                foreach (Control ctrl04 in ctrl03.Controls)
                                {
                                    if (ctrl04 is RadioButton)
                                    {
                                        if ((ctrl04.Text == "Ligado") || (ctrl04.Text == "Desligado"))
                                        {
                                            ctrl04.Font = new Font(ctrl04.Font.FontFamily, 9, FontStyle.Regular);
                                            if (ctrl04.Text == "Ligado")
                                            {
                                                ctrl04.Location = new Point(5, 5);
                                            }
                                            if (ctrl04.Text == "Desligado")
                                            {
                                                ctrl04.Location = new Point(98, 5);
                                            }
                                        }
                                    }
                                }
                            }
            }

            // Matches each radio button's current text in Portuguese, Spanish or English and
            // replaces it with mTR of the Portuguese key, so the form can be translated again
            // whichever language it shows now. The checks run one after another on the current
            // Text, so the text written by one check is what the later checks compare.
            foreach (Control ctrl in this.Controls)
                foreach (Control ctrl01 in ctrl.Controls)
                    foreach (Control ctrl02 in ctrl01.Controls)
                        foreach (Control ctrl03 in ctrl02.Controls)
                        {
                            if (ctrl03 is RadioButton)
                            {
                                // Example: a button showing "On" matches here and gets
                                // mTR("Ligado"), which the next switch of language then matches
                                // again through its own entry in this list.
                                if ((ctrl03.Text == "Ligado") || (ctrl03.Text == "Conectado") || (ctrl03.Text == "On")) { ctrl03.Text = mTR("Ligado"); }
                                if ((ctrl03.Text == "Desligado") || (ctrl03.Text == "Apagado") || (ctrl03.Text == "Off")) { ctrl03.Text = mTR("Desligado"); }
                                if ((ctrl03.Text == "Habilitado") || (ctrl03.Text == "Habilitado") || (ctrl03.Text == "Able")) { ctrl03.Text = mTR("Habilitado"); }
                                if ((ctrl03.Text == "Desabilitado") || (ctrl03.Text == "Deshabilitado") || (ctrl03.Text == "Disabled")) { ctrl03.Text = mTR("Desabilitado"); }
                                if ((ctrl03.Text == "Manual") || (ctrl03.Text == "Manual") || (ctrl03.Text == "Manual")) { ctrl03.Text = mTR("Manual"); }
                                if ((ctrl03.Text == "Automático") || (ctrl03.Text == "Automático") || (ctrl03.Text == "Automatic")) { ctrl03.Text = mTR("Automatico"); }
                                if ((ctrl03.Text == "Inversa") || (ctrl03.Text == "Invierta") || (ctrl03.Text == "Inverse")) { ctrl03.Text = mTR("Inversa"); }
                                if ((ctrl03.Text == "Normal") || (ctrl03.Text == "Normal") || (ctrl03.Text == "Normal")) { ctrl03.Text = mTR("Normal"); }
                                if ((ctrl03.Text == "Ativado") || (ctrl03.Text == "Activado") || (ctrl03.Text == "Activated")) { ctrl03.Text = mTR("Ativado"); }
                                if ((ctrl03.Text == "Desativado") || (ctrl03.Text == "Desactivada") || (ctrl03.Text == "Disabled")) { ctrl03.Text = mTR("Desativado"); }
                            }

                            // The same replacements for radio buttons one level below the fourth,
                            // mirroring the nested loop of the Spanish layout block.
                            foreach (Control ctrl04 in ctrl03.Controls)
                            {
                                if (ctrl04 is RadioButton)
                                {
                                    if ((ctrl04.Text == "Ligado") || (ctrl04.Text == "Conectado") || (ctrl04.Text == "On")) { ctrl04.Text = mTR("Ligado"); }
                                    if ((ctrl04.Text == "Desligado") || (ctrl04.Text == "Apagado") || (ctrl04.Text == "Off")) { ctrl04.Text = mTR("Desligado"); }
                                    if ((ctrl04.Text == "Habilitado") || (ctrl04.Text == "Habilitado") || (ctrl04.Text == "Able")) { ctrl04.Text = mTR("Habilitado"); }
                                    if ((ctrl04.Text == "Desabilitado") || (ctrl04.Text == "Deshabilitado") || (ctrl04.Text == "Disabled")) { ctrl04.Text = mTR("Desabilitado"); }
                                    if ((ctrl04.Text == "Manual") || (ctrl04.Text == "Manual") || (ctrl04.Text == "Manual")) { ctrl04.Text = mTR("Manual"); }
                                    if ((ctrl04.Text == "Automático") || (ctrl04.Text == "Automático") || (ctrl04.Text == "Automatic")) { ctrl04.Text = mTR("Automatico"); }
                                    if ((ctrl04.Text == "Inversa") || (ctrl04.Text == "Invierta") || (ctrl04.Text == "Inverse")) { ctrl04.Text = mTR("Inversa"); }
                                    if ((ctrl04.Text == "Normal") || (ctrl04.Text == "Normal") || (ctrl04.Text == "Normal")) { ctrl04.Text = mTR("Normal"); }
                                    if ((ctrl04.Text == "Ativado") || (ctrl04.Text == "Activado") || (ctrl04.Text == "Activated")) { ctrl04.Text = mTR("Ativado"); }
                                    if ((ctrl04.Text == "Desativado") || (ctrl04.Text == "Desactivada") || (ctrl04.Text == "Disabled")) { ctrl04.Text = mTR("Desativado"); }
                                }
                            }
                        }

            
            //----------------------------------------------------------
            mTS(lblSetupCurrent, "", "ConfiguracaoSaidaCorrente", "");

            mTS(gpbTSA, "", "TipoSaidaCorrente", "");
            mTS(gpbRNG, "", "SaidaAnalogica", "");
            mTS(lblTagRangeCurrent, "", "RangeCorrente", "");

            mTS(lblSaidas, "", "Saida", "");

            mTS(lblRangeMinimo, "", "Minimo", "");


            mTS(lblRangeMaximo, "", "Maximo", "");
            mTS(lblRangeSaida1, "", "Saidas", "");
            mTS(lblOF7Leitura, "... ", "DaLeituraSensor", "");
            mTS(lblOF7Corrente, "... ", "DaSaidaCorrente", "");

            // The tool tips are keyed by the picture box's own name, so a new help icon needs a
            // translation entry with the same key.
            myToolTip.SetToolTip(pbxTSA, mTR("pbxTSA"));
            myToolTip.SetToolTip(pbxRNG, mTR("pbxRNG"));
            myToolTip.SetToolTip(pbxOF7, mTR("pbxOF7"));

            //-----------------------------------------------------------------
            mTS(lblSetupRS485, "", "ConfiguracaoRS485", "");
            mTS(gpbPTC, "", "ProtocoloComunicacao", "");
            mTS(gpbVCS, "", "VelocidadeComunicacaoSerial", "");
            mTS(gpbPCP, "", "ProtecaoContraAlteracaoParametros", "");
            mTS(gpbERS, "", "EnderecoRedeSerial", "");
            mTS(gpbPDD, "", "ParidadeComunicacao", "");
            mTS(gpbPSS, "", "LembreteSenha", "");
            mTS(lblPCP, "", "Protecao", "");
            mTS(lblERS, "", "Endereco", "");
            mTS(lblPDD, "", "Paridade", "");
            mTS(rdbDNP, "", "DNP3Nivel2", "");
            mTS(rdbMDB, "", "ModbusRTU", "");
            mTS(rdbPCAPOn, "", "Habilitado", "");
            mTS(rdbPCAPOff, "", "Desabilitado", "");
            mTS(lblERSOff, "", "Desligado", "");

            // Runs the address handler directly, with null for both arguments, so whatever it
            // shows from nudERS is redone in the new language without waiting for the value to
            // change.
            nudERS_ValueChanged(null, null);


            myToolTip.SetToolTip(pbxPTC, mTR("pbxPTC"));
            myToolTip.SetToolTip(pbxVCS, mTR("pbxVCS"));
            myToolTip.SetToolTip(pbxPCP, mTR("pbxPCP"));
            myToolTip.SetToolTip(pbxERS, mTR("pbxERS"));
            myToolTip.SetToolTip(pbxPDD, mTR("pbxPDD"));
            myToolTip.SetToolTip(pbxPSS, mTR("pbxPSS"));
            
            
        //------------------------------------------------------------------------
            mTS(lblStatusAtual, "", "StatusAtual", "");
            mTS(gpbStatus, "", "Status", "");

            // These are plain Button texts set from mTR, unlike the labels and group boxes above,
            // which go through mTS.
            btnStatusRun.Text = mTR("StatusExecutar");
            btnStatusTReset.Text = mTR("ResetarTemperaturas");
            btnStatusFSave.Text = mTR("SalvarArquivo");

            myToolTip.SetToolTip(pbxSTT, mTR("pbxSTT"));

        }

        /// <summary>
        /// Fires on the form timer. It shows a clock, lists the current ports, drops the device if
        /// its port is gone, and then lets makeSettingPortCOM decide whether to scan again.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            //Show working clock
            tsslblClock.Text = "|   " + DateTime.Now.ToString("hh:mm:ss");
            // Shows the known-port dictionary count against the live port count. The two can
            // differ between a port change and the rescan that follows in makeSettingPortCOM.
            lblResults.Text = "Ports (dicID/SP): " + dicPortID.Count.ToString() + "/" + SerialPort.GetPortNames().Length.ToString();
            //--------------------------------------------------------------------
            //show ports comunications
            myListBox.Items.Clear();
            // The list box is cleared and filled again on every tick, so it always mirrors
            // SerialPort.GetPortNames at that moment.
            foreach (string Ports in SerialPort.GetPortNames())
            {
                myListBox.Items.Add(Ports);
            }
            //--------------------------------------------------------------------
            //identify movement of the device is desconnected
            if (sPort != "")
            {
                // An empty sPort means no device is known, so the removal check only runs after a
                // port has been chosen.
                List<string> listat1 = new List<string>();
                foreach (string Ports in SerialPort.GetPortNames())
                {
                    listat1.Add(Ports);
                }

                // When the remembered port is no longer listed, the device counts as unplugged,
                // and the panel is rebuilt without the identification.
                if (!listat1.Contains(sPort))
                {
                    sPort = string.Empty;
                    bAlreadyIdentified = false;
                    makeIdentificationPanel();
                }
            }
            // The timer is passed as sender, so in makeSettingPortCOM the btnRX test is false and
            // a rescan happens only when the port count changes.
            makeSettingPortCOM(sender, e);
        }

        /// <summary>
        /// Decides whether to scan the serial ports, keeps dicPortID in step with the ports Windows
        /// lists, and probes each port until a device answers. Any exception in the scan is shown
        /// in a message box.
        /// </summary>
        private void makeSettingPortCOM(object sender, EventArgs e)
        {
            try 
            {
                //------------------------------------------------------------------------
                //the device remains connected without the need for new test
                if (bAlreadyIdentified)
                {
                    // A known device on a port that is still listed needs no new probe, which
                    // keeps the timer from talking to the device on every tick.
                    if (SerialPort.GetPortNames().Contains(sPort))
                    {
                        return;
                    }
                }
                //------------------------------------------------------------------------
                if ((iNrPorts != SerialPort.GetPortNames().Length) || ((sender.GetType() == typeof(ToolStripButton)) && (((ToolStripButton)sender).Name.ToString() == "btnRX")))
                {
                    // iNrPorts is updated before probing, so a scan that finds nothing is not
                    // repeated until the port count changes again or btnRX is pressed. For
                    // example, going from 1 to 2 ports scans once; further ticks with 2 ports do
                    // not.
                    iNrPorts = SerialPort.GetPortNames().Length;
                    // With no ports at all, the identification, the panel and the whole dictionary
                    // are cleared, and probing is skipped.
                    if (iNrPorts == 0)
                    {
                        bAlreadyIdentified = false;
                        makeIdentificationPanel();
                        dicPortID.Clear();
                        return;
                    }
                    
                    //-----------------------------------------------------------
                    //ports were added to Windows
                    if (iNrPorts > dicPortID.Count)
                    {
                        // New port names enter with value 0. A port changes to 1 only after a
                        // device on it has been read.
                        foreach (string Ports in SerialPort.GetPortNames())
                        {
                            if (!dicPortID.ContainsKey(Ports))
                            {
                                dicPortID.Add(Ports, 0);
                            }
                        }
                    }
                    //-----------------------------------------------------------
                    //ports were removed from Windows
                    if (iNrPorts < dicPortID.Count)
                    {
                        // Names that are missing are collected first and removed afterwards,
                        // because removing keys while enumerating dicPortID.Keys would throw
                        // InvalidOperationException.
                        List<string> listat1 = new List<string>();
                        List<string> listat2 = new List<string>();
                            foreach (string Ports in SerialPort.GetPortNames())
                            {
                                listat1.Add(Ports);
                            }
                            foreach (string Ports in dicPortID.Keys)
                            {
                                if (!listat1.Contains(Ports))
                                {
                                    listat2.Add(Ports);
                                }
                            }
                            for (int i = 0; i < listat2.Count; i++)
                            {
                                dicPortID.Remove(listat2[i]);
                            }
                    }
                    //------------------------------------------------------------
                    Cursor.Current = Cursors.WaitCursor;
                    // Ports are probed in the order GetPortNames returns them. sPort and iComando
                    // 0 are set before each call because makeConnectionTX reads both fields. If no
                    // port answers, sPort is left holding the last name probed.
                    foreach (string Ports in SerialPort.GetPortNames())
                    {
                        iComando = 0;
                        sPort = Ports;
                        int iExit = makeConnectionTX();
                        
                        // No reply on this port. An earlier identification is cleared here; the
                        // scan stops at the first port that answers, so that port keeps it.
                        if (iExit == 0)
                        {
                            if (bAlreadyIdentified == true)
                            {
                                bAlreadyIdentified = false;
                                makeIdentificationPanel();
                            }
                        }

                        // A reply from the expected product. Both packet flags are reset, because
                        // makeConnectionTX returns 21 only when both are true, and then command 2
                        // runs, which goes on to command 21 inside that same call. The result is
                        // therefore 0 or 21.
                        if (iExit == 1)
                        {
                            bVerifyPack[0] = false;
                            bVerifyPack[1] = false;
                            iComando = 2;
                            iExit = makeConnectionTX();
                            if (iExit == 0)
                            {
                                // The device was identified but its data packets did not arrive.
                                // The user is told, and the scan stops without marking the port.
                                string sMensagem = ClassLanguages.RetornaMensagem("NenhumSucesso");
                                MessageBox.Show("     " + sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            }
                            // A value of 1 in dicPortID marks the port where the device answered
                            // with data.
                            dicPortID[sPort] = 1;
                            // The string sender matches neither the button test nor the menu test
                            // in btnRX_Click, so that method only decodes the lists filled here,
                            // using the current iTransmissionOrFile.
                            btnRX_Click("FeedDatas", null);
                            // The panel is rebuilt only when the state changes from unidentified
                            // to identified.
                            if (bAlreadyIdentified == false)
                            {
                                bAlreadyIdentified = true;
                                makeIdentificationPanel();
                            }
                            // The scan ends at the first port that gave data, so any later ports
                            // are not probed.
                            break;
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
             catch (Exception ex)
            {
                MessageBox.Show(ClassLanguages.RetornaMensagem("Erro") + ex.Message, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The timer is stopped first, so no tick runs makeSettingPortCOM while the form is
        /// closing.
        /// </summary>
        private void miPRFechar_Click(object sender, EventArgs e)
        {
            myTimer.Stop();
            Close();
        }

        /// <summary>
        /// Splits a string of binary digits into two bytes and adds them to listDadosBinario low
        /// byte first. For example, "0000000100000010" adds "00000010" and then "00000001". A
        /// string of 16 or more characters uses only its first 16. A shorter string is taken whole,
        /// unpadded, as the low byte, with "00000000" as the high byte, so "101" adds "101" and
        /// then "00000000".
        /// </summary>
        private void Save8Bits(string s16Bits)
        {
            string sMSB = string.Empty;
            string sLSB = string.Empty;

            if (s16Bits.Length >= 16)
            {
                sMSB = s16Bits.Substring(0, 8);
                sLSB = s16Bits.Substring(8, 8);
            }
            else
            {
                sMSB = "00000000";
                sLSB = s16Bits;
            }

            listDadosBinario.Add(sLSB);
            listDadosBinario.Add(sMSB);
        }

        /// <summary>
        /// Adds a number as two 8-digit binary strings, low byte first. For example, 258 becomes
        /// "0000000100000010", which adds "00000010" and then "00000001". Only values from 0 to
        /// 65535 give exactly 16 digits. A larger or negative value gives a longer string, and the
        /// two substrings then come from its leftmost 16 digits.
        /// </summary>
        private void Save16Bits(int i16Bits)
        {
            string sResult = Convert.ToString(i16Bits, 2).PadLeft(16, '0');
            listDadosBinario.Add(sResult.Substring(8, 8));
            listDadosBinario.Add(sResult.Substring(0, 8));
        }

        /// <summary>
        /// Puts the shared bit fields b07 to b00 and uniByte back to their starting values so the
        /// next byte starts from all zeros.
        /// </summary>
        private void ResetVariavel()
        {
            b07 = "0";
            b06 = "0";
            b05 = "0";
            b04 = "0";
            b03 = "0";
            b02 = "0";
            b01 = "0";
            b00 = "0";
            uniByte = string.Empty;
        }

        /// <summary>
        /// Talks to the device on sPort with the command in iComando and returns 0 for failure, 1
        /// for identification (command 0) or 21 when both data packets arrived (commands 2 then
        /// 21). Any exception inside the try is swallowed, and the value iExit had by then is
        /// returned.
        /// </summary>
        private int makeConnectionTX()
        {
            int iExit = 0;
            mySerialPort.PortName = sPort;

            try
            {
                int iTryes;
                // Up to three tries. When DetectaIDProdutoComRetorno does not return 1, nothing
                // else happens in that pass and the loop simply tries again.
                for (iTryes = 0; iTryes < 3; iTryes++)
                {
                    if (DetectaIDProdutoComRetorno() == 1)
                    {
                        // Waits iTimeOut milliseconds so the reply can arrive before the bytes are
                        // counted. btnTX_Click sets this field to 600, and the value stays for
                        // later calls.
                        Thread.Sleep(iTimeOut);

                        int bytesToRead = 0;
                        try
                        {
                            // If BytesToRead throws, the method returns at once with iExit still
                            // 0.
                            bytesToRead = mySerialPort.BytesToRead;
                        }
                        catch (System.Exception)
                        {
                            return iExit;
                        }

                        byte[] data = new byte[bytesToRead];
                        mySerialPort.Read(data, 0, bytesToRead);

                        // The byte count is cut at the first 0x80, inclusive. For example, 0x80 at
                        // index 9 gives 10. Without a 0x80 the whole buffer length is kept, and
                        // the array itself is never shortened.
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (data[i] == 0x80)
                            {
                                bytesToRead = i + 1;
                                break;
                            }
                        }

                        int iExitVerification = VerificaPacote(data, 210, bytesToRead);
                        if (iExitVerification == 1)
                        {
                            // During identification, a valid packet counts only if IEquipamento,
                            // as it stands after VerificaPacote, equals 81. Any other value drops
                            // to the branch below, which stops with 0.
                            if ((iComando == 0) && (IEquipamento == 81)) //81
                            {
                                iExit = 1;
                                break;
                            }
                            else
                            {
                                if ((iComando == 2) || (iComando == 21))
                                {
                                    // The number of lines extracted comes from the field
                                    // iLineNumbersForExtraction, which the caller sets beforehand.
                                    List<string> listLinesOfDevice = ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(data, iLineNumbersForExtraction);
                                    if ((iComando == 2) && (listLinesOfDevice.Count != 0))
                                    {
                                        listDataToRead01.Clear();
                                        foreach (string s in listLinesOfDevice)
                                        {
                                            listDataToRead01.Add(s);
                                        }
                                        bVerifyPack[0] = true;
                                        // After packet 2 is stored, the loop moves on to command
                                        // 21 in the same call. The continue runs the loop
                                        // increment, so iTryes becomes 1 and command 21 gets two
                                        // tries, with iTryes 1 and 2.
                                        iTryes = 0;
                                        iComando = 21;
                                        continue;
                                    }
                                    else
                                    {
                                        // An empty extraction under command 21 leaves
                                        // bVerifyPack[1] false, and the flag check below then
                                        // gives 0. An empty extraction under command 2 reaches
                                        // that check too, and stops there while bVerifyPack[0] is
                                        // still false.
                                        if ((iComando == 21) && (listLinesOfDevice.Count != 0))
                                        {
                                            listDataToRead02.Clear();
                                            foreach (string s in listLinesOfDevice)
                                            {
                                                listDataToRead02.Add(s);
                                            }
                                            bVerifyPack[1] = true;
                                        }
                                        //------------------------------------------------------------
                                        data = new byte[0];
                                        listLinesOfDevice.Clear();

                                        // The flags are fields that outlive the call, so a caller
                                        // starting command 2 has to reset both, as
                                        // makeSettingPortCOM does.
                                        if ((bVerifyPack[0] == false) || (bVerifyPack[1] == false))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            iExit = 21;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A packet that fails verification ends the tries at once instead of
                            // using the remaining ones.
                            break;
                        }
                    }
                }

                // The port is closed on the normal path so the next probe can set PortName again.
                if (mySerialPort.IsOpen)
                    mySerialPort.Close();
            }
            catch
            {
            }
            return iExit;
        }

        /// <summary>
        /// Fills the configuration controls from listDataToRead01 and listDataToRead02. The sender
        /// picks the source: the btnRX tool button reads from the device now, the miFileOpen menu
        /// item takes data already loaded from a file, and any other sender, such as the
        /// "FeedDatas" string, uses the lists as they already are.
        /// </summary>
        private void btnRX_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //------------------------------------------------------------------
            //----------------llocation of records into structures--------------
            //--------------AlimentaListDataToReadByTransmission----------------
            if ((sender.GetType() == typeof(ToolStripButton)) && (((ToolStripButton)sender).Name.ToString() == "btnRX"))
            {
                // Command 2 makes makeConnectionTX fetch both packets in one call. If it returns
                // 0, the method returns without showing a message.
                iComando = 2;
                iLineNumbersForExtraction = 1;       //Lines for extraction
                if (makeConnectionTX() == 0)
                {
                    return;
                }
                else
                {
                    // A value of 1 means each parameter takes two list entries (low byte, high
                    // byte). A value of 2 means one entry per parameter, and the decoding below
                    // chooses its indexes from this.
                    iTransmissionOrFile = 1;
                }
            }
            //------------------------------------------------------------------
            //--------------llocation of records into memory--------------------
            //----------------FeedingListDataToReadInFile-----------------------
            if ((sender.GetType() == typeof(ToolStripMenuItem)) && (((ToolStripMenuItem)sender).Name.ToString() == "miFileOpen"))
            {
                // File data is accepted only when the first entry of listDataToRead03 is 81, the
                // same product value that makeConnectionTX expects in IEquipamento. The list must
                // hold at least one numeric entry, or Convert throws.
                if (System.Convert.ToInt16(listDataToRead03[0]) == 81)
                {
                    iTransmissionOrFile = 2;
                }
                else
                {
                    return;
                }
            }
            //------------------------------------------------------------------
            if (!bVerifyPack.Contains(false))
            {
                // Only sSoftwareVersion "2.0" is decoded. Any other version returns quietly with
                // the cursor restored and no message.
                if ((sSoftwareVersion != "2.0") || (sSoftwareVersion == null))  //TIIE software v2.00
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                //------------------------------------------------------------------
                int iLeituraTIIE = 0;
                string sCAH;
                string sCAL;
                //------------------------------------------------------------------
                //----------------------------OUTPUT_CURRENT_TO_SENSOR_READING------------
                
                //OFFSET READ SENSOR
                if (iTransmissionOrFile == 1)
                {
                    // Entries 1 and 0 are the high and low bytes. Each is written as 8 binary
                    // digits and joined. For example, "3" and "232" give "00000011" + "11101000",
                    // which is 1000. A 16-digit string with the first digit 1 is read by
                    // Convert.ToInt16 as a negative number in two's complement.
                    sCAH = Convert.ToString(Convert.ToInt16(listDataToRead01[1]), 2).PadLeft(8, '0');
                    sCAL = Convert.ToString(Convert.ToInt16(listDataToRead01[0]), 2).PadLeft(8, '0');
                    iLeituraTIIE = Convert.ToInt16(sCAH + sCAL, 2);
                }
                if (iTransmissionOrFile == 2)
                {
                    // From a file the value is already whole, so parameters sit at indexes 0 to 4
                    // instead of the byte pairs 0 to 9 from the device.
                    iLeituraTIIE = Convert.ToInt16(listDataToRead01[0]);
                }
                // The stored value is offset by 1000. For example, a raw 1025 becomes "25", which
                // goes to Reverte_CasasDecimais with 1 as its second argument.
                nudOffsetLeituraSensor.Value = ((Reverte_CasasDecimais((iLeituraTIIE - 1000).ToString(), 1)));
                //--------------------------------------------------------------------
                //OFFSET OUTPUT
                if (iTransmissionOrFile == 1)
                {
                    sCAH = Convert.ToString(Convert.ToInt16(listDataToRead01[3]), 2).PadLeft(8, '0');
                    sCAL = Convert.ToString(Convert.ToInt16(listDataToRead01[2]), 2).PadLeft(8, '0');
                    iLeituraTIIE = Convert.ToInt16(sCAH + sCAL, 2);
                }
                if (iTransmissionOrFile == 2)
                {
                    iLeituraTIIE = Convert.ToInt16(listDataToRead01[1]);
                }
                // Same offset of 1000 as the sensor offset, but with 3 as the second argument of
                // Reverte_CasasDecimais.
                nudOffsetSaidaCorrente.Value = ((Reverte_CasasDecimais((iLeituraTIIE - 1000).ToString(), 3)));
                //----------------------------CONFIGURAÇÃO_SAÍDA_CORRENTE-------------------
                
                //RANGE MINIMUM
                if (iTransmissionOrFile == 1)
                {
                    sCAH = Convert.ToString(Convert.ToInt16(listDataToRead01[5]), 2).PadLeft(8, '0');
                    sCAL = Convert.ToString(Convert.ToInt16(listDataToRead01[4]), 2).PadLeft(8, '0');
                    iLeituraTIIE = Convert.ToInt16(sCAH + sCAL, 2);
                }
                if (iTransmissionOrFile == 2)
                {
                    iLeituraTIIE = Convert.ToInt16(listDataToRead01[2]);
                }
                // The range limits carry an offset of 2000 instead. For example, a raw 2150
                // becomes 150 before Reverte_CasasDecimais with 1.
                nudRangeMinimo.Value = ((Reverte_CasasDecimais((iLeituraTIIE - 2000).ToString(), 1)));

                //--------------------------------------------------------------------
                //RANGE MAXIMUM
                if (iTransmissionOrFile == 1)
                {
                    sCAH = Convert.ToString(Convert.ToInt16(listDataToRead01[7]), 2).PadLeft(8, '0');
                    sCAL = Convert.ToString(Convert.ToInt16(listDataToRead01[6]), 2).PadLeft(8, '0');
                    iLeituraTIIE = Convert.ToInt16(sCAH + sCAL, 2);
                }
                if (iTransmissionOrFile == 2)
                {
                    iLeituraTIIE = Convert.ToInt16(listDataToRead01[3]);
                }
                // Same pair layout and offset of 2000 as the minimum, taken from entries 7 and 6.
                nudRangeMaximo.Value = ((Reverte_CasasDecimais((iLeituraTIIE - 2000).ToString(), 1)));

                //--------------------------------------------------------------------
                if (iTransmissionOrFile == 1)
                {
                    sCAH = Convert.ToString(Convert.ToInt16(listDataToRead01[9]), 2).PadLeft(8, '0');
                    sCAL = Convert.ToString(Convert.ToInt16(listDataToRead01[8]), 2).PadLeft(8, '0');
                    iLeituraTIIE = Convert.ToInt16(sCAH + sCAL, 2);

                    // sPasswordSave changes only on the device path. btnTX_Click hands it to
                    // FormPassword, so after a file load it still holds the last value read from
                    // the device.
                    sPasswordSave = iLeituraTIIE.ToString();
                }
                if (iTransmissionOrFile == 2)
                {
                    iLeituraTIIE = Convert.ToInt16(listDataToRead01[4]);
                }
                // The password is shown as its decimal value. Leading zeros are not kept, so a
                // stored 42 shows as "42".
                txtPassword.Text = iLeituraTIIE.ToString();

                //----------------------------CONFIGURAÇÃO_RS485-------------------
                cmbSaidaCorrente.SelectedIndex = Convert.ToInt32(listDataToRead02[0]);
                //---------------------------------------------------------------------
                cmbVCS.SelectedIndex = Convert.ToInt16(listDataToRead02[1]);                    //VELOCIDADE DE COMUNICAÇÃO SERIAL
                //---------------------------------------------------------------------
                nudERS.Value = ((Reverte_CasasDecimais((listDataToRead02[2]), 0)));             //when saving the value an event is created to adjust the nudRSSMax.
                // NumericUpDown raises ValueChanged only when the value actually changes, so this
                // direct call makes the handler run even when the address read equals the current
                // one.
                nudERS_ValueChanged(sender, e);//force for a unique limit for HEX value.
                //---------------------------------------------------------------------
                if (Convert.ToString(Convert.ToInt32(listDataToRead02[3]), 2).PadLeft(8, '0').Substring(7, 1) == "0")//PROTOCOLO DE COMUNICAÇÃO
                {
                    // Only the last of 8 binary digits of listDataToRead02[3] decides: 3 gives
                    // "00000011", whose last digit "1" selects Modbus, and an even value selects
                    // DNP3. A value above 255 has more than 8 digits, and index 7 is then not its
                    // lowest bit.
                    rdbDNP.Checked = true;
                }
                else
                {
                    rdbMDB.Checked = true;
                }
                //---------------------------------------------------------------------
                cmbParidade.SelectedIndex = Convert.ToInt16(listDataToRead02[4]);               //PARIDADE DE COMUNICAÇÃO
                //---------------------------------------------------------------------
                if (Convert.ToString(Convert.ToInt32(listDataToRead02[5]), 2).PadLeft(8, '0').Substring(7, 1) == "1") //PROTEÇÃO DA SENHA
                {
                    // The same last-digit test on listDataToRead02[5]: 1 turns protection on, and
                    // 0 turns it off.
                    rdbPCAPOn.Checked = true;
                }
                else
                {
                    rdbPCAPOff.Checked = true;
                }
                //---------------------------------------------------------------------
                spSucess.Play();
                string sMensagem = ClassLanguages.RetornaMensagem("TransmissaoSucessoRecebida");
                MessageBox.Show("     " + sMensagem, ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                // Reached whenever either packet flag is false, including after a device read that
                // failed part way.
                string sMensagem = ClassLanguages.RetornaMensagem("NenhumSucesso");
                MessageBox.Show("     " + sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Makes sure no path through this method leaves the port open for the next probe.
            if (mySerialPort.IsOpen)
                mySerialPort.Close();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the current parameters to the device after a password check. Two packets go out in
        /// turn, each logged to TIIETxView.txt, and each is sent up to three times until the reply
        /// verifies.
        /// </summary>
        private void btnTX_Click(object sender, EventArgs e)
        {
            FormPassword fPN = new FormPassword();
            // The expected password is the one last read from the device, and the dialog is told
            // it has 4 characters.
            fPN.SSenha = sPasswordSave;
            fPN.IPasswordSize = 4;
            fPN.ShowDialog();
            // Any result other than OK, including closing the dialog, leaves without sending.
            if (fPN.DialogResult == DialogResult.OK)
            {
                spSucess.Play();
            }
            else
            {
                return;
            }
           




            Cursor.Current = Cursors.WaitCursor;
            TextWriter txtWriter = null;
            try
            {
                int iLoopPacket = 2;
                // The log folder lives under the registry value Path and is created when missing.
                if (!Directory.Exists(readRegistry("Path") + "\\TIIE"))
                {
                    Directory.CreateDirectory(readRegistry("Path") + "\\TIIE");
                }
                string sPath = readRegistry("Path") + "\\TIIE\\TIIETxView.txt";
                // The file is emptied first, so the log holds only this send, and the StreamWriter
                // then appends to it.
                File.WriteAllText(sPath, string.Empty);
                txtWriter = new StreamWriter(sPath, true);
                int iCounterPackage = 1;

                // Both receive lists are cleared, so btnRX_Click decoding after a send finds them
                // empty until the device is read again.
                listDataToRead01.Clear();
                listDataToRead02.Clear();

                int iTrasmission = 1;
                int bytesToRead = 0;
                // Both flags start false, so success needs both packets in this run and not
                // earlier ones.
                bVerifyPack[0] = false;
                bVerifyPack[1] = false;

                for (int i = 0; i < iLoopPacket; i++)
                {
                    switch (i)
                    {
                        // Packet 1 uses 2 extraction lines and packet 11 uses 1. These values go
                        // with iTrasmission to ColherDados_TIIE and makesAssemblyGlobalProtocol.
                        case 0:
                            iTrasmission = 1;
                            iLineNumbersForExtraction = 2;
                            break;
                        case 1:
                            iTrasmission = 11;
                            iLineNumbersForExtraction = 1;
                            break;
                    }

                    // Set before ColherDados_TIIE runs. The field is shared with btnRX_Click,
                    // which reads it to pick the list layout, and it stays 2 after this method
                    // returns.
                    iTransmissionOrFile = 2;

                    // Cleared for each packet, because Save8Bits and Save16Bits only ever append
                    // to it.
                    listDadosBinario.Clear();
                    ColherDados_TIIE(iTrasmission);

                    // Each packet gets a header with the time, its number, and the column titles
                    // of dtValues.
                    txtWriter.WriteLine(DateTime.Now.ToString() + " - Report Package #" + iCounterPackage);
                    txtWriter.WriteLine("ID  ValueShow  Plus1000  DecimalPlaces  TXValue    BinaryValue");
                    for (int j = 0; j < dtValues.Rows.Count; j++)
                    {
                        // Fixed widths (2, 8, 7, 12, 8, and 32 left-aligned) keep the columns
                        // lined up under the header.
                        String line = String.Format("{0, 2}", dtValues.Rows[j]["ID"].ToString());
                        line = line + " | " + String.Format("{0, 8}", dtValues.Rows[j]["ValueShow"].ToString());
                        line = line + " | " + String.Format("{0, 7}", dtValues.Rows[j]["Plus1000"].ToString());
                        line = line + " | " + String.Format("{0, 12}", dtValues.Rows[j]["DecimalPlaces"].ToString());
                        line = line + " | " + String.Format("{0, 8}", dtValues.Rows[j]["TXValue"].ToString());
                        line = line + " | " + String.Format("{0, -32}", dtValues.Rows[j]["BinaryValue"].ToString());
                        txtWriter.WriteLine(line);
                    }
                    // The string "\r\n" plus the line end WriteLine adds leaves blank lines
                    // between packets.
                    txtWriter.WriteLine("\r\n");
                    iCounterPackage++;
                    // The 600 ms wait stays in the field and also applies to later
                    // makeConnectionTX calls.
                    iTimeOut = 600;

                    
                    // Up to three sends of the same packet. The loop ends early once a reply
                    // verifies.
                    for (int j = 0; j < 3; j++)
                    {
                        //----------------ALIMENTAÇÃO DO TIIE------------------
                        iModoTransmissao = 0;           //0 = TX. 1 = verify.
                        
                        // Mode 0 sends the packet. The reply is read below after the iTimeOut
                        // wait.
                        makesAssemblyGlobalProtocol(iModoTransmissao, iTrasmission, dtValues, iLineNumbersForExtraction);
                        
                        Thread.Sleep(iTimeOut);
                        //-----------------------------------------------
                        bytesToRead = mySerialPort.BytesToRead;
                        // No bytes means no reply, so the next try sends the packet again.
                        if (bytesToRead != 0)
                        {
                            byte[] data = new byte[bytesToRead];
                            mySerialPort.Read(data, 0, bytesToRead);

                            // As in makeConnectionTX, the byte count is cut at the first 0x80,
                            // inclusive.
                            for (int i2 = 0; i2 < data.Length; i2++)
                            {
                                if (data[i2] == 0x80)
                                {
                                    bytesToRead = i2 + 1;
                                    break;
                                }
                            }

                            //------------------ verificacao de chegada do arquivo
                            int iExitVerification = VerificaPacote(data, 210, bytesToRead);
                            //------------------------------------------------
                            if (iExitVerification == 1)
                            {
                                // Flag 0 is set by packet 1 and flag 1 by packet 11. Each break
                                // leaves the retry loop only.
                                if (iTrasmission == 1)
                                {
                                    bVerifyPack[0] = true;
                                    break;
                                }
                                else
                                {
                                    if (iTrasmission == 11)
                                    {
                                        bVerifyPack[1] = true;
                                        break;
                                    }
                                    //--------------------------------------------------
                                }
                            }
                        }
                    }
                    // If packet 1 failed, packet 11 is never sent. After packet 11 the loop ends
                    // anyway, so only this flag needs checking.
                    if (bVerifyPack[0] == false)
                    {
                        break;
                    }
                }
                // Success is reported only when both packets verified in this run.
                if (!bVerifyPack.Contains(false))
                {
                    spSucess.Play();
                    string sMensagem = ClassLanguages.RetornaMensagem("TransmissaoSucesso");
                    MessageBox.Show(sMensagem, ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    string sMensagem = ClassLanguages.RetornaMensagem("NenhumSucesso");
                    MessageBox.Show(sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception ex)
            {
                // ex.ToString adds the exception type and stack trace to the message shown.
                string sMensagem = "     " + ClassLanguages.RetornaMensagem("Corrompido") + ex.ToString();
                MessageBox.Show(sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The log is closed whether or not the send threw.
                if (txtWriter != null)
                    txtWriter.Close();
                // The cursor and the port are restored on every path, including when the send
                // throws.
                Cursor.Current = Cursors.Default;
                if (mySerialPort.IsOpen)
                    mySerialPort.Close();
            }
        }
    }
}
