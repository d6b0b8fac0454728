/*
 * Holds registry-backed settings, a serial byte-frame protocol and several menu and button
 * handlers of the main form. These share form fields such as byteTX, bNumber, mySerialPort and the
 * device identity fields (iEquipamento, iNumeroSerie, dCalibragem, sVersaoFirmware). Values to
 * send are built as rows by DoValuesRow08 in a table from DoValuesTable.
 * makesAssemblyGlobalProtocol then slices each row's binary string into bytes and frames them as a
 * leading 200, command, data count, data, CRC and a closing 128. A reply goes through
 * VerificaPacote, which walks the same layout, fills the identity fields and checks the CRC, and
 * then through ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas, which joins the data bytes
 * back into numbers. Settings live under HKCU\SOFTWARE\ELECTRON, and addRegistry must have created
 * that key before saveRegistry can write anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Deployment.Application;//BÁSICO PARA PUBLICAÇÃO

namespace appTIIE
{
    public partial class FormTIIEv02 : Form
    {
        /////////////////////// Método para criação da chave do Registro do Windows \\\\\\\\\\\\\\\\\\\\\\\\\\\\
        public void addRegistry()
        {
            // The same key path is rebuilt in all three registry methods and sits under the
            // current user hive, so each Windows user keeps separate settings.
            string sPath = "SOFTWARE" + "\\" + "ELECTRON";
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(sPath, true);

            // Defaults are written only when the whole key is absent. An existing key that lacks
            // some of these values is left as it is, and readRegistry then returns "0" for a
            // missing numeric value and null for a missing string value.
            if (rkSoftware == null)//Testa se a chave existe ou não.
            {
                rkSoftware = Registry.CurrentUser.CreateSubKey(sPath);

                rkSoftware.SetValue("Path", @"C:\Electron");
                rkSoftware.SetValue("SerialNumber", 0);
                rkSoftware.SetValue("DriveSDCard", "");
                rkSoftware.SetValue("NewRecords_LT", 1);
                rkSoftware.SetValue("NewRecords_LE", 1);
                rkSoftware.SetValue("MakeEEPROM", 0);
                rkSoftware.SetValue("TechnicPassword", "000000");
                // LanguageNumberTIIE starts at 1, the same number the Portuguese menu handler
                // saves.
                rkSoftware.SetValue("LanguageNumber", 1);
                rkSoftware.SetValue("LanguageNumberRBM", 1);
                rkSoftware.SetValue("LanguageNumberTIIE", 1);
                // Stored here as a string, while saveRegistry stores it as an integer;
                // readRegistry's Convert.ToInt32 accepts both forms.
                rkSoftware.SetValue("TemperatureScale", "0");
                rkSoftware.SetValue("SettingsTools", 0);

                rkSoftware.Close();
            }
        }


        /////////////////////// Método para leitura da chave do Registro do Windows \\\\\\\\\\\\\\\\\\\\\\\\\\\\
        public string readRegistry(string sRegistry)
        {
            // Stays "" when the key does not exist or when the name matches none of the branches
            // below.
            string sReturn = "";
            string sPath = "SOFTWARE" + "\\" + "ELECTRON";
            // Opened without write access, since this method only reads.
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(sPath);

            if (rkSoftware != null)//Testa se a chave existe ou não.
            {
                if (sRegistry == "Path")
                {
                    sReturn = (string)rkSoftware.GetValue(sRegistry);
                }
                // Numeric settings go through Convert.ToInt32 and back to text, so a stored DWORD
                // 5 is returned as "5".
                if (sRegistry == "SerialNumber")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "DriveSDCard")
                {
                    sReturn = (string)rkSoftware.GetValue(sRegistry);
                }
                if (sRegistry == "NewRecords_LT")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "NewRecords_LE")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "MakeEEPROM")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "TechnicPassword")
                {
                    sReturn = (string)rkSoftware.GetValue(sRegistry);
                }
                if (sRegistry == "LanguageNumber")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "LanguageNumberRBM")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "LanguageNumberTIIE")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "TemperatureScale")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }
                if (sRegistry == "SettingsTools")
                {
                    sReturn = System.Convert.ToString(System.Convert.ToInt32(rkSoftware.GetValue(sRegistry)));
                }

                rkSoftware.Close();
            }

            return sReturn;
        }
        /////////////////////// Método para gravação da chave do registro do Windows \\\\\\\\\\\\\\\\\\\\\\\\\\\\
        public void saveRegistry(string sRegistry, string sValue)
        {
            string sPath = "SOFTWARE" + "\\" + "ELECTRON";
            // Opened writable because SetValue on a read-only handle fails.
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(sPath, true);

            // Nothing is written if the key is absent, so addRegistry has to run first; unknown
            // names are ignored without error.
            if (rkSoftware != null)//Testa se a chave existe ou não.
            {
                // Text settings are stored exactly as given.
                if (sRegistry == "DriveSDCard")
                {
                    rkSoftware.SetValue("DriveSDCard", sValue);
                }

                if (sRegistry == "Path")
                {
                    rkSoftware.SetValue("Path", sValue);
                }

                // Numeric settings are converted with Convert.ToInt32, so a non-numeric sValue
                // such as "" throws FormatException and leaves the method before Close.
                if (sRegistry == "SerialNumber")
                {
                    rkSoftware.SetValue("SerialNumber", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "NewRecords_LT")
                {
                    rkSoftware.SetValue("NewRecords_LT", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "NewRecords_LE")
                {
                    rkSoftware.SetValue("NewRecords_LE", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "MakeEEPROM")
                {
                    rkSoftware.SetValue("MakeEEPROM", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "TechnicPassword")
                {
                    rkSoftware.SetValue("TechnicPassword", sValue);
                }

                if (sRegistry == "LanguageNumber")
                {
                    rkSoftware.SetValue("LanguageNumber", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "LanguageNumberRBM")
                {
                    rkSoftware.SetValue("LanguageNumberRBM", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "LanguageNumberTIIE")
                {
                    rkSoftware.SetValue("LanguageNumberTIIE", System.Convert.ToInt32(sValue));
                }

                if (sRegistry == "TemperatureScale")
                {
                    rkSoftware.SetValue("TemperatureScale", System.Convert.ToInt32(sValue));
                }
                if (sRegistry == "SettingsTools")
                {
                    rkSoftware.SetValue("SettingsTools", System.Convert.ToInt32(sValue));
                }

                rkSoftware.Close();
            }
        }

        /////////////////////////////////////// Método para criação de Protocolo no Global de Montagem \\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\
        public void makesAssemblyGlobalProtocol(int iTransmission, int iCommand, DataTable dt, int iLineNumbersForExtraction)
        {
            // Collects one 8-character binary string per data byte, in the order they will be
            // sent.
            List<string> bits = new List<string>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The number of bytes per row decides how the BinaryValue string is cut. The row's
                // string must have at least 8 characters per byte, or Substring throws
                // ArgumentOutOfRangeException.
                if (iLineNumbersForExtraction == 1)
                {
                    bits.Add(dt.Rows[i][5].ToString().Substring(0, 8)); //[5] -> BinaryValue              
                }

                // The rightmost 8 characters (the low-order byte) go first. For "0000000100101100"
                // (300) this adds "00101100" (44), then "00000001" (1), which is the order
                // ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas reassembles.
                if (iLineNumbersForExtraction == 2)
                {
                    bits.Add(dt.Rows[i][5].ToString().Substring(8, 8));
                    bits.Add(dt.Rows[i][5].ToString().Substring(0, 8));
                }

                if (iLineNumbersForExtraction == 3)
                {
                    bits.Add(dt.Rows[i][5].ToString().Substring(16, 8));
                    bits.Add(dt.Rows[i][5].ToString().Substring(8, 8));
                    bits.Add(dt.Rows[i][5].ToString().Substring(0, 8));
                }

                if (iLineNumbersForExtraction == 4)
                {
                    bits.Add(dt.Rows[i][5].ToString().Substring(24, 8));
                    bits.Add(dt.Rows[i][5].ToString().Substring(16, 8));
                    bits.Add(dt.Rows[i][5].ToString().Substring(8, 8));
                    bits.Add(dt.Rows[i][5].ToString().Substring(0, 8));
                }
            }

            // byteTX is reused by every sender, so the 250 entries are cleared first; the data
            // count plus 5 framing bytes must fit in them.
            Array.Clear(byteTX, 0, 250);
            // Fixed leading byte of every outgoing frame, followed by the command and then the
            // number of data bytes.
            byteTX[0] = 200;//0xC8
            byteTX[1] = iCommand;
            // Convert.ToByte later throws OverflowException if more than 255 data bytes are
            // collected.
            byteTX[2] = bits.Count;

            int iIndex = 3;
            // Aqui tá reordenando - Invertendo a ordem da Escala
            for (int i = 0; i < bits.Count; i++)
            {
                // Each binary string is parsed in base 2, so "00101100" becomes 44.
                byteTX[(i + iIndex)] = System.Convert.ToByte(System.Convert.ToInt32(bits[(i)], 2));
            }

            // The CRC sits right after the data. For 2 data bytes it lands at index 5 and is
            // computed by CalcCRC over the 5 bytes before it.
            iIndex = (bits.Count + 3);
            byteTX[iIndex] = System.Convert.ToByte(CalcCRC(byteTX, iIndex));
            iIndex++;
            // Closing byte 128, the value VerificaPacote and btnPassword_Click look for to find
            // the end of a frame.
            byteTX[iIndex] = 128;//0x80


            // Any iTransmission value other than 0 or 1 builds the frame but sends nothing.
            if (iTransmission == 0)//Se a trasmissão for serial............................
            {
                // The frame is data count plus 5 bytes long: leading byte, command, count, CRC and
                // closing byte.
                int itmsLen = bits.Count + 5;
                // The port is opened on demand and left open after sending.
                if (mySerialPort.IsOpen == false)
                {
                    mySerialPort.Open();  //abre a porta serial
                }
                for (int i = 0; i < itmsLen; i++)
                {
                    bNumber[0] = Convert.ToByte(byteTX[i]);//Byte para envio de dados.
                    mySerialPort.Write(bNumber, 0, 1);
                }//For de envio de Bytes
            }

            // This branch also writes to the serial port. It sends the same frame in a single
            // Write call instead of byte by byte.
            if (iTransmission == 1)//Se a trasmissão for arquivo...........................
            {
                // bNumber is replaced by an array one byte longer than the frame; the extra
                // trailing byte is left out of the Write below.
                bNumber = new Byte[bits.Count + 5 + 1];
                if (mySerialPort.IsOpen == false)
                {
                    mySerialPort.Open();  //abre a porta serial
                }

                for (int i = 0; i < bNumber.Length; i++)
                {
                    bNumber[i] = System.Convert.ToByte(byteTX[i]);
                }

                mySerialPort.Write(bNumber, 0, bNumber.Length - 1);
            }
        }//Método Envia dados Valores no Global


        //************************************** VERIFICA SE O DADO RECEBIDO (BUFFER) É VÁLIDO *************************************
        public int VerificaPacote(Byte[] buffer, int iIDProduto, int iBytes)
        {
            // Returns 1 only when a CRC byte was reached and matches the CRC computed over the
            // bytes before it; otherwise it returns 0.
            int iRetorno = 0;
            int iIndex = 0;
            // -1 marks "no CRC byte seen yet"; the later check relies on it to tell a missing CRC
            // from a received 0.
            iCRCRecebido = -1;
            bool bCRC = false;

            // Reply layout, for example [id, 0, 2, d1, d2, crc, 128]. Indexes 0 to 4 are copied to
            // dadosCRC, d2 brings the countdown to 0, index 5 is taken as the CRC with iIndex = 5,
            // and the 128 at index 6 ends the loop.
            for (int i = 0; i < buffer.Length; i++)
            {
                // dadosCRC must be at least as long as the part of the buffer copied before the
                // CRC byte.
                if (bCRC == false) { dadosCRC[i] = buffer[i]; }//If Inicio do CRC até a data de Calibração e separa os dados para o CRC.
                if (i == 0) { iID = buffer[i]; }
                if (i == 1) { iComando = buffer[i]; }
                if (i == 2)
                {
                    // iNBytes is a form field that counts down as data bytes pass. Until index 2
                    // sets it, it still holds the value from the previous call.
                    iNBytes = buffer[i];
                }
                // The byte right after the last data byte is taken as the received CRC. Clearing
                // bCRC stops any later bytes from being copied into the CRC input.
                if (iNBytes == 0 && bCRC == true && iCRCRecebido == -1) { iCRCRecebido = buffer[i]; bCRC = false; iIndex = i; }
                if (i >= 3 && iNBytes > 0)
                {
                    // iEquipamento is only set by a command-0 reply. Replies to commands 9 and 10
                    // keep the equipment code from an earlier handshake.
                    if (i == 3 && iComando == 0) { iEquipamento = buffer[i]; }//Define o equipamento
                    iNBytes--;
                    // Set after the last data byte so that the next index is read as the CRC.
                    if (iNBytes == 0) { bCRC = true; }
                }
                // Once all data bytes are counted, a 128 is treated as the end of the frame. The
                // reply is decoded here and the loop stops.
                if (buffer[i] == 128 && iNBytes == 0)//Se não existe mais Bytes para CRC
                {
                    if (iComando == 0 || iComando == 9 || iComando == 10)//HandShake
                    {
                        // Replies of 14 or 25 bytes share the serial number and calibration date
                        // layout; 31-byte replies are decoded further down.
                        if (buffer.Length == 14 || buffer.Length == 25)
                        {
                            // This sBufferIn is a local string, separate from the form's sBufferIn
                            // array cleared under command 104. Bytes 4 to 6 form a big-endian
                            // 24-bit serial number, so 1, 2, 3 give 66051.
                            string sBufferIn = System.Convert.ToString(System.Convert.ToInt16(buffer[4]), 2).PadLeft(8, '0');
                            sBufferIn += System.Convert.ToString(System.Convert.ToInt16(buffer[5]), 2).PadLeft(8, '0');
                            sBufferIn += System.Convert.ToString(System.Convert.ToInt16(buffer[6]), 2).PadLeft(8, '0');
                            iNumeroSerie = System.Convert.ToInt32(sBufferIn, 2);
                            // The date is parsed from three byte values joined with "/", day
                            // first (pt-BR) as the device sends it, whatever the machine's culture.
                            // An impossible combination throws FormatException.
                            dCalibragem = System.Convert.ToDateTime(buffer[7].ToString() + "/" + buffer[8].ToString() + "/" + buffer[9].ToString(), new System.Globalization.CultureInfo("pt-BR"));

                            // In a 14-byte reply the firmware version is two decimal bytes, so 2
                            // and 5 give "2.5". Command 10 leaves it unchanged.
                            if (buffer.Length == 14)
                            {
                                if (iComando == 0) { sVersaoFirmware = buffer[10] + "." + buffer[11]; }
                                if (iComando == 9) { sVersaoFirmware = buffer[10] + "." + buffer[11]; }
                            }

                            if (buffer.Length == 25)
                            {
                                // For these equipment codes, a 25-byte reply carries the firmware
                                // at bytes 12 and 13 for command 0 but at 10 and 11 for command 9,
                                // plus the transmission mode at byte 14.
                                if (iEquipamento == 41 || iEquipamento == 42 || iEquipamento == 51 || iEquipamento == 91 || iEquipamento == 92)//Transmissor Cal. Ethylene Glycol - TransControl DT, TII, TE ou TED - DT, TII, TE
                                {
                                    if (iComando == 0) { sVersaoFirmware = buffer[12] + "." + buffer[13]; }
                                    if (iComando == 9) { sVersaoFirmware = buffer[10] + "." + buffer[11]; }
                                    iModoTransmissao = System.Convert.ToInt16(buffer[14]);
                                }
                            }
                        }

                        // A 31-byte reply is parsed whatever the equipment code, except for the
                        // option bytes.
                        if (buffer.Length == 31)
                        {
                            string sBufferIn = System.Convert.ToString(System.Convert.ToInt16(buffer[4]), 2).PadLeft(8, '0');
                            sBufferIn += System.Convert.ToString(System.Convert.ToInt16(buffer[5]), 2).PadLeft(8, '0');
                            sBufferIn += System.Convert.ToString(System.Convert.ToInt16(buffer[6]), 2).PadLeft(8, '0');
                            iNumeroSerie = System.Convert.ToInt32(sBufferIn, 2);

                            dCalibragem = System.Convert.ToDateTime(buffer[7].ToString() + "/" + buffer[8].ToString() + "/" + buffer[9].ToString(), new System.Globalization.CultureInfo("pt-BR"));
                            // Both dates are read from the same bytes 7 to 9, so they always hold
                            // the same date.
                            dFabricacao = System.Convert.ToDateTime(buffer[7].ToString() + "/" + buffer[8].ToString() + "/" + buffer[9].ToString(), new System.Globalization.CultureInfo("pt-BR"));
                            iModoTransmissao = System.Convert.ToInt16(buffer[10]);
                            // Hardware and firmware versions here are written in hexadecimal, so
                            // bytes 0x1A and 0x03 give "1A.3".
                            sVersaoHardware = buffer[11].ToString("X") + "." + buffer[12].ToString("X");
                            sVersaoFirmware = buffer[13].ToString("X") + "." + buffer[14].ToString("X");

                            // Only this equipment code fills the 14 option slots from bytes 15 to
                            // 28; iArrayOpcoes must hold at least 14 entries.
                            if (iEquipamento == 131)//Transmissor Modular RDT-N
                            {
                                iArrayOpcoes[0] = System.Convert.ToInt16(buffer[15]);//0-Normal -//- 3-RB --//-- 5-STH50
                                iArrayOpcoes[1] = System.Convert.ToInt16(buffer[16]);//Número de audios 1 ou 2 Para Sensor em Emissão de Tensão
                                iArrayOpcoes[2] = System.Convert.ToInt16(buffer[17]);//Saída para Sensor tipo Pt100 - 4-PT100 -
                                iArrayOpcoes[3] = System.Convert.ToInt16(buffer[18]);
                                iArrayOpcoes[4] = System.Convert.ToInt16(buffer[19]);
                                iArrayOpcoes[5] = System.Convert.ToInt16(buffer[20]);
                                iArrayOpcoes[6] = System.Convert.ToInt16(buffer[21]);
                                iArrayOpcoes[7] = System.Convert.ToInt16(buffer[22]);
                                iArrayOpcoes[8] = System.Convert.ToInt16(buffer[23]);
                                iArrayOpcoes[9] = System.Convert.ToInt16(buffer[24]);
                                iArrayOpcoes[10] = System.Convert.ToInt16(buffer[25]);
                                iArrayOpcoes[11] = System.Convert.ToInt16(buffer[26]);
                                iArrayOpcoes[12] = System.Convert.ToInt16(buffer[27]);
                                iArrayOpcoes[13] = System.Convert.ToInt16(buffer[28]);
                            }
                        }
                    }

                    // Diagnostic reply: the equipment is kept as text, and four 16-bit readings go
                    // into the form's sBufferIn array.
                    if (iComando == 104)
                    {
                        // Clears the form-level array of 50 strings so that slots not filled by
                        // this reply are null.
                        Array.Clear(sBufferIn, 0, 50);
                        sEquipamento = buffer[4].ToString();
                        // The firmware bytes are read high part at byte 6 and low part at byte 5,
                        // so 5 and 2 give "2.5".
                        sVersaoFirmware = buffer[6].ToString() + "." + buffer[5].ToString();
                        // Each reading is little-endian, high byte second. Bytes 7 = 0x2C and 8 =
                        // 0x01 give 300. Convert.ToInt16 reads a 16-bit pattern as signed, so a
                        // high byte of 128 or more gives a negative number.
                        sBuffer = System.Convert.ToString(System.Convert.ToInt16(buffer[8]), 2).PadLeft(8, '0');
                        sBuffer += System.Convert.ToString(System.Convert.ToInt16(buffer[7]), 2).PadLeft(8, '0');//Freq. Medida
                        sBufferIn[0] = System.Convert.ToInt16(sBuffer, 2).ToString();

                        sBuffer = System.Convert.ToString(System.Convert.ToInt16(buffer[10]), 2).PadLeft(8, '0');
                        sBuffer += System.Convert.ToString(System.Convert.ToInt16(buffer[9]), 2).PadLeft(8, '0');//Freq. Calculada
                        sBufferIn[1] = System.Convert.ToInt16(sBuffer, 2).ToString();

                        sBuffer = System.Convert.ToString(System.Convert.ToInt16(buffer[12]), 2).PadLeft(8, '0');
                        sBuffer += System.Convert.ToString(System.Convert.ToInt16(buffer[11]), 2).PadLeft(8, '0');//Sinal Infravermelho
                        sBufferIn[2] = System.Convert.ToInt16(sBuffer, 2).ToString();

                        sBuffer = System.Convert.ToString(System.Convert.ToInt16(buffer[14]), 2).PadLeft(8, '0');
                        sBuffer += System.Convert.ToString(System.Convert.ToInt16(buffer[13]), 2).PadLeft(8, '0');//Sinal Ultravioleta
                        sBufferIn[3] = System.Convert.ToInt16(sBuffer, 2).ToString();
                    }
                    // Stops at the first end-of-frame match, so any bytes after it are not
                    // examined.
                    break; //Sai do FOR //If
                }//If CRC
            }//FOR

            // When the loop ends before any CRC byte is reached, the packet is rejected without
            // computing a CRC.
            if (iCRCRecebido != -1)
            {
                // The CRC input is the bytes before the CRC position; for the example above that
                // is 5 bytes.
                iCRCCalculado = CalcCRC(dadosCRC, (int)iIndex);
                if (iCRCCalculado == iCRCRecebido)
                {
                    iRetorno = 1;
                }
            }
            return iRetorno;
        }//Verifica o Pacote \\\\\\\\\\\\\\\\\\\


        //********************************** MÉTODO DE EXTRAÇÃO DOS DADOS - VARIOS EQUIPAMENTOS - Extrai N linhas ***************************
        public List<string> ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(Byte[] buffer, int iNLines)
        {
            // Holds the decoded numbers as decimal strings, one per group of iNLines bytes.
            List<string> bitsOut = new List<string>();//Utilizado nos comentários das telas.
            //** Extrai as N linhas do pacote **
            List<int> bitOutRaw = new List<int>();
            // buffer[2] is the data count, so the data bytes are those from index 3 up to 3 plus
            // that count.
            for (int i = 3; i < (buffer[2] + 3); i++) { bitOutRaw.Add(buffer[i]); }
            //** Extrai o Pacote de Retorno num Array - NÃO UTILIZADO POR ENQUANTO **
            List<int> bitRecebido = new List<int>();
            for (int i = 3; i < (buffer.Length - 5); i++) { if (i > 2) { bitRecebido.Add(buffer[i]); } }
            //** Separa as N linhas **
            if (iNLines == 1)
            {
                // One byte per value; the binary round trip just gives the byte's decimal value,
                // such as 44 giving "44".
                for (int i = 0; i < (bitOutRaw.Count); i++)
                {
                    string sBitsShow1 = System.Convert.ToString(bitOutRaw[i], 2).PadLeft(8, '0');
                    bitsOut.Add(System.Convert.ToInt32(sBitsShow1, 2).ToString());
                }
            }

            // Any iNLines other than 1 to 4 returns an empty list. The data count must be a
            // multiple of iNLines, or indexing past the end of bitOutRaw throws
            // ArgumentOutOfRangeException.
            if (iNLines == 2)
            {
                for (int i = 0; i < (bitOutRaw.Count); i += 2)
                {
                    // Bytes are joined little-endian with the second byte on top, undoing the send
                    // order: 44 and 1 give 300.
                    string sBitsShow1 = System.Convert.ToString(bitOutRaw[i + 1], 2).PadLeft(8, '0') + System.Convert.ToString(bitOutRaw[i], 2).PadLeft(8, '0');
                    bitsOut.Add(System.Convert.ToInt32(sBitsShow1, 2).ToString());
                }
            }

            if (iNLines == 3)
            {
                for (int i = 0; i < (bitOutRaw.Count); i += 3)
                {
                    string sBitsShow1 = System.Convert.ToString(bitOutRaw[i + 2], 2).PadLeft(8, '0') + System.Convert.ToString(bitOutRaw[i + 1], 2).PadLeft(8, '0') + System.Convert.ToString(bitOutRaw[i], 2).PadLeft(8, '0');
                    bitsOut.Add(System.Convert.ToInt32(sBitsShow1, 2).ToString());
                }
            }

            if (iNLines == 4)
            {
                for (int i = 0; i < (bitOutRaw.Count); i += 4)
                {
                    // With four bytes the 32-character pattern is read as a signed Int32, so a top
                    // byte of 128 or more gives a negative value.
                    string sBitsShow1 = System.Convert.ToString(bitOutRaw[i + 3], 2).PadLeft(8, '0') + System.Convert.ToString(bitOutRaw[i + 2], 2).PadLeft(8, '0') + System.Convert.ToString(bitOutRaw[i + 1], 2).PadLeft(8, '0') + System.Convert.ToString(bitOutRaw[i], 2).PadLeft(8, '0');
                    bitsOut.Add(System.Convert.ToInt32(sBitsShow1, 2).ToString());
                }
            }

            return bitsOut;
        }//Método de extração dos Dados


        //********************************** MÉTODO PARA CRIAÇÃO DE LINHA NO DATATABLE 8 BITS \\\\\\\\\\\\\\\\\
        public DataRow DoValuesRow08(decimal dbValue, int iDecimalPlaces, int iPlus1000, DataTable dtValues)
        {
            // The row is only created, not added. The caller must add it to dtValues before
            // building the next one, because the ID is taken from the current row count.
            DataRow drOut = dtValues.NewRow();

            // Scales by 10 to the power of the decimal places: 12.5 with 1 place becomes 125 and
            // is sent as "01111101".
            double dMultiplier = Math.Pow(10, iDecimalPlaces);
            // iPlus1000 is added after scaling, so -5 with 0 places and an offset of 1000 gives
            // 995. Convert.ToInt32 rounds halves to even, so 1.25 with 1 place gives 12, not 13.
            int iValue = (System.Convert.ToInt32(System.Convert.ToDouble(dbValue) * dMultiplier)) + iPlus1000;
            // PadLeft only pads, so values above 255 give more than 8 characters: 995 becomes
            // "1111100011".
            string sBinaryValue = System.Convert.ToString(iValue, 2).PadLeft(8, '0');

            // IDs count from 1 in the order rows are added.
            drOut[0] = (System.Convert.ToInt32(dtValues.Rows.Count) + 1);
            drOut[1] = dbValue.ToString();//Shows
            drOut[2] = iPlus1000;
            drOut[3] = iDecimalPlaces;
            drOut[4] = iValue.ToString();//TXValue
            drOut[5] = sBinaryValue;
            return drOut;
        }//Método

        public DataTable DoValuesTable()
        {
            // The column order matters: DoValuesRow08 fills the columns by index, and
            // makesAssemblyGlobalProtocol reads BinaryValue as index 5.
            DataTable dtOut = new DataTable();

            dtOut.Columns.Add("ID", typeof(int));
            dtOut.Columns.Add("ValueShow", typeof(string));
            dtOut.Columns.Add("Plus1000", typeof(int));
            dtOut.Columns.Add("DecimalPlaces", typeof(int));
            dtOut.Columns.Add("TXValue", typeof(string));
            dtOut.Columns.Add("BinaryValue", typeof(string));
            dtOut.TableName = "valuesTable";
            
            return dtOut;
        }//Método

        private void btnPassword_Click(object sender, EventArgs e)
        {
            //*************************************************************************
            FormPasswordChange frmPasswordChange = new FormPasswordChange();
            // The form gets the current password and hands the new one back through SPasswordOut.
            frmPasswordChange.SPassword = sPasswordSave;
            frmPasswordChange.ShowDialog();

            if (frmPasswordChange.DialogResult == DialogResult.OK)
            {
                string passwordVar = frmPasswordChange.SPasswordOut;

                // The new password is converted with Convert.ToInt16, outside the try block below,
                // so text above 32767 or non-numeric text throws out of this handler. twoBytesLow
                // takes the first 8 of the 16 bits and twoBytesHigh the last 8.
                string twoBytesLow = System.Convert.ToString(System.Convert.ToInt16(passwordVar), 2).PadLeft(16, '0').Substring(0, 8);
                string twoBytesHigh = System.Convert.ToString(System.Convert.ToInt16(passwordVar), 2).PadLeft(16, '0').Substring(8, 8);

                // For 1234 (0000010011010010), twoBytesLow is 4 and twoBytesHigh is 210.
                int iTwoBytesLow = System.Convert.ToInt16(twoBytesLow, 2);
                int iTwoBytesHigh = System.Convert.ToInt16(twoBytesHigh, 2);

                // Up to three attempts. The loop ends early on a verified reply or a send error,
                // and nothing is shown if all three attempts fail.
                for (int i = 0; i < 3; i++)
                {
                    //Aqui pede o Número de Série
                    Array.Clear(byteTX, 0, 250);
                    // Command 107 frame with 3 data bytes: the equipment code from the last
                    // handshake, then the two password bytes, the CRC over the first 6 bytes and
                    // the closing 128.
                    byteTX[0] = 200;
                    byteTX[1] = 107;
                    byteTX[2] = 3;
                    byteTX[3] = iEquipamento;
                    byteTX[4] = iTwoBytesLow;
                    byteTX[5] = iTwoBytesHigh;
                    byteTX[6] = System.Convert.ToByte(CalcCRC(byteTX, 6));
                    byteTX[7] = 128;

                    try
                    {
                        if (mySerialPort.IsOpen == false)
                        {
                            mySerialPort.Open();  //abre a porta serial
                        }
                        // Sends only the 8 bytes of the frame.
                        for (int j = 0; j < 8; j++)
                        {
                            bNumber[0] = Convert.ToByte(byteTX[j]);//Byte para envio de dados.
                            mySerialPort.Write(bNumber, 0, 1);
                        }//For de envio de Bytes
                    }//Try
                    catch (System.Exception ex)
                    {
                        // A failure to open or write the port is shown and ends the attempts.
                        MessageBox.Show(ClassLanguages.RetornaMensagem("Erro") + ex.Message, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK);
                        break;
                    }
                    // The reply is not awaited by event. The handler blocks the UI thread for
                    // iTimeOut milliseconds and then reads whatever has arrived.
                    Thread.Sleep(iTimeOut);
                    bytes = mySerialPort.BytesToRead; //obtem o numero de bytes recebidos.
                    if (bytes != 0)
                    {
                        byte[] bBufferTempIn = new byte[bytes];
                        mySerialPort.Read(bBufferTempIn, 0, bytes);
                        // bytes is cut to the length up to and including the first 128. The whole
                        // received buffer is still what gets verified.
                        for (int j = 0; j < bBufferTempIn.Length; j++)
                        {
                            if (bBufferTempIn[j] == 128)
                            {
                                bytes = j + 1;
                                break;
                            }
                        }

                        //Vericando os dados enviados pelo micro...
                        int iRetorno = VerificaPacote(bBufferTempIn, 210, bytes);
                        // The reply's data count is read back with the form's current
                        // iLineNumbersForExtraction; with 1 byte per value, 3 data bytes give 3
                        // values.
                        if (iRetorno == 1)//Se transmição ok
                        {
                            List<string> dadosTrasmicoes = ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(bBufferTempIn, iLineNumbersForExtraction);

                            // Value 0 is ignored. Values 1 and 2 are joined with value 1 as the
                            // upper byte, so 4 and 210 show 1234 again.
                            if (iComando == 107 && dadosTrasmicoes.Count == 3)
                            {
                                string bAll = System.Convert.ToString(System.Convert.ToInt16(dadosTrasmicoes[1]), 2).PadLeft(8, '0') + System.Convert.ToString(System.Convert.ToInt16(dadosTrasmicoes[2]), 2).PadLeft(8, '0');
                                txtPassword.Text = System.Convert.ToInt32(bAll, 2).ToString();
                                sPasswordSave = txtPassword.Text;

                                // The port is closed only after a successful reply; failed
                                // attempts leave it open.
                                if (mySerialPort.IsOpen == true)
                                {
                                    mySerialPort.Close();//fecha a porta se estiver aberta
                                }
                                bBufferTempIn = new byte[0];
                                dadosTrasmicoes.Clear();

                                spSucess.Play();
                                string sMsg = ClassLanguages.RetornaMensagem("TransmissaoSucesso");
                                MessageBox.Show(("     " + sMsg), ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break; // Sai do FOR
                            }
                        }//Se transmição FIM
                    }//Send Command
                }//Inicializa o equipamento nas tentativas...
            }
        }//Método
        /// <summary>
        /// Gives the ClickOnce version as "Major.Minor.Build.Revision" when the app is
        /// network-deployed. Otherwise it gives the localized "not published" text with the
        /// operating system's bit width.
        /// </summary>
        public string PublishVersion
        {
            get
            {
                string publishString = "";
                // Is64BitOperatingSystem reports the operating system, not the process, so a
                // 32-bit build on 64-bit Windows still shows "64bit".
                string bitType = System.Environment.Is64BitOperatingSystem.ToString() == "True" ? "64bit" : "32bit";
                int x64 = 0;
                int x32 = 0;


                var a = from s in Directory.GetDirectories(Environment.GetEnvironmentVariable("SystemRoot"))
                        where s.Equals(@"C:\Windows\SysWOW64")//64bits - Buscar Diretório
                        select s;

                var b = from s in Directory.GetDirectories(Environment.GetEnvironmentVariable("SystemRoot"))
                        where s.Equals(@"C:\Windows\System32")//32bits - Buscar Diretório
                        select s;

                x64 = a.Count();
                x32 = b.Count();


                // IsNetworkDeployed is checked before CurrentDeployment is read, because the
                // latter is only valid for a ClickOnce install.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    Version v = ApplicationDeployment.CurrentDeployment.CurrentVersion;
                    publishString = string.Format("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);
                }
                else
                {
                    publishString = ClassLanguages.RetornaMensagem("NaoPublicado") + " [ " + bitType + " ]";
                }
                return publishString;
            }
        }
        //============================================================================================= Métodos de troca de idioma =
        private void miPortugues_Click(object sender, EventArgs e)
        {
            try
            {
                // The window is minimized while ChangeCulture and makeTheLanguage rewrite the
                // controls, then restored.
                this.WindowState = FormWindowState.Minimized;
                ClassLanguages.ChangeCulture(this, "pt-BR");
                makeTheLanguage();
                this.WindowState = FormWindowState.Normal;
                //
                this.Refresh();

                // Saves 1 for Portuguese; the Spanish and English handlers save 2 and 3.
                saveRegistry("LanguageNumberTIIE", "1");

                // Only the chosen language's flag panel gets a border, and its menu item is set
                // bold italic while the other two become regular.
                pnlFlagBrazil.BorderStyle = BorderStyle.FixedSingle;
                pnlFlagSpain.BorderStyle = BorderStyle.None;
                pnlFlagUSA.BorderStyle = BorderStyle.None;

                miPortugues.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
                miEspanhol.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
                miIngles.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));

                // Panels and tooltips are rebuilt after the culture change because their texts are
                // fetched from ClassLanguages when they are set.
                makeUpdateMultiPanel(sender, null);

                makeUpdateTranslations();
                SeveralTranslations();
                makeIdentificationPanel();
            }
            catch (Exception ex)
            {
                // Any failure in the switch is reported with the full exception text instead of
                // leaving the handler.
                string sMessageError = ClassLanguages.RetornaMensagem("Corrompido") + ex.ToString();
                MessageBox.Show(sMessageError, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK);
            }
        }//Métodos Click na Lingua-Portugues
        private void miEspanhol_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
                ClassLanguages.ChangeCulture(this, "es-ES");
                makeTheLanguage();
                this.WindowState = FormWindowState.Normal;
                //
                this.Refresh();

                // Spanish is stored as language number 2.
                saveRegistry("LanguageNumberTIIE", "2");

                pnlFlagBrazil.BorderStyle = BorderStyle.None;
                pnlFlagSpain.BorderStyle = BorderStyle.FixedSingle;
                pnlFlagUSA.BorderStyle = BorderStyle.None;

                miPortugues.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
                miEspanhol.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
                miIngles.Font= new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));

                makeUpdateMultiPanel(sender, null);

                makeUpdateTranslations();
                SeveralTranslations();
                makeIdentificationPanel();
            }
            catch (Exception ex)
            {
                string sMessageError = ClassLanguages.RetornaMensagem("Corrompido") + ex.ToString();
                MessageBox.Show(sMessageError, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK);
            }
        }//Métodos Click na Lingua-Espanhol
        private void miIngles_Click(object sender, EventArgs e)     {
            try
            {
                this.WindowState = FormWindowState.Minimized;
                ClassLanguages.ChangeCulture(this, "en-US");
                makeTheLanguage();
                this.WindowState = FormWindowState.Normal;
                //
                this.Refresh();

                // English is stored as language number 3.
                saveRegistry("LanguageNumberTIIE", "3");

                pnlFlagBrazil.BorderStyle = BorderStyle.None;
                pnlFlagSpain.BorderStyle = BorderStyle.None;
                pnlFlagUSA.BorderStyle = BorderStyle.FixedSingle;

                miPortugues.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
                miEspanhol.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
                miIngles.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));

                makeUpdateMultiPanel(sender, null);

                makeUpdateTranslations();
                SeveralTranslations();
                makeIdentificationPanel();
            }
            catch (Exception ex)
            {
                string sMessageError = ClassLanguages.RetornaMensagem("Corrompido") + ex.ToString();
                MessageBox.Show(sMessageError, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK);
            }
        }//Métodos Click na Lingua-Inglês

        private void makeUpdateTranslations()
        {
            // Tooltip texts are copied in when set, so this must run again after every language
            // change.
            this.myToolTip.SetToolTip(this.pbxTSA, ClassLanguages.RetornaMensagem("HelpTSA"));
            this.myToolTip.SetToolTip(this.pbxRNG, ClassLanguages.RetornaMensagem("HelpRNG"));
            this.myToolTip.SetToolTip(this.pbxOF7, ClassLanguages.RetornaMensagem("HelpOF7"));
            this.myToolTip.SetToolTip(this.pbxPTC, ClassLanguages.RetornaMensagem("HelpPTC"));
            this.myToolTip.SetToolTip(this.pbxVCS, ClassLanguages.RetornaMensagem("HelpVCS"));
            this.myToolTip.SetToolTip(this.pbxPCP, ClassLanguages.RetornaMensagem("HelpPCP"));
            this.myToolTip.SetToolTip(this.pbxERS, ClassLanguages.RetornaMensagem("HelpERS"));
            this.myToolTip.SetToolTip(this.pbxPDD, ClassLanguages.RetornaMensagem("HelpPDD"));
            this.myToolTip.SetToolTip(this.pbxPSS, ClassLanguages.RetornaMensagem("HelpPSS"));
            this.myToolTip.SetToolTip(this.pbxSTT, ClassLanguages.RetornaMensagem("HelpSTT"));
        }//==============================
        private void SeveralTranslations()
        {
            this.myToolTip.SetToolTip(this.pnlFlagBrazil, ClassLanguages.RetornaMensagem("LanguageToolTipBrazil"));
            this.myToolTip.SetToolTip(this.pnlFlagSpain, ClassLanguages.RetornaMensagem("LanguageToolTipSpain"));
            this.myToolTip.SetToolTip(this.pnlFlagUSA, ClassLanguages.RetornaMensagem("LanguageToolTipUSA"));

            // Reads PublishVersion each time, so the status label follows the current language.
            tsslblVersion.Text = ClassLanguages.RetornaMensagem("VersaoSoftware") + PublishVersion;
        }//==============================

        private void nudERS_ValueChanged(object sender, EventArgs e)
        {
            // The label is shown only when the value is below 1.
            if (nudERS.Value >= 1)
            {
                lblERSOff.Visible = false;
            }
            else
            {
                lblERSOff.Visible = true;
            }
        }//==============
        private void miFileSave_Click(object sender, EventArgs e)//Salvar Dados do Produto \\\\\\\\\\\\\\\\\\\\\\\\
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = ClassLanguages.RetornaMensagem("SalvaConfiguracao");
            sfd.Filter = ClassLanguages.RetornaMensagem("ArquivosTII");
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            // Files go to the TIIE folder under the registry Path setting, which is created if
            // missing.
            if (!Directory.Exists(readRegistry("Path") + @"\TIIE"))
            {
                Directory.CreateDirectory(readRegistry("Path") + @"\TIIE");
            }
            sfd.InitialDirectory = readRegistry("Path") + @"\TIIE";
            // "LP" plus two-digit year, month and day plus ".TII", whatever the culture's date
            // format.
            string sNameDateTime = DateTime.Now.ToString("yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            sfd.FileName = "LP" + sNameDateTime + ".TII";

            // Data is collected for these two IDs, in this order.
            int[] IDs = { 1, 11 };

            // Cancelling the dialog writes nothing.
            if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName != string.Empty)
            {
                // Empties any existing file first, since the StreamWriter below appends.
                File.WriteAllText(sfd.FileName, string.Empty);

                // With no device connected, fixed identity values are written in place of
                // handshake data.
                if (iModoExecucao == 0)
                {//Utilizado no Modo Offline
                    iEquipamento = 81;
                    dCalibragem = System.DateTime.Now;
                    sVersaoFirmware = "2.0";
                    sVersaoHardware = "1.1";
                    iNumeroSerie = 0;
                }

                string opcoes = "";
                // Only the first option value is written to the file.
                for (int i = 0; i < 1; i++)
                {
                    opcoes += iArrayOpcoes[i].ToString();
                }

                StreamWriter arq = new StreamWriter(sfd.FileName, true);
                arq.Write(iEquipamento.ToString() + "\r\n");
                // The short date follows the current culture, unlike the file name.
                arq.Write(dCalibragem.ToShortDateString() + "\r\n");
                arq.Write(sVersaoFirmware + "\r\n");
                arq.Write(sVersaoHardware + "\r\n");
                arq.Write(iNumeroSerie.ToString() + "\r\n");
                arq.Write(opcoes + "\r\n");
                // Header has 10 lines: equipment, calibration date, firmware, hardware, serial
                // number, options and four lines of 0.
                arq.Write("0" + "\r\n");
                arq.Write("0" + "\r\n");
                arq.Write("0" + "\r\n");
                arq.Write("0" + "\r\n");

                // Set to 1 before collecting the data.
                iTransmissionOrFile = 1;
                try
                {
                    // ColherDados_TIIE refills dtValues for each ID, and each row's TXValue is
                    // written on its own line.
                    for (int i = 0; i < IDs.Length; i++)
                    {
                        ColherDados_TIIE(IDs[i]);

                        for (int j = 0; j < dtValues.Rows.Count; j++)
                        {
                            arq.Write(dtValues.Rows[j]["TXValue"].ToString() + "\r\n");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A value that cannot be collected, such as an empty password box, is reported
                    // as in btnTX_Click, and the file is still closed.
                    MessageBox.Show("     " + mTR("Corrompido") + ex.ToString(), mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Returns before the success message; the finally block still closes the file,
                    // and the lines written so far stay in it.
                    return;
                }
                finally
                {
                    arq.Close();//Fecha o Arquivo
                }
                // The last path segment is the bare file name shown in the message.
                string[] words = sfd.FileName.Split('\\');

                sMsg = ("     " + mTR("OArquivo") + " '" + words[words.Length - 1] + "' " + mTR("FoiGravado") + "... \r\n \r\n");
                sMsg += ("     " + sfd.FileName);
                MessageBox.Show(sMsg, mTR("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }//Salvar Dados do Produto
    }//FormTIIEv02
}//namespace
