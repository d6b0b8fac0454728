/*
 * Sets up and drives the main window for the TIIE device. On load it calls existRegistry, creates
 * the folder named by the Path registry value if it is missing, applies the saved language and
 * fills two lookup dictionaries. It then lays out eleven page buttons in one column beside three
 * panels that share one spot. On show, iModoExecucao picks the startup path: 1 calls the receive
 * handler over serial, and 0 fills default values into the controls. The field iWhatButton chooses
 * which panel makeUpdateMultiPanel raises, and each layout pass ends by raising pnlID.
 */
using appTIIE.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace appTIIE
{
    public partial class FormTIIEv02 : Form
    {
        private int iComando;
        private int bytes;
        private int iNrPorts;
        private int iModoExecucao;
        private string sWindowState;
        private int iEquipamento;
        private int iNumeroSerie;
        private DateTime dCalibragem;
        private string sVersaoFirmware;
        private string sVersaoHardware;
        private string sSoftwareVersion;
        private int iEscalaCFK;
        private int iNBytes;
        private bool isValidateRun;
        private int iModoTransmissao;
        private DataTable dtValues = new DataTable();
        private DataTable dtPorts = new DataTable();
        private DateTime dFabricacao;
        private int iWhatButton;
        private int iCRCRecebido;
        private int iCRCCalculado;
        private bool[] bVerifyPack = new bool[2];
        private int iID;
        /// <summary>
        /// Starts at 1; the Shown handler sets it to 2 just before calling btnRX_Click when
        /// iModoExecucao is 1.
        /// </summary>
        private int iTransmissionOrFile = 1;
        private List<string> listDataToRead01 = new List<string>();
        private List<string> listDataToRead02 = new List<string>();
        private List<string> listDataToRead03 = new List<string>();
        private int iTimeOut = 500;
        private int iLineNumbersForExtraction = 1;
        private string sPort = string.Empty;
        private string sValue = string.Empty;
        private string sStatus = string.Empty;
        private byte[] bNumber = new byte[1];
        private List<string> listDadosBinario = new List<string>();
        private List<string> listDadosDecimalParaLer = new List<string>();
        private List<string> listDadosDecimalParaSalvar = new List<string>();
        private Dictionary<int, string> dicDadosDecimalParaLer = new Dictionary<int, string>();
        private Dictionary<int, string> dicDadosDecimalParaSalvar = new Dictionary<int, string>();
        private bool bAlreadyIdentified;
        /// <summary>
        /// Eight strings, each starting as "0", named from b07 down to b00.
        /// </summary>
        private string b07 = "0",
                       b06 = "0",
                       b05 = "0",
                       b04 = "0",
                       b03 = "0",
                       b02 = "0",
                       b01 = "0",
                       b00 = "0";
        private string uniByte = "0";
        private string sEquipamento = "";
        private Dictionary<int, string> tbVetor = new Dictionary<int, string>();
        private DataTable dt = new DataTable();
        /// <summary>
        /// Fourteen ints, exposed by reference through IArrayOpcoes, so a caller that sets the
        /// property replaces the array the form holds.
        /// </summary>
        private int[] iArrayOpcoes = new int[14];
        /// <summary>
        /// Filled once in the Load handler with a scale for each count of decimal places: key 0
        /// gives 1 and key 2 gives 0.01, so 1234 times the key 2 scale is 12.34.
        /// </summary>
        private Dictionary<int, decimal> dicCasasDecimais = new Dictionary<int, decimal>();
        /// <summary>
        /// Maps keys 1 to 11 to button names and is filled in the Load handler; key 11 names
        /// btnPage12, not btnPage11.
        /// </summary>
        private Dictionary<int, string> dicMenuOfButton = new Dictionary<int, string>();
        /// <summary>
        /// Both players load their sound from the project resources when the form object is built;
        /// spSucess is played near the end of the Load handler.
        /// </summary>
        public System.Media.SoundPlayer spSucess = new System.Media.SoundPlayer(Resources.Windows_Exclamation);
        public System.Media.SoundPlayer spWidowsError = new System.Media.SoundPlayer(Resources.Windows_Error);
        private int[] byteTX = new int[250];
        private int[] dadosCRC = new int[250];
        private int iPlus;
        private int iDecimalPlaces;
        private string sUniByte = string.Empty;
        private string sMsg = string.Empty;
        private string sBuffer = string.Empty;
        /// <summary>
        /// Fifty-slot string array, also reachable through SBufferIn.
        /// </summary>
        private string[] sBufferIn = new string[50];
        private Dictionary<string, int> dicPortID = new Dictionary<string, int>();
        private string sBits = string.Empty;

        #region Controles

        /// <summary>
        /// Control fields filled by InitializeComponent; the Load handler and makeUpdateMultiPanel
        /// later move, resize and reorder several of them at run time.
        /// </summary>
        private IContainer components;
        private Panel pnlSetupCurrent;
        private GroupBox gpbRNG;
        private PictureBox pbxRNG;
        private Label lblTagRangeCurrent;
        private Label lblRANGMinOut1;
        private Label lblSaidas;
        private NumericUpDown nudRangeMinimo;
        private Label lblRangeSaida1;
        private Label lblRANGMaxOut1;
        private Label lblRangeMinimo;
        private NumericUpDown nudRangeMaximo;
        private Label lblRangeMaximo;
        private GroupBox gpbTSA;
        private ComboBox cmbSaidaCorrente;
        private PictureBox pbxTSA;
        private Label lblSetupCurrent;
        private Button btnPage10;
        private Button btnPage12;
        private Button btnPage09;
        private Button btnPage08;
        private Button btnPage07;
        private Button btnPage06;
        private Button btnPage05;
        private Button btnPage03;
        private Button btnPage04;
        private Button btnPage02;
        private Button btnPage01;
        private PictureBox pbxTotalScreenDVR;
        private MenuStrip myMenuStripLite;
        private ToolStripMenuItem miMTArquivos;
        private ToolStripMenuItem miFileOpen;
        private ToolStripMenuItem miFileSave;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem miFilePrint;
        private ToolStripMenuItem miPRFechar;
        private ToolStrip myToolStripLite;
        private ToolStripButton btnTX;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnRX;
        private ToolStripSeparator toolStripSeparator2;
        private Panel pnlSetupRS485;
        private GroupBox gpbPCP;
        private PictureBox pbxPCP;
        private Label lblPCP;
        private Panel panel1;
        private RadioButton rdbPCAPOff;
        private RadioButton rdbPCAPOn;
        private GroupBox gpbPTC;
        private PictureBox pbxPTC;
        private RadioButton rdbDNP;
        private Label label8;
        private RadioButton rdbMDB;
        private Label label9;
        private GroupBox gpbVCS;
        private PictureBox pbxVCS;
        private Label label16;
        private Label label18;
        private ComboBox cmbVCS;
        private GroupBox gpbPDD;
        private PictureBox pbxPDD;
        private Label lblPDD;
        private ComboBox cmbParidade;
        private GroupBox gpbERS;
        private PictureBox pbxERS;
        private Label lblERSOff;
        private NumericUpDown nudERS;
        private Label lblERS;
        private GroupBox gpbPSS;
        private PictureBox pbxPSS;
        private TextBox txtPassword;
        private Label lblSetupRS485;
        private Panel pnlID;
        private Label lblCodigoProduto;
        private Label lblProductCode;
        private Label lblVersaoHardware;
        private Label lblSerialNumber;
        private Label lblNumeroSerie;
        private Label lblHardwareVersion;
        private Label lblVersaoFirmware;
        private Label lblHardware;
        private Label lblDataCalibragem;
        private Label lblFirmwareVersion;
        private Label lblCalibrationDate;
        private Label lblHardwareName;
        private Label lblID;
        private GroupBox gpbOF7;
        private PictureBox pbxOF7;
        private NumericUpDown nudOffsetSaidaCorrente;
        private Label lblOF7Corrente;
        private Label lblMinuto01;
        private NumericUpDown nudOffsetLeituraSensor;
        private Label lblOF7Leitura;
        private Panel pnlStatus;
        private GroupBox gpbStatus;
        private Button btnStatusTReset;
        private Button btnStatusESend;
        private Button btnStatusFPrint;
        private Button btnStatusFSave;
        private PictureBox pbxSTT;
        private TextBox txtResult;
        private Button btnStatusRun;
        private Label lblStatusAtual;
        private PictureBox pbxButtonSideLeftFix;
        private PictureBox pbxButtonSideBottomFix;
        private PictureBox pbxButtonSideTopFix;
        private PictureBox pbxButtonSideLeft;
        private PictureBox pbxButtonSideBottom;
        private PictureBox pbxButtonSideTop;
        /// <summary>
        /// Checked in the Shown handler and closed there if it is open.
        /// </summary>
        private System.IO.Ports.SerialPort mySerialPort;
        private StatusStrip myStatusStrip;
        private ToolStripStatusLabel tsslblVersion;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tsslblClock;
        /// <summary>
        /// Started in the Load handler.
        /// </summary>
        private Timer myTimer;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem miIdiomas;
        private ToolStripMenuItem miPortugues;
        private ToolStripMenuItem miEspanhol;
        private ToolStripMenuItem miIngles;
        private ToolStripButton btnPassword;
        private ToolStripSeparator toolStripSeparator3;
        private ToolTip myToolTip;
        private Panel pnlFlagUSA;
        private Panel pnlFlagSpain;
        private Panel pnlFlagBrazil;
        private Label lblResults;
        private ListBox myListBox;

        #endregion

        #region Métodos Integração Menu

        /// <summary>
        /// Each property reads and writes its backing field directly with no checks, so a caller
        /// can set mode and device data before showing the form; IModoExecucao is read in the Shown
        /// handler to pick the startup path.
        /// </summary>
        public int IModoExecucao { get => iModoExecucao; set => iModoExecucao = value; }
        public string SWindowState { get => sWindowState; set => sWindowState = value; }
        /// <summary>
        /// DT wraps the field dt, not dtValues or dtPorts.
        /// </summary>
        public DataTable DT { get => dt; set => dt = value; }
        public int IEquipamento { get => iEquipamento; set => iEquipamento = value; }
        public int INumeroSerie { get => iNumeroSerie; set => iNumeroSerie = value; }
        public DateTime DCalibragem { get => dCalibragem; set => dCalibragem = value; }
        public string SVersaoFirmware { get => sVersaoFirmware; set => sVersaoFirmware = value; }
        public string SVersaoHardware { get => sVersaoHardware; set => sVersaoHardware = value; }
        public string SSoftwareVersion { get => sSoftwareVersion; set => sSoftwareVersion = value; }
        public int IEscalaCFK { get => iEscalaCFK; set => iEscalaCFK = value; }
        public int INBytes { get => iNBytes; set => iNBytes = value; }
        public int IModoTransmissao { get => iModoTransmissao; set => iModoTransmissao = value; }
        /// <summary>
        /// Array properties hand out the form's own arrays, so writing into a returned array
        /// changes the form's state.
        /// </summary>
        public int[] IArrayOpcoes { get => iArrayOpcoes; set => iArrayOpcoes = value; }
        public DateTime DFabricacao { get => dFabricacao; set => dFabricacao = value; }
        public string[] SBufferIn { get => sBufferIn; set => sBufferIn = value; }

        #endregion

        /// <summary>
        /// Empty at start; this is a separate value from txtPassword, whose text the Shown handler
        /// sets in mode 0.
        /// </summary>
        private string sPasswordSave = string.Empty;
        /// <summary>
        /// Only builds the designer controls; all other setup waits for the Load and Shown events.
        /// </summary>
        public FormTIIEv02()
        {
            InitializeComponent();
        }



        
        /// <summary>
        /// Calls existRegistry before any readRegistry call, then reads the Path value and creates
        /// that folder when it does not exist.
        /// </summary>
        private void FormTIIEv02_Load(object sender, EventArgs e)
        {
            existRegistry();
            WindowState = FormWindowState.Normal; StartPosition = FormStartPosition.CenterScreen; MaximizeBox = false; MinimizeBox = false;
            if (!Directory.Exists(readRegistry("Path"))) { string sConfiguracao = readRegistry("Path"); Directory.CreateDirectory(readRegistry("Path")); }
            // The status bar text is the translated label followed by PublishVersion.
            tsslblVersion.Text = ClassLanguages.RetornaMensagem("VersaoSoftware") + PublishVersion;
            myTimer.Start();
            miPortugues.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            miEspanhol.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            miIngles.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            // The saved LanguageNumberTIIE value picks one handler: "1" calls miPortugues_Click,
            // "2" calls miEspanhol_Click and "3" calls miIngles_Click. Any other value calls none
            // of them, and makeTheLanguage still runs afterwards.
            if (readRegistry("LanguageNumberTIIE") == "1") { miPortugues_Click(sender, e); }
            if (readRegistry("LanguageNumberTIIE") == "2") { miEspanhol_Click(sender, e); }
            if (readRegistry("LanguageNumberTIIE") == "3") { miIngles_Click(sender, e); }
            makeTheLanguage();                 //Método de tradução
            // The Spanish item is disabled only after the handlers run, so a saved value of "2"
            // still calls miEspanhol_Click, but the user cannot then pick that item from the menu.
            miEspanhol.Enabled = false;        //Desligando o Espanhol
            sEquipamento = "TIIE"; iEquipamento = 81;
            makeIdentificationPanel();
            // Falls back to "2.0" when the value is null or "0"; any other value a caller set
            // through SSoftwareVersion is kept.
            if (sSoftwareVersion == "0" || sSoftwareVersion == null) { sSoftwareVersion = "2.0"; }
            spSucess.Play();                   //Reproduz o audio de Feito!
            // Dictionary.Add throws on a duplicate key, so this block, like the button map below,
            // relies on the Load handler running only once per form instance.
            dicCasasDecimais.Add(0, Convert.ToDecimal(1));
            dicCasasDecimais.Add(1, Convert.ToDecimal(0.1));
            dicCasasDecimais.Add(2, Convert.ToDecimal(0.01));
            dicCasasDecimais.Add(3, Convert.ToDecimal(0.001));
            dicMenuOfButton.Add(1, "btnPage01"); //Dicionário para memorizar os botões e não precisar de condições no código.
            dicMenuOfButton.Add(2, "btnPage02");
            dicMenuOfButton.Add(3, "btnPage03");
            dicMenuOfButton.Add(4, "btnPage04");
            dicMenuOfButton.Add(5, "btnPage05");
            dicMenuOfButton.Add(6, "btnPage06");
            dicMenuOfButton.Add(7, "btnPage07");
            dicMenuOfButton.Add(8, "btnPage08");
            dicMenuOfButton.Add(9, "btnPage09");
            dicMenuOfButton.Add(10, "btnPage10");
            dicMenuOfButton.Add(11, "btnPage12");
            // Marks page 1 as selected; the layout that follows matches what makeUpdateMultiPanel
            // does when iWhatButton is 1.
            iWhatButton = 1;

            //11 botões no total.
            btnPage01.Image = null;
            // The selected button loses its image, is sized 181 by 40 and painted light gray to
            // show it is the active page.
            btnPage01.Size = new Size(181, 40);
            btnPage01.BackColor = Color.FromArgb(255, 240, 240, 240);
            pnlSetupCurrent.BringToFront();                                            //Visão padrão visível.
            pbxButtonSideTopFix.Location = new Point(12, 111);                        //Posicionando button fix a esquerda acima do botão.
            pbxButtonSideLeftFix.Location = new Point(9, 111);
            pbxButtonSideBottomFix.Location = new Point(12, 151);
            pbxButtonSideTopFix.BringToFront();
            pbxButtonSideLeftFix.BringToFront();
            pbxButtonSideBottomFix.BringToFront();
            pbxButtonSideTop.Visible = false;                                          //Deixar invisíveis as imagens de coluna a esquerda do botão.
            pbxButtonSideLeft.Visible = false;
            pbxButtonSideBottom.Visible = false;
            pbxButtonSideTop.BringToFront();
            pbxButtonSideLeft.BringToFront();
            pbxButtonSideBottom.BringToFront();
            // Buttons sit in one column at x 13, spaced 42 pixels apart: 111, 153, 195 and so on,
            // up to 531 for the eleventh.
            btnPage01.Location = new Point(13, 111);                                   //Posicionar os botões
            btnPage02.Location = new Point(13, 153);
            btnPage03.Location = new Point(13, 195);
            btnPage04.Location = new Point(13, 237);
            btnPage05.Location = new Point(13, 279);
            btnPage06.Location = new Point(13, 321);
            btnPage07.Location = new Point(13, 363);
            btnPage08.Location = new Point(13, 405);
            btnPage09.Location = new Point(13, 447);
            btnPage10.Location = new Point(13, 489);
            btnPage12.Location = new Point(13, 531);
            // All three panels get the same location and size, so only the one brought to front
            // can be seen.
            pnlSetupCurrent.Location = new Point(194, 112);                            //Posicionar as telas dos painéis.
            pnlSetupRS485.Location = new Point(194, 112);
            pnlStatus.Location = new Point(194, 112);
            pnlSetupCurrent.Dock = DockStyle.None;                                     //Necessário para redimencionar os painéis.
            pnlSetupRS485.Dock = DockStyle.None;
            pnlStatus.Dock = DockStyle.None;
            pnlSetupCurrent.Size = new Size(1056, 544);                                //Redimencionar os paineis.
            pnlSetupRS485.Size = new Size(1056, 544);
            pnlStatus.Size = new Size(1056, 544);
            // Raised last so it sits above the three stacked panels wherever they overlap.
            pnlID.BringToFront();
            cmbVCS.SelectedIndex = 0;                                                  //Combo do VCS assumindo o valor de fábrica.
            cmbParidade.SelectedIndex = 0;
            // decimal(lo, mid, hi, negative, scale) gives lo divided by 10 to the power of scale.
            // Here the step is 0.1 and the minimum is -99.9, so the sensor offset runs from -99.9
            // to 100.
            nudOffsetLeituraSensor.Increment = new decimal(1, 0, 0, false, 1);
            nudOffsetLeituraSensor.DecimalPlaces = 1;
            nudOffsetLeituraSensor.Maximum = 100;
            nudOffsetLeituraSensor.Minimum = new decimal(999, 0, 0, true, 1);
            // The output offset steps by 0.001 and runs from -0.999 to 1.
            nudOffsetSaidaCorrente.Increment = new decimal(1, 0, 0, false, 3);
            nudOffsetSaidaCorrente.DecimalPlaces = 3;
            nudOffsetSaidaCorrente.Maximum = new decimal(1, 0, 0, false, 0);
            nudOffsetSaidaCorrente.Minimum = new decimal(999, 0, 0, true, 3);
            // The range minimum steps by 0.1 from -200 to 849.9. The range maximum below runs from
            // -199.9 to 850, so the lower control stops 0.1 short of the upper control's top and
            // the upper control starts 0.1 above the lower control's floor.
            nudRangeMinimo.Increment = new decimal(1, 0, 0, false, 1);
            nudRangeMinimo.DecimalPlaces = 1;
            nudRangeMinimo.Maximum = new decimal(8499, 0, 0, false, 1);
            nudRangeMinimo.Minimum = new decimal(-200);
            nudRangeMaximo.Increment = new decimal(1, 0, 0, false, 1);
            nudRangeMaximo.DecimalPlaces = 1;
            nudRangeMaximo.Maximum = new decimal(850, 0, 0, false, 0);
            nudRangeMaximo.Minimum = new decimal(1999, 0, 0, true, 1);
            // The password box takes at most four characters; the combo box limits apply only to
            // text typed into their edit field.
            txtPassword.MaxLength = 4;
            cmbSaidaCorrente.MaxLength = 5;
            cmbVCS.MaxLength = 7;
            // nudERS takes whole values from 0 to 254, since its decimal places are left unchanged
            // here.
            nudERS.Maximum = 254;
            nudERS.Minimum = 0;
            rdbMDB.Checked = true;
            cmbParidade.MaxLength = 3;
        }
        /// <summary>
        /// Runs after Load. When iModoExecucao is 1 it calls btnRX_Click with the string
        /// "RX:SERIAL" as sender and null event args. When it is 0 it fills default values into the
        /// controls. Any other value skips both, and in every case the port is then closed if it is
        /// open.
        /// </summary>
        private void FormTIIEv02_Shown(object sender, EventArgs e)
        {
            if (iModoExecucao == 1) { object sender01 = "RX:SERIAL"; iTransmissionOrFile = 2; btnRX_Click(sender01, null); } //Abertura pelo MENU
            if (iModoExecucao == 0)
            {
                try
                {
                    sVersaoFirmware = "2.0";          //Abertura padrão
                    sVersaoHardware = "1.1";
                    // Index 3 needs at least four items in the combo; an index past the list
                    // throws ArgumentOutOfRangeException, which the catch below shows as a
                    // warning.
                    cmbSaidaCorrente.SelectedIndex = 3;
                    cmbVCS.SelectedIndex = 0;
                    cmbParidade.SelectedIndex = 0;
                    txtPassword.Text = "1807";
                }
                catch (Exception ex)
                {
                    // On any failure the handler shows the warning and returns early, which skips
                    // the port close and the cursor reset below.
                    string sMsg = "     " + ClassLanguages.RetornaMensagem("Corrompido") + ex.ToString();
                    MessageBox.Show(sMsg, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Whatever path ran above, the form is left with the serial port closed.
            if (mySerialPort.IsOpen) { mySerialPort.Close(); }
            Cursor = Cursors.Default; Cursor.Current = Cursors.Default;
            BringToFront();
        }

        #region Methods
        /// <summary>
        /// Lays out the page column again for the page number in iWhatButton. Values 1, 2 and 3
        /// mark that button active and raise pnlSetupCurrent, pnlSetupRS485 or pnlStatus. Any other
        /// value changes no button or panel and only resets the shared layout below. The sender and
        /// mouse arguments are not read.
        /// </summary>
        private void makeUpdateMultiPanel(object sender, MouseEventArgs e)
        {
            if (iWhatButton == 1) //Current Setup
            {
                btnPage01.Image = null;
                btnPage01.Size = new Size(181, 40);
                btnPage01.BackColor = Color.FromArgb(255, 240, 240, 240);
                pnlSetupCurrent.BringToFront();
                pbxButtonSideTopFix.Location = new Point(12, 111);                        //Posicionando button fix a esquerda acima do botão.
                pbxButtonSideLeftFix.Location = new Point(9, 111);
                pbxButtonSideBottomFix.Location = new Point(12, 151);
            }
            if (iWhatButton == 2) //Setup RS485
            {
                btnPage02.Image = null;
                btnPage02.Size = new Size(181, 40);
                btnPage02.BackColor = Color.FromArgb(255, 240, 240, 240);
                pnlSetupRS485.BringToFront();
                // The fixed side pictures follow the active button: the top picture goes to y 111,
                // 152 or 194 for pages 1, 2 and 3, and the bottom picture about 40 pixels lower.
                pbxButtonSideTopFix.Location = new Point(12, 152);
                pbxButtonSideLeftFix.Location = new Point(9, 153);
                pbxButtonSideBottomFix.Location = new Point(12, 193);
            }

            if (iWhatButton == 3) //Status Device
            {
                btnPage03.Image = null;
                btnPage03.Size = new Size(181, 40);
                btnPage03.BackColor = Color.FromArgb(255, 240, 240, 240);
                pnlStatus.BringToFront();
                pbxButtonSideTopFix.Location = new Point(12, 194);
                pbxButtonSideLeftFix.Location = new Point(9, 195);
                pbxButtonSideBottomFix.Location = new Point(12, 235);
            }
            //Voltando First View
            pbxButtonSideTopFix.BringToFront();
            pbxButtonSideLeftFix.BringToFront();
            pbxButtonSideBottomFix.BringToFront();
            // The movable side pictures are hidden on every pass, so only the fixed set marks the
            // active page.
            pbxButtonSideTop.Visible = false;                   //Deixar invisíveis as imagens de coluna a esquerda do botão.
            pbxButtonSideLeft.Visible = false;
            pbxButtonSideBottom.Visible = false;
            pbxButtonSideTop.BringToFront();
            pbxButtonSideLeft.BringToFront();
            pbxButtonSideBottom.BringToFront();
            // Puts every button back in its column slot, at the same positions the Load handler
            // set, so each pass starts from one layout.
            btnPage01.Location = new Point(13, 111);            //Posicionar os botões
            btnPage02.Location = new Point(13, 153);
            btnPage03.Location = new Point(13, 195);
            btnPage04.Location = new Point(13, 237);
            btnPage05.Location = new Point(13, 279);
            btnPage06.Location = new Point(13, 321);
            btnPage07.Location = new Point(13, 363);
            btnPage08.Location = new Point(13, 405);
            btnPage09.Location = new Point(13, 447);
            btnPage10.Location = new Point(13, 489);
            btnPage12.Location = new Point(13, 531);
            pnlSetupCurrent.Location = new Point(194, 112);       //Posicionar as telas dos painéis.
            pnlSetupRS485.Location = new Point(194, 112);
            pnlStatus.Location = new Point(194, 112);
            pnlSetupCurrent.Dock = DockStyle.None;               //Necessário para redimencionar os painéis.
            pnlSetupRS485.Dock = DockStyle.None;
            pnlStatus.Dock = DockStyle.None;
            pnlSetupCurrent.Size = new Size(1056, 544);           //Redimencionar os paineis.
            pnlSetupRS485.Size = new Size(1056, 544);
            pnlStatus.Size = new Size(1056, 544);
            // Raised after the chosen panel, so the earlier BringToFront on that panel cannot
            // cover it.
            pnlID.BringToFront();
        }
        /// <summary>
        /// Sets a control's text to sAdd01, then the translation of the key sAdd02, then sAdd03.
        /// For example, with an empty prefix and ":" as the suffix, a label shows the translated
        /// word followed by a colon.
        /// </summary>
        private void mTS(Control ctrl, string sAdd01, string sAdd02, string sAdd03)
        {
            ctrl.Text = sAdd01 + mTR(sAdd02) + sAdd03;
        }
        /// <summary>
        /// Returns the text that ClassLanguages.RetornaMensagem gives for key sStr. It adds no
        /// fallback of its own, so an unknown key gets whatever that lookup returns.
        /// </summary>
        private string mTR(string sStr)
        {
            return ClassLanguages.RetornaMensagem(sStr);
        }

        #endregion
    }
}
