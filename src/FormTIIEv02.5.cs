/*
 * Handles menu, button and input events of the main form for the TIIE transducer. One path loads a
 * .TII file, splits its lines by position into three lists, flags two packets as ready and hands
 * off to btnRX_Click for transmission. Another runs a serial status query (command 104) and writes
 * a localized report into txtResult. A sensor reset (command 106) ends by re-running that query,
 * and the report can then be saved to a dated .TII file. Both serial commands share iTimeOut,
 * iComando and mySerialPort, must pass DetectaIDProdutoComRetorno first, and close the port when
 * they finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.IO;
using System.Deployment.Application;
using Microsoft.Reporting.WinForms;

using System.Threading;

using System.Globalization;
using System.Resources;

namespace appTIIE
{
    public partial class FormTIIEv02 : Form
    {
        /// <summary>
        /// Loads a saved configuration the user picks under the TIIE folder of the registry "Path"
        /// value, then transmits it immediately, so the lists and flags below must be complete
        /// before btnRX_Click is called.
        /// </summary>
        private void miFileOpen_Click(object sender, EventArgs e)
        {
            //Faz a abertura de um arquivo .TII
            OpenFileDialog openFileDialog2 = new OpenFileDialog();

            //Faz a procura do arquivo dentro da pasta My Documents->TIIE->AD******.TII
            openFileDialog2.Title = ClassLanguages.RetornaMensagem("AbrirConfiguracao");

            //Somente arquivos com a extenção .TII
            openFileDialog2.Filter = ClassLanguages.RetornaMensagem("ArquivosTII");

            //Multiseleção desabilitada
            openFileDialog2.Multiselect = false;

            //Cria um diretorio TIIE caso ele não exista na minha maquina
            if (!Directory.Exists(readRegistry("Path") + "\\TIIE"))
            {
                // The folder is created before the dialog opens so InitialDirectory points at an
                // existing path; readRegistry("Path") is read three times here and each read must
                // give the same folder.
                Directory.CreateDirectory(readRegistry("Path") + "\\TIIE");
            }

            //Informa o caminho da procura
            openFileDialog2.InitialDirectory = readRegistry("Path") + "\\TIIE";

            //valida o caminho da procura
            openFileDialog2.CheckFileExists = true;

            //valida o caminho da procura
            openFileDialog2.CheckPathExists = true;

            //faz a leitura a partir do atributo primeiro
            openFileDialog2.FilterIndex = 1;

            //Memoriza o caminho da procura
            openFileDialog2.RestoreDirectory = true;

            //Habilita a abertura somente a leitura
            openFileDialog2.ReadOnlyChecked = true;

            //Habilita somente a leitura
            openFileDialog2.ShowReadOnly = true;

            //Abre a caixa de dialogo
            DialogResult dr = openFileDialog2.ShowDialog();

            //checa se foi OK
            if (dr == DialogResult.OK)
            {
                //Recebe o caminho anterior memorizado e anexa o nome do arquivo. Exemplo: "...\Meus documentos\TIIE\AD******.TII"
                string sFileNameSelect = openFileDialog2.FileName;

                //Valida se o arquivo exite
                if (!File.Exists(sFileNameSelect))
                {
                    //Caso o arquivo não exista, listar mensagem avisando ao usuario
                    string sMsgNotExiste = "     " + ClassLanguages.RetornaMensagem("ArquivoNaoExiste");
                    // The dialog already checks that the file exists, so this only catches a file
                    // removed between selection and this point.
                    MessageBox.Show(sMsgNotExiste, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here leaves the three lists and the transmission flags untouched.
                    return;
                }

                //fazer abertura e leitura até o final do arquivo
                try
                {
                    // The try also wraps btnRX_Click, so an exception thrown during transmission
                    // is reported with the same "Corrompido" message as a read error.
                    using (StreamReader sr = new StreamReader(sFileNameSelect))
                    {
                        // Zero-based index of the line being read; it alone decides which list
                        // receives the line.
                        int iLine = 0;

                        //Limpar o conteudo das variaveis.
                        listDataToRead01.Clear();
                        // All three lists are cleared first so lines from a previously opened file
                        // cannot remain mixed with the new ones.
                        listDataToRead02.Clear();
                        listDataToRead03.Clear();


                        string sLinha;
                        //Faz a leitura de uma linha
                        while ((sLinha = sr.ReadLine()) != null)
                        {
                            //dados para gravar no bloco 10
                            if (iLine >= 0 && iLine <= 9)
                            {
                                // Indices 0 to 9, ten lines, go to listDataToRead03. Example: a
                                // 21-line file gives 10, 5 and 6 lines to lists 03, 01 and 02.
                                // Lines from index 21 on are read and dropped, and a shorter file
                                // leaves the later lists short or empty with no check here.
                                listDataToRead03.Add(sLinha);
                            }

                            //dados para gravar no bloco 12
                            if (iLine >= 10 && iLine <= 14)
                            {
                                // Indices 10 to 14, five lines, go to listDataToRead01.
                                listDataToRead01.Add(sLinha);
                            }

                            //dados para gravar no bloco 11
                            if (iLine >= 15 && iLine <= 20)
                            {
                                // Indices 15 to 20, six lines, go to listDataToRead02.
                                listDataToRead02.Add(sLinha);
                            }

                            //incrementa o variavel de linha
                            iLine++;
                        }

                        //Habilita os arquivos para serem transmitidos
                        bVerifyPack[0] = true;
                        // Only the first two flags are set here, and they are set even when the
                        // file was too short to fill every list.
                        bVerifyPack[1] = true;

                        //informa a funcao de transmissao que vai trasmitir por arquivo
                        iTransmissionOrFile = 1;


                        //Envia para funcao fazer envio para o circuito
                        btnRX_Click(sender, e);
                    }
                }
                catch (Exception ex)
                {
                    //Caso o arquivo esteja corrompido, listar mensagem avisando ao usuario
                    string sMsgNotExiste = "     " + ClassLanguages.RetornaMensagem("Corrompido") + ex.ToString();
                    // The full exception text, stack trace included, is appended to the localized
                    // message.
                    MessageBox.Show(sMsgNotExiste, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Builds the parameter table, keeps it in the dt field, and opens the report form modally
        /// with the language number, calibration, firmware version and serial number taken from
        /// form fields.
        /// </summary>
        private void miFilePrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            dt = GetParameterization_Portugues();

            //Envia os dados para rotina que vai imprimir o documento.
            FormReportParametrizacaoTIIE_01 frmImpTIIE = new FormReportParametrizacaoTIIE_01();
            frmImpTIIE.DT = dt;
            // The registry value must convert to a 16-bit integer, otherwise Convert.ToInt16
            // throws and the report is not shown.
            frmImpTIIE.ILanguage = Convert.ToInt16(readRegistry("LanguageNumberTIIE"));
            frmImpTIIE.DCalibragem = dCalibragem;
            // A firmware version that was never read is passed as a single space instead of null.
            frmImpTIIE.SVersaoFirmware = sVersaoFirmware == null ? " " : sVersaoFirmware;
            frmImpTIIE.INumeroSerie = iNumeroSerie;
            frmImpTIIE.ShowDialog();
        }

        /// <summary>
        /// Queries the sensor status with up to three attempts. Each attempt detects the product,
        /// waits 100 ms and reads everything buffered. It cuts the count at the first 0x80 byte and
        /// validates the packet. On success it writes the report, enables Reset and Save, and stops
        /// retrying.
        /// </summary>
        private void btnStatusRun_Click(object sender, EventArgs e)
        {
            //Limpa todos os campos para receber os dados novos
            txtResult.Text = "";

            //Tempo de timeout (10S) para identificação do produto
            iTimeOut = 100;

            //Comando 104 para identificar que é ststus se
            iComando = 104;

            //Set Sensor para fazer o teste 3 vezes, caso com falhas
            for (int k = 0; k < 3; k++)
            {
                // Any detection result other than 1 ends the loop at once with no message here.
                // The port is still closed after the loop.
                if (DetectaIDProdutoComRetorno() != 1) break;  //Detecta o Id do produto, caso Id não detectado aborta o comando

                //Colocado para dar tempo do produto responder o reset
                Thread.Sleep(100);

                // The count is taken once after the 100 ms wait, so bytes arriving later are not
                // part of this attempt.
                int iBytesToRead = mySerialPort.BytesToRead;

                // An empty read ends this attempt silently and the loop tries again.
                if (iBytesToRead != 0)
                {
                    // The buffer holds everything available, which can include bytes after the
                    // 0x80 byte.
                    byte[] bufferIn = new byte[iBytesToRead];
                    mySerialPort.Read(bufferIn, 0, iBytesToRead);

                    //Pega nova quantidade de bytes
                    for (int i = 0; i < bufferIn.Length; i++)
                    {
                        // The count is cut at the first 0x80 byte, that byte included. Example: 9
                        // bytes read with 0x80 at index 6 gives iBytesToRead = 7, so
                        // VerificaPacote checks 7 bytes while the array keeps 9. With no 0x80 byte
                        // the full count stays.
                        if (bufferIn[i] == 0x80)
                        {
                            iBytesToRead = i + 1;
                            break;
                        }
                    }


                    //Verifica se a recepção do pacote está ok
                    int iStatus = VerificaPacote(bufferIn, 210, iBytesToRead);

                    //Verifica a recepção do pacote
                    if (iStatus == 1)
                    {
                        // The report is written only for command 104, the value set at the top of
                        // this method.
                        if (iComando == 104)
                        {

                            // Holds either the current temperature text or the localized word
                            // shown when the sensor reading failed.
                            string sValorSensor = string.Empty;

                            // identificar o idioma Culture="pt-BR".
                            string getLanguage = System.Globalization.CultureInfo.CurrentUICulture.Name;
                            // pt-BR, en-US and es-ES produce a report in their language. Any other
                            // UI culture gets the Portuguese one, the language of the neutral
                            // resources.
                            switch (getLanguage)
                            {
                                //Português
                                case "pt-BR":
                                    {
                                        // The en-US and es-ES branches repeat this layout and the
                                        // same bit order, so changes must be made in all three.
                                        txtResult.Text = "";
                                        txtResult.Text += "IDENTIFICAÇÃO DO EQUIPAMENTO ========== ========== ========== ========== ========== ========== ========== ==========" + Environment.NewLine;
                                        txtResult.Text += "Modelo do equipamento .....................................: TIIE - Transdutor Isolado Inteligente Electron" + Environment.NewLine;
                                        txtResult.Text += "Versão do firmware ........................................: " + sVersaoFirmware + Environment.NewLine;

                                        txtResult.Text += Environment.NewLine;
                                        txtResult.Text += "STATUS DOS SENSORES ======== ========== ========== ========== ========== ========== ========== ========== ==========" + Environment.NewLine;

                                        // Readings arrive as text in tenths of a degree offset by
                                        // 2000: subtract 2000 and divide by 10. Example: "2253"
                                        // gives (2253 - 2000) / 10 = 25.3 °C, and "1850" gives -15
                                        // °C. Decimal division keeps the tenth.
                                        txtResult.Text += " - Valor máximo de leitura atingido pelo sensor ...........: " + ((Convert.ToDecimal(sBufferIn[0]) - 2000) / 10).ToString() + " °C" + Environment.NewLine;
                                        txtResult.Text += " - Valor mínimo de leitura atingido pelo sensor ...........: " + ((Convert.ToDecimal(sBufferIn[1]) - 2000) / 10).ToString() + " °C" + Environment.NewLine;

                                        // The fault byte becomes an eight-character binary string,
                                        // most significant bit first, so Substring(7, 1) is bit 0
                                        // and Substring(0, 1) is bit 7. Example: "18" gives
                                        // "00010010", bits 1 and 4. A value above 255 gives more
                                        // than eight characters and shifts which position maps to
                                        // which bit.
                                        sBits = Convert.ToString(Convert.ToInt16(sBufferIn[2]), 2).PadLeft(8, '0');
                                        // The fault branch is chosen by the raw text differing
                                        // from "0", not by the bit string.
                                        if (sBufferIn[2] != "0")
                                        {
                                            txtResult.Text += " - Condições de Falhas ....................................: Acionado" + Environment.NewLine;

                                            // Bit 0, reading failure, is tested again below to
                                            // hide the current temperature.
                                            if (sBits.Substring(7, 1) == "1") txtResult.Text += "   - Falha de leitura no sensor     " + Environment.NewLine;
                                            if (sBits.Substring(6, 1) == "1") txtResult.Text += "   - Sensor em Curto para GND       " + Environment.NewLine;
                                            if (sBits.Substring(5, 1) == "1") txtResult.Text += "   - Sensor em Curto para VCC       " + Environment.NewLine;
                                            if (sBits.Substring(4, 1) == "1") txtResult.Text += "   - Sensor em Curto                " + Environment.NewLine;
                                            if (sBits.Substring(3, 1) == "1") txtResult.Text += "   - Sensor Aberto                  " + Environment.NewLine;
                                            // Bits 5 and 7 print only a dotted placeholder line.
                                            if (sBits.Substring(2, 1) == "1") txtResult.Text += "   - ..............................." + Environment.NewLine;
                                            if (sBits.Substring(1, 1) == "1") txtResult.Text += "   - Falha de configuração no CI RTD" + Environment.NewLine;
                                            if (sBits.Substring(0, 1) == "1") txtResult.Text += "   - ..............................." + Environment.NewLine;
                                        }
                                        else
                                        {
                                            txtResult.Text += " - Condições de Falhas ....................................: Não há falhas" + Environment.NewLine;
                                        }

                                        sValorSensor = string.Empty;
                                        // sBits is a field that was just set from this packet, so
                                        // this test sees the current fault byte. When bit 0 is
                                        // set, sBufferIn[3] is not converted or shown.
                                        if (sBits.Substring(7, 1) == "1") //Verifica falha de leitura do sensor
                                        {
                                            sValorSensor = "Desligado";
                                        }
                                        else
                                        {
                                            // Same conversion as the maximum and minimum: value
                                            // minus 2000, divided by 10.
                                            sValorSensor = ((Convert.ToDecimal(sBufferIn[3]) - 2000) / 10).ToString() + " °C";
                                        }

                                        txtResult.Text += " - Medição de Temperatura .................................: " + sValorSensor + Environment.NewLine;
                                        break;
                                    }
                                // Inglês.
                                case "en-US":

                                    // English report with the same fields, conversions and bit
                                    // positions as the Portuguese one.
                                    txtResult.Text = "";
                                    txtResult.Text += "IDENTIFICATION OF EQUIPMENT ====== ========== ========== ========== ========== ========== ========== ==========" + Environment.NewLine;
                                    txtResult.Text += "Equipment model ...........................................: TIIE - Intelligent Isolated Electron Transducer" + Environment.NewLine;
                                    txtResult.Text += "Firmware version ..........................................: " + sVersaoFirmware + Environment.NewLine;

                                    txtResult.Text += Environment.NewLine;
                                    txtResult.Text += "SENSORS STATUS ======== ========== ========== ========== ========== ========== ========== ========== ==========" + Environment.NewLine;

                                    txtResult.Text += " - Maximum reading value reached by the sensor ............: " + ((Convert.ToDecimal(sBufferIn[0]) - 2000) / 10).ToString() + " °C" + Environment.NewLine;
                                    txtResult.Text += " - Minimum reading value reached by the sensor ............: " + ((Convert.ToDecimal(sBufferIn[1]) - 2000) / 10).ToString() + " °C" + Environment.NewLine;

                                    sBits = Convert.ToString(Convert.ToInt16(sBufferIn[2]), 2).PadLeft(8, '0');
                                    if (sBufferIn[2] != "0")
                                    {
                                        txtResult.Text += " - Fault Conditions .......................................: Actioned" + Environment.NewLine;

                                        if (sBits.Substring(7, 1) == "1") txtResult.Text += "   - Sensor reading failed          " + Environment.NewLine;
                                        if (sBits.Substring(6, 1) == "1") txtResult.Text += "   - Sensor Shorted to GND          " + Environment.NewLine;
                                        if (sBits.Substring(5, 1) == "1") txtResult.Text += "   - Short Sensor for VCC           " + Environment.NewLine;
                                        if (sBits.Substring(4, 1) == "1") txtResult.Text += "   - Sensor Shorted                 " + Environment.NewLine;
                                        if (sBits.Substring(3, 1) == "1") txtResult.Text += "   - Sensor Open                    " + Environment.NewLine;
                                        if (sBits.Substring(2, 1) == "1") txtResult.Text += "   - ..............................." + Environment.NewLine;
                                        if (sBits.Substring(1, 1) == "1") txtResult.Text += "   - Configuration failed on RTD CI " + Environment.NewLine;
                                        if (sBits.Substring(0, 1) == "1") txtResult.Text += "   - ..............................." + Environment.NewLine;

                                    }
                                    else
                                    {
                                        txtResult.Text += " - Fault Conditions .......................................: There are no failures" + Environment.NewLine;
                                    }

                                    sValorSensor = string.Empty;
                                    if (sBits.Substring(7, 1) == "1") //Verifica falha de leitura do sensor
                                    {
                                        sValorSensor = "Off";
                                    }
                                    else
                                    {
                                        sValorSensor = ((Convert.ToDecimal(sBufferIn[3]) - 2000) / 10).ToString() + " °C";
                                    }

                                    txtResult.Text += " - Temperature Measurement ................................: " + sValorSensor + Environment.NewLine;

                                    break;
                                // Español.
                                case "es-ES":

                                    // Spanish report with the same fields, conversions and bit
                                    // positions as the Portuguese one.
                                    txtResult.Text = "";
                                    txtResult.Text += "IDENTIFICACIÓN DEL EQUIPO ========== ========== ========== ========== ========== ========== ========== ==========" + Environment.NewLine;
                                    txtResult.Text += "Modelo del equipo .........................................: TIIE - Transductor Aislado Inteligente Electron" + Environment.NewLine;
                                    txtResult.Text += "Versión del firmware ......................................: " + sVersaoFirmware + Environment.NewLine;

                                    txtResult.Text += Environment.NewLine;
                                    txtResult.Text += "ESTADO DE LOS SENSORES ======== ========== ========== ========== ========== ========== ========== ========== ==========" + Environment.NewLine;

                                    txtResult.Text += " - Valor máximo de lectura alcanzado por el sensor ........: " + ((Convert.ToDecimal(sBufferIn[0]) - 2000) / 10).ToString() + " °C" + Environment.NewLine;
                                    txtResult.Text += " - Valor mínimo de lectura alcanzado por el sensor ........: " + ((Convert.ToDecimal(sBufferIn[1]) - 2000) / 10).ToString() + " °C" + Environment.NewLine;

                                    sBits = Convert.ToString(Convert.ToInt16(sBufferIn[2]), 2).PadLeft(8, '0');
                                    if (sBufferIn[2] != "0")
                                    {
                                        txtResult.Text += " - Condiciones de fallas ..................................: Accionado" + Environment.NewLine;

                                        if (sBits.Substring(7, 1) == "1") txtResult.Text += "   - Falla de lectura del sensor    " + Environment.NewLine;
                                        if (sBits.Substring(6, 1) == "1") txtResult.Text += "   - Sensor en cortocircuito a GND  " + Environment.NewLine;
                                        if (sBits.Substring(5, 1) == "1") txtResult.Text += "   - Sensor en cortocircuito a VCC  " + Environment.NewLine;
                                        if (sBits.Substring(4, 1) == "1") txtResult.Text += "   - Sensor en cortocircuito        " + Environment.NewLine;
                                        if (sBits.Substring(3, 1) == "1") txtResult.Text += "   - Sensor abierto                 " + Environment.NewLine;
                                        if (sBits.Substring(2, 1) == "1") txtResult.Text += "   - ..............................." + Environment.NewLine;
                                        if (sBits.Substring(1, 1) == "1") txtResult.Text += "   - Falla de configuración en el CI RTD" + Environment.NewLine;
                                        if (sBits.Substring(0, 1) == "1") txtResult.Text += "   - ..............................." + Environment.NewLine;

                                    }
                                    else
                                    {
                                        txtResult.Text += " - Condiciones de fallas ..................................: No hay fallas" + Environment.NewLine;
                                    }

                                    sValorSensor = string.Empty;
                                    if (sBits.Substring(7, 1) == "1") //Verifica falha de leitura do sensor
                                    {
                                        sValorSensor = "Apagado";
                                    }
                                    else
                                    {
                                        sValorSensor = ((Convert.ToDecimal(sBufferIn[3]) - 2000) / 10).ToString() + " °C";
                                    }

                                    txtResult.Text += " - Medición de temperatura ................................: " + sValorSensor + Environment.NewLine;

                                    break;
                                default:
                                    // Every other UI culture, including pt-PT or en-GB, reuses the
                                    // Portuguese text. The string switch matches names exactly and
                                    // is case-sensitive.
                                    goto case "pt-BR";
                            }
                            // The trailing blank line becomes part of the text that Save writes to
                            // the file.
                            txtResult.Text += Environment.NewLine;

                            // Reset and Save are enabled only after a report has been written, so
                            // Save always has report text to write.
                            btnStatusTReset.Enabled = true;
                            btnStatusFSave.Enabled = true;
                            // This break leaves the retry loop, not the switch, so a valid packet
                            // ends all further attempts.
                            break;
                        }
                    }
                    else
                    {
                        // A rejected packet shows this message on each attempt, so one click can
                        // produce up to three messages.
                        if (iStatus != 1 && iBytesToRead != 0)   //Caso detectar o circuito para mostrar mensagem de excessão que o circuito foi detectado
                        {
                            sMsg = ClassLanguages.RetornaMensagem("NenhumSucesso");
                            MessageBox.Show(sMsg, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            //Fecha a porta serial
            if (mySerialPort.IsOpen) mySerialPort.Close();
        }

        /// <summary>
        /// Sends command 106 with the same detect, wait, read and validate steps as the status
        /// query. A valid reply runs the status query and stops retrying. The query runs again
        /// after the loop whether or not the reset succeeded, so a successful reset sends it twice.
        /// </summary>
        private void btnStatusTReset_Click(object sender, EventArgs e)
        {
            //Mudar a cor do botão btnRX.
            btnRX.ForeColor = System.Drawing.Color.White;

            //altera o tempo para pesquisa do produto.
            iTimeOut = 100;

            //altera o comando 106 para reset do sensor.
            iComando = 106;

            //Loop para fazer a identificação do produto 3 vezes.
            for (int k = 0; k < 3; k++)
            {
                //Detecta se o produto existe
                if (DetectaIDProdutoComRetorno() != 1) break;  //Detecta o Id do produto, caso Id não detectado aborta o comando

                //Colocado para dar tempo do produto responder o reset
                Thread.Sleep(100);

                // The count is taken once after the wait; later bytes are left for the next
                // attempt or command.
                int iBytesToRead = mySerialPort.BytesToRead;

                // An empty read ends the attempt silently and the loop retries.
                if (iBytesToRead != 0)
                {
                    byte[] bufferIn = new byte[iBytesToRead];
                    mySerialPort.Read(bufferIn, 0, iBytesToRead);

                    //Pega nova quantidade de bytes
                    for (int i = 0; i < bufferIn.Length; i++)
                    {
                        // The count is cut at the first 0x80 byte, that byte included, exactly as
                        // in the status query.
                        if (bufferIn[i] == 0x80)
                        {
                            iBytesToRead = i + 1;
                            break;
                        }
                    }


                    //Verifica se a recepção do pacote está ok
                    int iStatus = VerificaPacote(bufferIn, 210, iBytesToRead);

                    //Verifica a recepção do pacote
                    if (iStatus == 1)
                    {
                        if (iComando == 106)
                        {
                            // The status query closes the port when it finishes, so the break must
                            // follow it before this loop reads again.
                            btnStatusRun_Click(sender, e);
                            break;
                        }
                    }
                    else
                    {
                        if (iStatus != 1 && iBytesToRead != 0)   //Caso detectar o circuito para mostrar mensagem de excessão que o circuito foi detectado
                        {
                            // Shown once per rejected attempt, up to three times per click.
                            string sMsgError = ClassLanguages.RetornaMensagem("NenhumSucesso");
                            MessageBox.Show("     " + sMsgError, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }

            //Fecha a porta serial
            if (mySerialPort.IsOpen) mySerialPort.Close();

            // Runs unconditionally, so the status report is refreshed even after a failed or
            // aborted reset.
            btnStatusRun_Click(sender, e);

        }

        /// <summary>
        /// Writes the current status report text to a .TII file the user chooses, with a proposed
        /// name built from today's date.
        /// </summary>
        private void btnStatusFSave_Click(object sender, EventArgs e)
        {
            //Salvar o arquivo dos erros em formato .TII

            //Faz a abertura de um arquivo .TII
            SaveFileDialog saveFileDialog2 = new SaveFileDialog();

            //Faz a procura do arquivo dentro da pasta My Documents->TIIE->AD******.TII
            saveFileDialog2.Title = ClassLanguages.RetornaMensagem("SalvaConfiguracao");

            //Somente arquivos com a extenção .TII
            saveFileDialog2.Filter = ClassLanguages.RetornaMensagem("ArquivosTII");

            //salvar a partir do atributo específico
            saveFileDialog2.FilterIndex = 1;

            //Memoriza o caminho da procura
            saveFileDialog2.RestoreDirectory = true;

            //Cria um diretorio TIIE caso ele não exista na minha maquina
            if (!Directory.Exists(readRegistry("Path") + "\\TIIE"))
            {
                // Same folder as the open dialog uses, created first so InitialDirectory exists.
                Directory.CreateDirectory(readRegistry("Path") + "\\TIIE");
            }

            //Informa o caminho da procura
            saveFileDialog2.InitialDirectory = readRegistry("Path") + "\\TIIE";

            //Criar nomenclatura do arquivo 2 digitos do ano + 2 digitos do mes + 2 digitos do dia + extenção .TII
            string sIdentificarAD = DateTime.Now.ToString("yyMMdd", CultureInfo.InvariantCulture);
            // The proposed name is "AD" plus six digits, two each for year, month and day. The
            // invariant culture keeps those digits Gregorian whatever the UI culture is.
            saveFileDialog2.FileName = "AD" + sIdentificarAD + ".TII";

            //Mostra na tela
            if (saveFileDialog2.ShowDialog() == DialogResult.OK && saveFileDialog2.FileName != string.Empty)
            {
                // Creates or empties the file first, because the writer below opens it in append
                // mode and would otherwise add to old content.
                System.IO.File.WriteAllText(saveFileDialog2.FileName, string.Empty);
                StreamWriter file = new StreamWriter(saveFileDialog2.FileName, true);

                // Each text box line is written with CRLF, the last line included.
                for (int i = 0; i < txtResult.Lines.Count(); i++)
                {
                    file.Write(txtResult.Lines[i] + "\r\n");
                }

                file.Close();

                // The part after the last backslash is taken as the file name shown in the
                // message.
                string[] sFileName = saveFileDialog2.FileName.Split('\\');
                sMsg = "     " + ClassLanguages.RetornaMensagem("OArquivo") + " '" + sFileName[sFileName.Length - 1] + "' " + ClassLanguages.RetornaMensagem("FoiGravado") + "... \r\n \r\n";
                // This label is fixed Portuguese text and is not taken from ClassLanguages.
                sMsg = sMsg + "     O caminho: " + saveFileDialog2.FileName;

                MessageBox.Show(sMsg, ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Both range controls route to one check that keeps the minimum below the maximum.
        /// </summary>
        private void nudRangeMinimo_ValueChanged(object sender, EventArgs e)
        {
            makeAnalogOutputCheck(sender);
        }

        private void nudRangeMaximo_ValueChanged(object sender, EventArgs e)
        {
            makeAnalogOutputCheck(sender);
        }

        /// <summary>
        /// Whichever control changed wins, and the other is moved 0.1 past it. Example: maximum
        /// 20.0 and the user sets the minimum to 20.0, so the maximum becomes 20.1. Setting the
        /// maximum to 4.0 while the minimum is 4.0 moves the minimum to 3.9. The adjusted control
        /// raises its own ValueChanged, which re-enters here and finds the order already correct. A
        /// result outside that control's Minimum or Maximum makes the NumericUpDown setter throw.
        /// </summary>
        private void makeAnalogOutputCheck(Object sender)
        {

            // The sender is cast to NumericUpDown, so this handler must only be wired to
            // NumericUpDown controls. The control is identified by its Name.
            if (((NumericUpDown)sender).Name.ToString() == "nudRangeMinimo")
            {
                if (nudRangeMinimo.Value >= nudRangeMaximo.Value)
                {
                    nudRangeMaximo.Value = nudRangeMinimo.Value + 0.1M;
                }
            }

            if (((NumericUpDown)sender).Name.ToString() == "nudRangeMaximo")
            {
                if (nudRangeMinimo.Value >= nudRangeMaximo.Value)
                {
                    nudRangeMinimo.Value = nudRangeMaximo.Value - 0.1M;
                }
            }
        }

        /// <summary>
        /// Each flag panel reuses the matching language menu handler with the same sender and
        /// arguments.
        /// </summary>
        private void pnlFlagBrazil_Click(object sender, EventArgs e)
        {
            //Faz acionar o menu de idiomas . Brasil
            miPortugues_Click(sender, e);
        }

        private void pnlFlagSpain_Click(object sender, EventArgs e)
        {
            //Faz acionar o menu de idiomas . Espanha
            miEspanhol_Click(sender, e);
        }

        private void pnlFlagUSA_Click(object sender, EventArgs e)
        {
            //Faz acionar o menu de idiomas . USA
            miIngles_Click(sender, e);
        }

        /// <summary>
        /// Hovering over any control of the current-output section moves focus to pnlSetupCurrent;
        /// the handlers below repeat this for the rest of that section.
        /// </summary>
        private void gpbTSA_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void gpbRNG_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void gpbOF7_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void pnlSetupCurrent_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblSaidas_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRangeSaida1_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRangeMinimo_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRangeMaximo_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRANGMinOut1_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRANGMaxOut1_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblTRDContagem_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void label4_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblMinuto01_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        /// <summary>
        /// Hovering over any control of the RS485 section moves focus to pnlSetupRS485; the
        /// handlers below repeat this for the rest of that section.
        /// </summary>
        private void gpbPTC_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbVCS_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbPCP_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbERS_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbPDD_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbPSS_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void pnlSetupRS485_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label8_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label9_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label286_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label19_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        /// <summary>
        /// A click on this label has the same effect as hovering over it.
        /// </summary>
        private void label19_Click(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label31_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void txtPassword_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void nudRangeMinimo_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the first six characters of the editable text so typing replaces them;
            // longer text keeps its remaining characters.
            nudRangeMinimo.Select(0, 6);
        }

        private void nudRangeMaximo_MouseDown(object sender, MouseEventArgs e)
        {
            nudRangeMaximo.Select(0, 6);
        }

        private void nudOffsetLeituraSensor_MouseDown(object sender, MouseEventArgs e)
        {
            nudOffsetLeituraSensor.Select(0, 6);
        }

        private void nudOffsetSaidaCorrente_MouseDown(object sender, MouseEventArgs e)
        {
            nudOffsetSaidaCorrente.Select(0, 6);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
