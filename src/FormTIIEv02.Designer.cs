namespace appTIIE
{
    public partial class FormTIIEv02 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTIIEv02));
            pnlSetupCurrent = new System.Windows.Forms.Panel();
            gpbOF7 = new System.Windows.Forms.GroupBox();
            pbxOF7 = new System.Windows.Forms.PictureBox();
            nudOffsetSaidaCorrente = new System.Windows.Forms.NumericUpDown();
            lblOF7Corrente = new System.Windows.Forms.Label();
            lblMinuto01 = new System.Windows.Forms.Label();
            nudOffsetLeituraSensor = new System.Windows.Forms.NumericUpDown();
            lblOF7Leitura = new System.Windows.Forms.Label();
            gpbRNG = new System.Windows.Forms.GroupBox();
            pbxRNG = new System.Windows.Forms.PictureBox();

            lblTagRangeCurrent = new System.Windows.Forms.Label();
            lblRANGMinOut1 = new System.Windows.Forms.Label();
            lblSaidas = new System.Windows.Forms.Label();
            nudRangeMinimo = new System.Windows.Forms.NumericUpDown();
            lblRangeSaida1 = new System.Windows.Forms.Label();
            lblRANGMaxOut1 = new System.Windows.Forms.Label();
            lblRangeMinimo = new System.Windows.Forms.Label();
            nudRangeMaximo = new System.Windows.Forms.NumericUpDown();
            lblRangeMaximo = new System.Windows.Forms.Label();
            gpbTSA = new System.Windows.Forms.GroupBox();
            cmbSaidaCorrente = new System.Windows.Forms.ComboBox();
            pbxTSA = new System.Windows.Forms.PictureBox();
            lblSetupCurrent = new System.Windows.Forms.Label();

            myMenuStripLite = new System.Windows.Forms.MenuStrip();
            miMTArquivos = new System.Windows.Forms.ToolStripMenuItem();
            miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            miFileSave = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            miFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            miIdiomas = new System.Windows.Forms.ToolStripMenuItem();
            miPortugues = new System.Windows.Forms.ToolStripMenuItem();
            miEspanhol = new System.Windows.Forms.ToolStripMenuItem();
            miIngles = new System.Windows.Forms.ToolStripMenuItem();
            miPRFechar = new System.Windows.Forms.ToolStripMenuItem();
            myToolStripLite = new System.Windows.Forms.ToolStrip();
            btnTX = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnRX = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            btnPassword = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();

            pnlSetupRS485 = new System.Windows.Forms.Panel();
            gpbPCP = new System.Windows.Forms.GroupBox();
            pbxPCP = new System.Windows.Forms.PictureBox();
            lblPCP = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            rdbPCAPOff = new System.Windows.Forms.RadioButton();
            rdbPCAPOn = new System.Windows.Forms.RadioButton();
            gpbPTC = new System.Windows.Forms.GroupBox();
            pbxPTC = new System.Windows.Forms.PictureBox();
            rdbDNP = new System.Windows.Forms.RadioButton();
            label8 = new System.Windows.Forms.Label();
            rdbMDB = new System.Windows.Forms.RadioButton();
            label9 = new System.Windows.Forms.Label();
            gpbVCS = new System.Windows.Forms.GroupBox();
            pbxVCS = new System.Windows.Forms.PictureBox();
            label16 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            cmbVCS = new System.Windows.Forms.ComboBox();
            gpbPDD = new System.Windows.Forms.GroupBox();
            pbxPDD = new System.Windows.Forms.PictureBox();
            lblPDD = new System.Windows.Forms.Label();
            cmbParidade = new System.Windows.Forms.ComboBox();
            gpbERS = new System.Windows.Forms.GroupBox();
            pbxERS = new System.Windows.Forms.PictureBox();
            lblERSOff = new System.Windows.Forms.Label();
            nudERS = new System.Windows.Forms.NumericUpDown();
            lblERS = new System.Windows.Forms.Label();
            gpbPSS = new System.Windows.Forms.GroupBox();
            pbxPSS = new System.Windows.Forms.PictureBox();
            txtPassword = new System.Windows.Forms.TextBox();
            lblSetupRS485 = new System.Windows.Forms.Label();

            pnlID = new System.Windows.Forms.Panel();
            lblCodigoProduto = new System.Windows.Forms.Label();
            lblProductCode = new System.Windows.Forms.Label();
            lblVersaoHardware = new System.Windows.Forms.Label();
            lblSerialNumber = new System.Windows.Forms.Label();
            lblNumeroSerie = new System.Windows.Forms.Label();
            lblHardwareVersion = new System.Windows.Forms.Label();
            lblVersaoFirmware = new System.Windows.Forms.Label();
            lblHardware = new System.Windows.Forms.Label();
            lblDataCalibragem = new System.Windows.Forms.Label();
            lblFirmwareVersion = new System.Windows.Forms.Label();
            lblCalibrationDate = new System.Windows.Forms.Label();
            lblHardwareName = new System.Windows.Forms.Label();
            lblID = new System.Windows.Forms.Label();

            pnlStatus = new System.Windows.Forms.Panel();
            gpbStatus = new System.Windows.Forms.GroupBox();
            btnStatusTReset = new System.Windows.Forms.Button();
            btnStatusESend = new System.Windows.Forms.Button();
            btnStatusFPrint = new System.Windows.Forms.Button();
            btnStatusFSave = new System.Windows.Forms.Button();
            pbxSTT = new System.Windows.Forms.PictureBox();
            txtResult = new System.Windows.Forms.TextBox();
            btnStatusRun = new System.Windows.Forms.Button();
            lblStatusAtual = new System.Windows.Forms.Label();

            mySerialPort = new System.IO.Ports.SerialPort(components);
            myStatusStrip = new System.Windows.Forms.StatusStrip();
            tsslblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            tsslblClock = new System.Windows.Forms.ToolStripStatusLabel();
            myTimer = new System.Windows.Forms.Timer(components);
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            myToolTip = new System.Windows.Forms.ToolTip(components);

            pnlFlagUSA = new System.Windows.Forms.Panel();
            pnlFlagSpain = new System.Windows.Forms.Panel();
            pnlFlagBrazil = new System.Windows.Forms.Panel();

            btnPage10 = new System.Windows.Forms.Button();
            btnPage12 = new System.Windows.Forms.Button();
            btnPage09 = new System.Windows.Forms.Button();
            btnPage08 = new System.Windows.Forms.Button();
            btnPage07 = new System.Windows.Forms.Button();
            btnPage06 = new System.Windows.Forms.Button();
            btnPage05 = new System.Windows.Forms.Button();
            btnPage03 = new System.Windows.Forms.Button();
            btnPage04 = new System.Windows.Forms.Button();
            btnPage02 = new System.Windows.Forms.Button();
            btnPage01 = new System.Windows.Forms.Button();

            pbxTotalScreenDVR = new System.Windows.Forms.PictureBox();
            pbxButtonSideLeftFix = new System.Windows.Forms.PictureBox();
            pbxButtonSideBottomFix = new System.Windows.Forms.PictureBox();
            pbxButtonSideTopFix = new System.Windows.Forms.PictureBox();
            pbxButtonSideLeft = new System.Windows.Forms.PictureBox();
            pbxButtonSideBottom = new System.Windows.Forms.PictureBox();
            pbxButtonSideTop = new System.Windows.Forms.PictureBox();
            lblResults = new System.Windows.Forms.Label();
            myListBox = new System.Windows.Forms.ListBox();
            pnlSetupCurrent.SuspendLayout();
            gpbOF7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxOF7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudOffsetSaidaCorrente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudOffsetLeituraSensor).BeginInit();
            gpbRNG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxRNG).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudRangeMinimo).BeginInit();

            ((System.ComponentModel.ISupportInitialize)nudRangeMaximo).BeginInit();
            gpbTSA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxTSA).BeginInit();
            myMenuStripLite.SuspendLayout();
            myToolStripLite.SuspendLayout();
            pnlSetupRS485.SuspendLayout();
            gpbPCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPCP).BeginInit();
            panel1.SuspendLayout();
            gpbPTC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPTC).BeginInit();
            gpbVCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxVCS).BeginInit();
            gpbPDD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPDD).BeginInit();
            gpbERS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxERS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudERS).BeginInit();
            gpbPSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPSS).BeginInit();

            pnlID.SuspendLayout();
            pnlStatus.SuspendLayout();
            gpbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxSTT).BeginInit();
            myStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxTotalScreenDVR).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeftFix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottomFix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTopFix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTop).BeginInit();
            SuspendLayout();
            // 
            // pnlSetupCurrent
            // 
            pnlSetupCurrent.AllowDrop = true;
            resources.ApplyResources(pnlSetupCurrent, "pnlSetupCurrent");
            pnlSetupCurrent.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlSetupCurrent.Controls.Add(gpbOF7);
            pnlSetupCurrent.Controls.Add(gpbRNG);
            pnlSetupCurrent.Controls.Add(gpbTSA);
            pnlSetupCurrent.Controls.Add(lblSetupCurrent);
            pnlSetupCurrent.Name = "pnlSetupCurrent";
            pnlSetupCurrent.TabStop = true;
            pnlSetupCurrent.MouseHover += pnlSetupCurrent_MouseHover;
            // 
            // gpbOF7
            // 
            gpbOF7.Controls.Add(pbxOF7);
            gpbOF7.Controls.Add(nudOffsetSaidaCorrente);
            gpbOF7.Controls.Add(lblOF7Corrente);
            gpbOF7.Controls.Add(lblMinuto01);
            gpbOF7.Controls.Add(nudOffsetLeituraSensor);
            gpbOF7.Controls.Add(lblOF7Leitura);
            resources.ApplyResources(gpbOF7, "gpbOF7");
            gpbOF7.ForeColor = System.Drawing.Color.DarkRed;
            gpbOF7.Name = "gpbOF7";
            gpbOF7.TabStop = false;
            gpbOF7.MouseHover += gpbOF7_MouseHover;
            // 
            // pbxOF7
            // 
            pbxOF7.BackColor = System.Drawing.Color.Transparent;
            pbxOF7.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxOF7, "pbxOF7");
            pbxOF7.Name = "pbxOF7";
            pbxOF7.TabStop = false;
            myToolTip.SetToolTip(pbxOF7, resources.GetString("pbxOF7.ToolTip"));
            // 
            // nudOffsetSaidaCorrente
            // 
            nudOffsetSaidaCorrente.BackColor = System.Drawing.Color.DarkRed;
            nudOffsetSaidaCorrente.DecimalPlaces = 1;
            resources.ApplyResources(nudOffsetSaidaCorrente, "nudOffsetSaidaCorrente");
            nudOffsetSaidaCorrente.ForeColor = System.Drawing.SystemColors.Window;
            nudOffsetSaidaCorrente.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudOffsetSaidaCorrente.Maximum = new decimal(new int[] { 1100, 0, 0, 0 });
            nudOffsetSaidaCorrente.Minimum = new decimal(new int[] { 900, 0, 0, 0 });
            nudOffsetSaidaCorrente.Name = "nudOffsetSaidaCorrente";
            nudOffsetSaidaCorrente.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            nudOffsetSaidaCorrente.MouseDown += nudOffsetSaidaCorrente_MouseDown;
            // 
            // lblOF7Corrente
            // 
            lblOF7Corrente.BackColor = System.Drawing.Color.White;
            lblOF7Corrente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblOF7Corrente, "lblOF7Corrente");
            lblOF7Corrente.ForeColor = System.Drawing.SystemColors.WindowText;
            lblOF7Corrente.Name = "lblOF7Corrente";
            lblOF7Corrente.MouseHover += label4_MouseHover;
            // 
            // lblMinuto01
            // 
            resources.ApplyResources(lblMinuto01, "lblMinuto01");
            lblMinuto01.ForeColor = System.Drawing.SystemColors.WindowText;
            lblMinuto01.Name = "lblMinuto01";
            lblMinuto01.MouseHover += lblMinuto01_MouseHover;
            // 
            // nudOffsetLeituraSensor
            // 
            nudOffsetLeituraSensor.BackColor = System.Drawing.Color.DarkRed;
            nudOffsetLeituraSensor.DecimalPlaces = 1;
            resources.ApplyResources(nudOffsetLeituraSensor, "nudOffsetLeituraSensor");
            nudOffsetLeituraSensor.ForeColor = System.Drawing.SystemColors.Window;
            nudOffsetLeituraSensor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudOffsetLeituraSensor.Minimum = new decimal(new int[] { 999, 0, 0, -2147418112 });
            nudOffsetLeituraSensor.Name = "nudOffsetLeituraSensor";
            nudOffsetLeituraSensor.Value = new decimal(new int[] { 100, 0, 0, 0 });
            nudOffsetLeituraSensor.MouseDown += nudOffsetLeituraSensor_MouseDown;
            // 
            // lblOF7Leitura
            // 
            lblOF7Leitura.BackColor = System.Drawing.Color.White;
            lblOF7Leitura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblOF7Leitura, "lblOF7Leitura");
            lblOF7Leitura.ForeColor = System.Drawing.SystemColors.WindowText;
            lblOF7Leitura.Name = "lblOF7Leitura";
            lblOF7Leitura.MouseHover += lblTRDContagem_MouseHover;
            // 
            // gpbRNG
            // 
            gpbRNG.Controls.Add(pbxRNG);
            gpbRNG.Controls.Add(lblTagRangeCurrent);
            gpbRNG.Controls.Add(lblRANGMinOut1);
            gpbRNG.Controls.Add(lblSaidas);
            gpbRNG.Controls.Add(nudRangeMinimo);
            gpbRNG.Controls.Add(lblRangeSaida1);
            gpbRNG.Controls.Add(lblRANGMaxOut1);
            gpbRNG.Controls.Add(lblRangeMinimo);
            gpbRNG.Controls.Add(nudRangeMaximo);
            gpbRNG.Controls.Add(lblRangeMaximo);
            resources.ApplyResources(gpbRNG, "gpbRNG");
            gpbRNG.ForeColor = System.Drawing.Color.DarkRed;
            gpbRNG.Name = "gpbRNG";
            gpbRNG.TabStop = false;
            gpbRNG.MouseHover += gpbRNG_MouseHover;
            // 
            // pbxRNG
            // 
            pbxRNG.BackColor = System.Drawing.Color.Transparent;
            pbxRNG.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxRNG, "pbxRNG");
            pbxRNG.Name = "pbxRNG";
            pbxRNG.TabStop = false;
            myToolTip.SetToolTip(pbxRNG, resources.GetString("pbxRNG.ToolTip"));
            // 
            // lblTagRangeCurrent
            // 
            resources.ApplyResources(lblTagRangeCurrent, "lblTagRangeCurrent");
            lblTagRangeCurrent.Name = "lblTagRangeCurrent";
            // 
            // lblRANGMinOut1
            // 
            resources.ApplyResources(lblRANGMinOut1, "lblRANGMinOut1");
            lblRANGMinOut1.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRANGMinOut1.Name = "lblRANGMinOut1";
            lblRANGMinOut1.MouseHover += lblRANGMinOut1_MouseHover;
            // 
            // lblSaidas
            // 
            lblSaidas.BackColor = System.Drawing.Color.Silver;
            lblSaidas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblSaidas, "lblSaidas");
            lblSaidas.ForeColor = System.Drawing.SystemColors.WindowText;
            lblSaidas.Name = "lblSaidas";
            lblSaidas.MouseHover += lblSaidas_MouseHover;
            // 
            // nudRangeMinimo
            // 
            nudRangeMinimo.BackColor = System.Drawing.Color.DarkRed;
            nudRangeMinimo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nudRangeMinimo.DecimalPlaces = 1;
            resources.ApplyResources(nudRangeMinimo, "nudRangeMinimo");
            nudRangeMinimo.ForeColor = System.Drawing.SystemColors.Window;
            nudRangeMinimo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });


            nudRangeMinimo.Maximum = new decimal(new int[] { 9499, 0, 0, 65536 });
            nudRangeMinimo.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
            nudRangeMinimo.Name = "nudRangeMinimo";
            nudRangeMinimo.Value = new decimal(new int[] { 200, 0, 0, 0 });






            nudRangeMinimo.ValueChanged += nudRangeMinimo_ValueChanged;
            nudRangeMinimo.MouseDown += nudRangeMinimo_MouseDown;





            // 
            // lblRangeSaida1
            // 
            lblRangeSaida1.BackColor = System.Drawing.Color.White;
            lblRangeSaida1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblRangeSaida1, "lblRangeSaida1");
            lblRangeSaida1.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRangeSaida1.Name = "lblRangeSaida1";
            lblRangeSaida1.MouseHover += lblRangeSaida1_MouseHover;
            // 
            // lblRANGMaxOut1
            // 
            resources.ApplyResources(lblRANGMaxOut1, "lblRANGMaxOut1");
            lblRANGMaxOut1.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRANGMaxOut1.Name = "lblRANGMaxOut1";
            lblRANGMaxOut1.MouseHover += lblRANGMaxOut1_MouseHover;
            // 
            // lblRangeMinimo
            // 
            lblRangeMinimo.BackColor = System.Drawing.Color.Silver;
            lblRangeMinimo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblRangeMinimo, "lblRangeMinimo");
            lblRangeMinimo.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRangeMinimo.Name = "lblRangeMinimo";
            lblRangeMinimo.MouseHover += lblRangeMinimo_MouseHover;
            // 
            // nudRangeMaximo
            // 
            nudRangeMaximo.BackColor = System.Drawing.Color.DarkRed;
            nudRangeMaximo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nudRangeMaximo.DecimalPlaces = 1;
            resources.ApplyResources(nudRangeMaximo, "nudRangeMaximo");
            nudRangeMaximo.ForeColor = System.Drawing.SystemColors.Window;
            nudRangeMaximo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });


            nudRangeMaximo.Maximum = new decimal(new int[] { 950, 0, 0, 0 });
            nudRangeMaximo.Minimum = new decimal(new int[] { 999, 0, 0, -2147418112 });
            nudRangeMaximo.Name = "nudRangeMaximo";
            nudRangeMaximo.Value = new decimal(new int[] { 400, 0, 0, 0 });






            nudRangeMaximo.ValueChanged += nudRangeMaximo_ValueChanged;
            nudRangeMaximo.MouseDown += nudRangeMaximo_MouseDown;





            // 
            // lblRangeMaximo
            // 
            lblRangeMaximo.BackColor = System.Drawing.Color.Silver;
            lblRangeMaximo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblRangeMaximo, "lblRangeMaximo");
            lblRangeMaximo.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRangeMaximo.Name = "lblRangeMaximo";
            lblRangeMaximo.MouseHover += lblRangeMaximo_MouseHover;
            // 
            // gpbTSA
            // 
            gpbTSA.Controls.Add(cmbSaidaCorrente);
            gpbTSA.Controls.Add(pbxTSA);
            resources.ApplyResources(gpbTSA, "gpbTSA");
            gpbTSA.ForeColor = System.Drawing.Color.DarkRed;
            gpbTSA.Name = "gpbTSA";
            gpbTSA.TabStop = false;
            gpbTSA.MouseHover += gpbTSA_MouseHover;
            // 
            // cmbSaidaCorrente
            // 
            cmbSaidaCorrente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSaidaCorrente.FormattingEnabled = true;
            cmbSaidaCorrente.Items.AddRange(new object[] { resources.GetString("cmbSaidaCorrente.Items"), resources.GetString("cmbSaidaCorrente.Items1"), resources.GetString("cmbSaidaCorrente.Items2"), resources.GetString("cmbSaidaCorrente.Items3"), resources.GetString("cmbSaidaCorrente.Items4") });
            resources.ApplyResources(cmbSaidaCorrente, "cmbSaidaCorrente");
            cmbSaidaCorrente.Name = "cmbSaidaCorrente";
            // 
            // pbxTSA
            // 
            pbxTSA.BackColor = System.Drawing.Color.Transparent;
            pbxTSA.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxTSA, "pbxTSA");
            pbxTSA.Name = "pbxTSA";
            pbxTSA.TabStop = false;
            myToolTip.SetToolTip(pbxTSA, resources.GetString("pbxTSA.ToolTip"));
            // 
            // lblSetupCurrent
            // 
            lblSetupCurrent.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblSetupCurrent, "lblSetupCurrent");
            lblSetupCurrent.ForeColor = System.Drawing.SystemColors.Window;
            lblSetupCurrent.Name = "lblSetupCurrent";




            // 
            // myMenuStripLite
            // 
            myMenuStripLite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { miMTArquivos, miIdiomas, miPRFechar });
            resources.ApplyResources(myMenuStripLite, "myMenuStripLite");
            myMenuStripLite.Name = "myMenuStripLite";
            // 
            // miMTArquivos
            // 
            miMTArquivos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { miFileOpen, miFileSave, toolStripMenuItem1, miFilePrint });
            miMTArquivos.Name = "miMTArquivos";
            resources.ApplyResources(miMTArquivos, "miMTArquivos");
            // 
            // miFileOpen
            // 
            miFileOpen.Name = "miFileOpen";
            resources.ApplyResources(miFileOpen, "miFileOpen");
            miFileOpen.Click += miFileOpen_Click;

            // 
            // miFileSave
            // 
            miFileSave.Name = "miFileSave";
            resources.ApplyResources(miFileSave, "miFileSave");
            miFileSave.Click += miFileSave_Click;

            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // miFilePrint
            // 
            miFilePrint.Name = "miFilePrint";
            resources.ApplyResources(miFilePrint, "miFilePrint");
            miFilePrint.Click += miFilePrint_Click;

            // 
            // miIdiomas
            // 
            miIdiomas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { miPortugues, miEspanhol, miIngles });
            miIdiomas.Name = "miIdiomas";
            resources.ApplyResources(miIdiomas, "miIdiomas");
            // 
            // miPortugues
            // 
            miPortugues.Name = "miPortugues";
            resources.ApplyResources(miPortugues, "miPortugues");
            miPortugues.Click += miPortugues_Click;
            // 
            // miEspanhol
            // 
            miEspanhol.Name = "miEspanhol";
            resources.ApplyResources(miEspanhol, "miEspanhol");
            miEspanhol.Click += miEspanhol_Click;
            // 
            // miIngles
            // 
            miIngles.Name = "miIngles";
            resources.ApplyResources(miIngles, "miIngles");
            miIngles.Click += miIngles_Click;

            // 
            // miPRFechar
            // 
            miPRFechar.Name = "miPRFechar";
            resources.ApplyResources(miPRFechar, "miPRFechar");
            miPRFechar.Click += miPRFechar_Click;

            // 
            // myToolStripLite
            // 
            resources.ApplyResources(myToolStripLite, "myToolStripLite");
            myToolStripLite.BackColor = System.Drawing.Color.White;
            myToolStripLite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnTX, toolStripSeparator1, btnRX, toolStripSeparator2, btnPassword, toolStripSeparator3 });
            myToolStripLite.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            myToolStripLite.Name = "myToolStripLite";
            // 
            // btnTX
            // 
            resources.ApplyResources(btnTX, "btnTX");
            btnTX.BackColor = System.Drawing.Color.White;
            btnTX.ForeColor = System.Drawing.Color.DarkRed;
            btnTX.Image = Properties.Resources.TIIE_TX;
            btnTX.Name = "btnTX";
            btnTX.Click += btnTX_Click;
            // 
            // toolStripSeparator1
            // 



            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnRX
            // 
            resources.ApplyResources(btnRX, "btnRX");
            btnRX.BackColor = System.Drawing.Color.White;
            btnRX.ForeColor = System.Drawing.Color.DarkRed;
            btnRX.Image = Properties.Resources.TIIE_RX;
            btnRX.Name = "btnRX";
            btnRX.Click += btnRX_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnPassword
            // 
            btnPassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnPassword.Image = Properties.Resources.icPassword2;
            resources.ApplyResources(btnPassword, "btnPassword");
            btnPassword.Name = "btnPassword";
            btnPassword.Click += btnPassword_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // pnlSetupRS485
            // 
            pnlSetupRS485.AllowDrop = true;
            resources.ApplyResources(pnlSetupRS485, "pnlSetupRS485");
            pnlSetupRS485.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlSetupRS485.Controls.Add(gpbPCP);
            pnlSetupRS485.Controls.Add(gpbPTC);
            pnlSetupRS485.Controls.Add(gpbVCS);
            pnlSetupRS485.Controls.Add(gpbPDD);
            pnlSetupRS485.Controls.Add(gpbERS);
            pnlSetupRS485.Controls.Add(gpbPSS);
            pnlSetupRS485.Controls.Add(lblSetupRS485);
            pnlSetupRS485.Name = "pnlSetupRS485";
            pnlSetupRS485.TabStop = true;
            pnlSetupRS485.MouseHover += pnlSetupRS485_MouseHover;
            // 
            // gpbPCP
            // 
            gpbPCP.Controls.Add(pbxPCP);
            gpbPCP.Controls.Add(lblPCP);
            gpbPCP.Controls.Add(panel1);
            resources.ApplyResources(gpbPCP, "gpbPCP");
            gpbPCP.ForeColor = System.Drawing.Color.DarkRed;
            gpbPCP.Name = "gpbPCP";
            gpbPCP.TabStop = false;
            gpbPCP.MouseHover += gpbPCP_MouseHover;
            // 
            // pbxPCP
            // 
            pbxPCP.BackColor = System.Drawing.Color.Transparent;
            pbxPCP.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxPCP, "pbxPCP");
            pbxPCP.Name = "pbxPCP";
            pbxPCP.TabStop = false;
            myToolTip.SetToolTip(pbxPCP, resources.GetString("pbxPCP.ToolTip"));
            // 
            // lblPCP
            // 
            lblPCP.BackColor = System.Drawing.Color.White;
            lblPCP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblPCP, "lblPCP");
            lblPCP.ForeColor = System.Drawing.SystemColors.WindowText;
            lblPCP.Name = "lblPCP";
            lblPCP.MouseHover += label286_MouseHover;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.DarkRed;
            panel1.Controls.Add(rdbPCAPOff);
            panel1.Controls.Add(rdbPCAPOn);
            resources.ApplyResources(panel1, "panel1");
            panel1.ForeColor = System.Drawing.SystemColors.Window;
            panel1.Name = "panel1";
            // 
            // rdbPCAPOff
            // 
            resources.ApplyResources(rdbPCAPOff, "rdbPCAPOff");
            rdbPCAPOff.Checked = true;
            rdbPCAPOff.Name = "rdbPCAPOff";
            rdbPCAPOff.TabStop = true;
            rdbPCAPOff.UseVisualStyleBackColor = true;
            // 
            // rdbPCAPOn
            // 
            resources.ApplyResources(rdbPCAPOn, "rdbPCAPOn");
            rdbPCAPOn.Name = "rdbPCAPOn";
            rdbPCAPOn.UseVisualStyleBackColor = true;
            // 
            // gpbPTC
            // 
            gpbPTC.Controls.Add(pbxPTC);
            gpbPTC.Controls.Add(rdbDNP);
            gpbPTC.Controls.Add(label8);
            gpbPTC.Controls.Add(rdbMDB);
            gpbPTC.Controls.Add(label9);
            resources.ApplyResources(gpbPTC, "gpbPTC");
            gpbPTC.ForeColor = System.Drawing.Color.DarkRed;
            gpbPTC.Name = "gpbPTC";
            gpbPTC.TabStop = false;
            gpbPTC.MouseHover += gpbPTC_MouseHover;
            // 
            // pbxPTC
            // 
            pbxPTC.BackColor = System.Drawing.Color.Transparent;
            pbxPTC.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxPTC, "pbxPTC");
            pbxPTC.Name = "pbxPTC";
            pbxPTC.TabStop = false;
            myToolTip.SetToolTip(pbxPTC, resources.GetString("pbxPTC.ToolTip"));
            // 
            // rdbDNP
            // 
            rdbDNP.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(rdbDNP, "rdbDNP");
            rdbDNP.ForeColor = System.Drawing.SystemColors.WindowText;
            rdbDNP.Name = "rdbDNP";
            rdbDNP.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.White;
            label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label8.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            label8.MouseHover += label8_MouseHover;
            // 
            // rdbMDB
            // 
            rdbMDB.BackColor = System.Drawing.Color.White;
            rdbMDB.Checked = true;
            resources.ApplyResources(rdbMDB, "rdbMDB");
            rdbMDB.ForeColor = System.Drawing.SystemColors.WindowText;
            rdbMDB.Name = "rdbMDB";
            rdbMDB.TabStop = true;
            rdbMDB.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.White;
            label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label9.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            label9.MouseHover += label9_MouseHover;
            // 
            // gpbVCS
            // 
            gpbVCS.Controls.Add(pbxVCS);
            gpbVCS.Controls.Add(label16);
            gpbVCS.Controls.Add(label18);
            gpbVCS.Controls.Add(cmbVCS);
            resources.ApplyResources(gpbVCS, "gpbVCS");
            gpbVCS.ForeColor = System.Drawing.Color.DarkRed;
            gpbVCS.Name = "gpbVCS";
            gpbVCS.TabStop = false;
            gpbVCS.MouseHover += gpbVCS_MouseHover;
            // 
            // pbxVCS
            // 
            pbxVCS.BackColor = System.Drawing.Color.Transparent;
            pbxVCS.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxVCS, "pbxVCS");
            pbxVCS.Name = "pbxVCS";
            pbxVCS.TabStop = false;
            myToolTip.SetToolTip(pbxVCS, resources.GetString("pbxVCS.ToolTip"));
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.ForeColor = System.Drawing.SystemColors.WindowText;
            label16.Name = "label16";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.ForeColor = System.Drawing.SystemColors.WindowText;
            label18.Name = "label18";
            // 
            // cmbVCS
            // 
            cmbVCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVCS.FormattingEnabled = true;
            cmbVCS.Items.AddRange(new object[] { resources.GetString("cmbVCS.Items"), resources.GetString("cmbVCS.Items1"), resources.GetString("cmbVCS.Items2"), resources.GetString("cmbVCS.Items3"), resources.GetString("cmbVCS.Items4"), resources.GetString("cmbVCS.Items5"), resources.GetString("cmbVCS.Items6") });
            resources.ApplyResources(cmbVCS, "cmbVCS");
            cmbVCS.Name = "cmbVCS";
            // 
            // gpbPDD
            // 
            gpbPDD.Controls.Add(pbxPDD);
            gpbPDD.Controls.Add(lblPDD);
            gpbPDD.Controls.Add(cmbParidade);
            resources.ApplyResources(gpbPDD, "gpbPDD");
            gpbPDD.ForeColor = System.Drawing.Color.DarkRed;
            gpbPDD.Name = "gpbPDD";
            gpbPDD.TabStop = false;
            gpbPDD.MouseHover += gpbPDD_MouseHover;
            // 
            // pbxPDD
            // 
            pbxPDD.BackColor = System.Drawing.Color.Transparent;
            pbxPDD.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxPDD, "pbxPDD");
            pbxPDD.Name = "pbxPDD";
            pbxPDD.TabStop = false;
            myToolTip.SetToolTip(pbxPDD, resources.GetString("pbxPDD.ToolTip"));
            // 
            // lblPDD
            // 
            lblPDD.BackColor = System.Drawing.Color.White;
            lblPDD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblPDD, "lblPDD");
            lblPDD.ForeColor = System.Drawing.SystemColors.WindowText;
            lblPDD.Name = "lblPDD";
            lblPDD.MouseHover += label31_MouseHover;
            // 
            // cmbParidade
            // 
            cmbParidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cmbParidade, "cmbParidade");
            cmbParidade.FormattingEnabled = true;
            cmbParidade.Items.AddRange(new object[] { resources.GetString("cmbParidade.Items"), resources.GetString("cmbParidade.Items1"), resources.GetString("cmbParidade.Items2") });
            cmbParidade.Name = "cmbParidade";
            // 
            // gpbERS
            // 
            gpbERS.Controls.Add(pbxERS);
            gpbERS.Controls.Add(lblERSOff);
            gpbERS.Controls.Add(nudERS);
            gpbERS.Controls.Add(lblERS);
            resources.ApplyResources(gpbERS, "gpbERS");
            gpbERS.ForeColor = System.Drawing.Color.DarkRed;
            gpbERS.Name = "gpbERS";
            gpbERS.TabStop = false;
            gpbERS.MouseHover += gpbERS_MouseHover;
            // 
            // pbxERS
            // 
            pbxERS.BackColor = System.Drawing.Color.Transparent;
            pbxERS.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxERS, "pbxERS");
            pbxERS.Name = "pbxERS";
            pbxERS.TabStop = false;
            myToolTip.SetToolTip(pbxERS, resources.GetString("pbxERS.ToolTip"));
            // 
            // lblERSOff
            // 
            lblERSOff.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblERSOff, "lblERSOff");
            lblERSOff.ForeColor = System.Drawing.Color.White;
            lblERSOff.Name = "lblERSOff";
            // 
            // nudERS
            // 
            nudERS.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(nudERS, "nudERS");
            nudERS.ForeColor = System.Drawing.SystemColors.Window;
            nudERS.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            nudERS.Name = "nudERS";
            nudERS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudERS.ValueChanged += nudERS_ValueChanged;
            // 
            // lblERS
            // 
            lblERS.BackColor = System.Drawing.Color.White;
            lblERS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblERS, "lblERS");
            lblERS.ForeColor = System.Drawing.SystemColors.WindowText;
            lblERS.Name = "lblERS";
            lblERS.Click += label19_Click;
            lblERS.MouseHover += label19_MouseHover;
            // 
            // gpbPSS
            // 
            gpbPSS.Controls.Add(pbxPSS);
            gpbPSS.Controls.Add(txtPassword);
            resources.ApplyResources(gpbPSS, "gpbPSS");
            gpbPSS.ForeColor = System.Drawing.Color.DarkRed;
            gpbPSS.Name = "gpbPSS";
            gpbPSS.TabStop = false;
            gpbPSS.MouseHover += gpbPSS_MouseHover;
            // 
            // pbxPSS
            // 
            pbxPSS.BackColor = System.Drawing.Color.Transparent;
            pbxPSS.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxPSS, "pbxPSS");
            pbxPSS.Name = "pbxPSS";
            pbxPSS.TabStop = false;
            myToolTip.SetToolTip(pbxPSS, resources.GetString("pbxPSS.ToolTip"));
            // 
            // txtPassword
            // 
            txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(txtPassword, "txtPassword");
            txtPassword.Name = "txtPassword";
            txtPassword.MouseHover += txtPassword_MouseHover;
            // 
            // lblSetupRS485
            // 
            lblSetupRS485.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblSetupRS485, "lblSetupRS485");
            lblSetupRS485.ForeColor = System.Drawing.SystemColors.Window;
            lblSetupRS485.Name = "lblSetupRS485";
            // 
            // pnlID
            // 
            pnlID.BackColor = System.Drawing.Color.Gold;
            pnlID.Controls.Add(lblCodigoProduto);
            pnlID.Controls.Add(lblProductCode);
            pnlID.Controls.Add(lblVersaoHardware);
            pnlID.Controls.Add(lblSerialNumber);
            pnlID.Controls.Add(lblNumeroSerie);
            pnlID.Controls.Add(lblHardwareVersion);
            pnlID.Controls.Add(lblVersaoFirmware);
            pnlID.Controls.Add(lblHardware);
            pnlID.Controls.Add(lblDataCalibragem);
            pnlID.Controls.Add(lblFirmwareVersion);
            pnlID.Controls.Add(lblCalibrationDate);
            pnlID.Controls.Add(lblHardwareName);
            pnlID.Controls.Add(lblID);
            resources.ApplyResources(pnlID, "pnlID");
            pnlID.Name = "pnlID";
            // 
            // lblCodigoProduto
            // 
            lblCodigoProduto.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblCodigoProduto, "lblCodigoProduto");
            lblCodigoProduto.ForeColor = System.Drawing.Color.DarkRed;
            lblCodigoProduto.Name = "lblCodigoProduto";
            // 
            // lblProductCode
            // 
            lblProductCode.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblProductCode, "lblProductCode");
            lblProductCode.Name = "lblProductCode";
            // 
            // lblVersaoHardware
            // 
            lblVersaoHardware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblVersaoHardware, "lblVersaoHardware");
            lblVersaoHardware.ForeColor = System.Drawing.Color.DarkRed;
            lblVersaoHardware.Name = "lblVersaoHardware";
            // 
            // lblSerialNumber
            // 
            lblSerialNumber.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblSerialNumber, "lblSerialNumber");
            lblSerialNumber.Name = "lblSerialNumber";
            // 
            // lblNumeroSerie
            // 
            lblNumeroSerie.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblNumeroSerie, "lblNumeroSerie");
            lblNumeroSerie.ForeColor = System.Drawing.Color.DarkRed;
            lblNumeroSerie.Name = "lblNumeroSerie";
            // 
            // lblHardwareVersion
            // 
            lblHardwareVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblHardwareVersion, "lblHardwareVersion");
            lblHardwareVersion.Name = "lblHardwareVersion";
            // 
            // lblVersaoFirmware
            // 
            lblVersaoFirmware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblVersaoFirmware, "lblVersaoFirmware");
            lblVersaoFirmware.ForeColor = System.Drawing.Color.DarkRed;
            lblVersaoFirmware.Name = "lblVersaoFirmware";
            // 
            // lblHardware
            // 
            lblHardware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblHardware, "lblHardware");
            lblHardware.ForeColor = System.Drawing.Color.DarkRed;
            lblHardware.Name = "lblHardware";
            // 
            // lblDataCalibragem
            // 
            lblDataCalibragem.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblDataCalibragem, "lblDataCalibragem");
            lblDataCalibragem.ForeColor = System.Drawing.Color.DarkRed;
            lblDataCalibragem.Name = "lblDataCalibragem";
            // 
            // lblFirmwareVersion
            // 
            lblFirmwareVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblFirmwareVersion, "lblFirmwareVersion");
            lblFirmwareVersion.Name = "lblFirmwareVersion";
            // 
            // lblCalibrationDate
            // 
            lblCalibrationDate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblCalibrationDate, "lblCalibrationDate");
            lblCalibrationDate.Name = "lblCalibrationDate";
            // 
            // lblHardwareName
            // 
            lblHardwareName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblHardwareName, "lblHardwareName");
            lblHardwareName.Name = "lblHardwareName";
            // 
            // lblID
            // 
            lblID.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblID, "lblID");
            lblID.Name = "lblID";
            // 
            // pnlStatus
            // 
            resources.ApplyResources(pnlStatus, "pnlStatus");
            pnlStatus.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlStatus.Controls.Add(gpbStatus);
            pnlStatus.Controls.Add(lblStatusAtual);
            pnlStatus.Name = "pnlStatus";
            // 
            // gpbStatus
            // 
            gpbStatus.Controls.Add(btnStatusTReset);
            gpbStatus.Controls.Add(btnStatusESend);
            gpbStatus.Controls.Add(btnStatusFPrint);
            gpbStatus.Controls.Add(btnStatusFSave);
            gpbStatus.Controls.Add(pbxSTT);
            gpbStatus.Controls.Add(txtResult);
            gpbStatus.Controls.Add(btnStatusRun);
            resources.ApplyResources(gpbStatus, "gpbStatus");
            gpbStatus.ForeColor = System.Drawing.Color.DarkRed;
            gpbStatus.Name = "gpbStatus";
            gpbStatus.TabStop = false;
            // 
            // btnStatusTReset
            // 
            resources.ApplyResources(btnStatusTReset, "btnStatusTReset");
            btnStatusTReset.ForeColor = System.Drawing.Color.Black;
            btnStatusTReset.Name = "btnStatusTReset";
            btnStatusTReset.UseVisualStyleBackColor = true;
            btnStatusTReset.Click += btnStatusTReset_Click;
            // 
            // btnStatusESend
            // 
            resources.ApplyResources(btnStatusESend, "btnStatusESend");
            btnStatusESend.ForeColor = System.Drawing.Color.Black;
            btnStatusESend.Name = "btnStatusESend";
            btnStatusESend.UseVisualStyleBackColor = true;
            // 
            // btnStatusFPrint
            // 
            resources.ApplyResources(btnStatusFPrint, "btnStatusFPrint");
            btnStatusFPrint.ForeColor = System.Drawing.Color.Black;
            btnStatusFPrint.Name = "btnStatusFPrint";
            btnStatusFPrint.UseVisualStyleBackColor = true;
            // 
            // btnStatusFSave
            // 
            resources.ApplyResources(btnStatusFSave, "btnStatusFSave");
            btnStatusFSave.ForeColor = System.Drawing.Color.Black;
            btnStatusFSave.Name = "btnStatusFSave";
            btnStatusFSave.UseVisualStyleBackColor = true;
            btnStatusFSave.Click += btnStatusFSave_Click;
            // 
            // pbxSTT
            // 
            pbxSTT.BackColor = System.Drawing.Color.Transparent;
            pbxSTT.Image = Properties.Resources.Help02Transparent;
            resources.ApplyResources(pbxSTT, "pbxSTT");
            pbxSTT.Name = "pbxSTT";
            pbxSTT.TabStop = false;
            myToolTip.SetToolTip(pbxSTT, resources.GetString("pbxSTT.ToolTip"));
            // 
            // txtResult
            // 
            txtResult.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(txtResult, "txtResult");
            txtResult.Name = "txtResult";
            txtResult.ReadOnly = true;
            // 
            // btnStatusRun
            // 
            resources.ApplyResources(btnStatusRun, "btnStatusRun");
            btnStatusRun.ForeColor = System.Drawing.Color.Black;
            btnStatusRun.Name = "btnStatusRun";
            btnStatusRun.UseVisualStyleBackColor = true;
            btnStatusRun.Click += btnStatusRun_Click;
            // 
            // lblStatusAtual
            // 
            lblStatusAtual.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblStatusAtual, "lblStatusAtual");
            lblStatusAtual.ForeColor = System.Drawing.SystemColors.Window;
            lblStatusAtual.Name = "lblStatusAtual";
            // 
            // myStatusStrip
            // 
            myStatusStrip.BackColor = System.Drawing.Color.Transparent;
            myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsslblVersion, toolStripStatusLabel2, tsslblClock });
            resources.ApplyResources(myStatusStrip, "myStatusStrip");
            myStatusStrip.Name = "myStatusStrip";
            myStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tsslblVersion
            // 
            tsslblVersion.Name = "tsslblVersion";
            resources.ApplyResources(tsslblVersion, "tsslblVersion");
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.Spring = true;
            // 
            // tsslblClock
            // 
            tsslblClock.Name = "tsslblClock";
            resources.ApplyResources(tsslblClock, "tsslblClock");
            // 
            // myTimer
            // 
            myTimer.Tick += myTimer_Tick;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // myToolTip
            // 
            myToolTip.AutoPopDelay = 5000;
            myToolTip.InitialDelay = 500;
            myToolTip.IsBalloon = true;
            myToolTip.ReshowDelay = 100;
            // 
            // pnlFlagUSA
            // 
            pnlFlagUSA.BackColor = System.Drawing.Color.White;
            pnlFlagUSA.BackgroundImage = Properties.Resources.Flag_USA_30x30px;
            resources.ApplyResources(pnlFlagUSA, "pnlFlagUSA");
            pnlFlagUSA.Name = "pnlFlagUSA";
            myToolTip.SetToolTip(pnlFlagUSA, resources.GetString("pnlFlagUSA.ToolTip"));
            pnlFlagUSA.Click += pnlFlagUSA_Click;
            // 
            // pnlFlagSpain
            // 
            pnlFlagSpain.BackColor = System.Drawing.Color.White;
            pnlFlagSpain.BackgroundImage = Properties.Resources.Flag_Spain_30x30px;
            resources.ApplyResources(pnlFlagSpain, "pnlFlagSpain");
            pnlFlagSpain.Name = "pnlFlagSpain";
            myToolTip.SetToolTip(pnlFlagSpain, resources.GetString("pnlFlagSpain.ToolTip"));
            pnlFlagSpain.Click += pnlFlagSpain_Click;
            // 
            // pnlFlagBrazil
            // 
            pnlFlagBrazil.BackColor = System.Drawing.Color.White;
            pnlFlagBrazil.BackgroundImage = Properties.Resources.Flag_Brazil_30x30px;
            resources.ApplyResources(pnlFlagBrazil, "pnlFlagBrazil");
            pnlFlagBrazil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlFlagBrazil.Name = "pnlFlagBrazil";
            myToolTip.SetToolTip(pnlFlagBrazil, resources.GetString("pnlFlagBrazil.ToolTip"));
            pnlFlagBrazil.Click += pnlFlagBrazil_Click;
            // 
            // btnPage10
            // 
            btnPage10.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage10.FlatAppearance.BorderSize = 0;
            btnPage10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage10, "btnPage10");
            btnPage10.Image = Properties.Resources.ButtonBackground;
            btnPage10.Name = "btnPage10";
            btnPage10.UseVisualStyleBackColor = false;
            // 
            // btnPage12
            // 
            btnPage12.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage12.FlatAppearance.BorderSize = 0;
            btnPage12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage12, "btnPage12");
            btnPage12.Name = "btnPage12";
            btnPage12.UseVisualStyleBackColor = false;
            // 
            // btnPage09
            // 
            btnPage09.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage09.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage09.FlatAppearance.BorderSize = 0;
            btnPage09.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage09.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage09, "btnPage09");
            btnPage09.Name = "btnPage09";
            btnPage09.UseVisualStyleBackColor = false;
            // 
            // btnPage08
            // 
            btnPage08.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage08.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage08.FlatAppearance.BorderSize = 0;
            btnPage08.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage08.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage08, "btnPage08");
            btnPage08.Name = "btnPage08";
            btnPage08.UseVisualStyleBackColor = false;
            // 
            // btnPage07
            // 
            btnPage07.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage07.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage07.FlatAppearance.BorderSize = 0;
            btnPage07.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage07.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage07, "btnPage07");
            btnPage07.Name = "btnPage07";
            btnPage07.UseVisualStyleBackColor = false;
            // 
            // btnPage06
            // 
            btnPage06.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage06.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage06.FlatAppearance.BorderSize = 0;
            btnPage06.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage06.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage06, "btnPage06");
            btnPage06.Name = "btnPage06";
            btnPage06.UseVisualStyleBackColor = false;
            // 
            // btnPage05
            // 
            btnPage05.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage05.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage05.FlatAppearance.BorderSize = 0;
            btnPage05.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage05.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage05, "btnPage05");
            btnPage05.Name = "btnPage05";
            btnPage05.UseVisualStyleBackColor = false;
            // 
            // btnPage03
            // 
            btnPage03.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage03.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage03.FlatAppearance.BorderSize = 0;
            btnPage03.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage03, "btnPage03");
            btnPage03.Name = "btnPage03";
            btnPage03.UseVisualStyleBackColor = false;
            btnPage03.MouseDown += btnPage03_MouseDown;
            btnPage03.MouseEnter += btnPage03_MouseEnter;
            btnPage03.MouseLeave += btnPage03_MouseLeave;
            // 
            // btnPage04
            // 
            btnPage04.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage04.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage04.FlatAppearance.BorderSize = 0;
            btnPage04.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage04, "btnPage04");
            btnPage04.Name = "btnPage04";
            btnPage04.UseVisualStyleBackColor = false;
            // 
            // btnPage02
            // 
            btnPage02.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage02.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage02.FlatAppearance.BorderSize = 0;
            btnPage02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage02, "btnPage02");
            btnPage02.Name = "btnPage02";
            btnPage02.UseVisualStyleBackColor = false;
            btnPage02.MouseDown += btnPage02_MouseDown;
            btnPage02.MouseEnter += btnPage02_MouseEnter;
            btnPage02.MouseLeave += btnPage02_MouseLeave;
            // 
            // btnPage01
            // 
            btnPage01.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage01.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage01.FlatAppearance.BorderSize = 0;
            btnPage01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage01, "btnPage01");
            btnPage01.Name = "btnPage01";
            btnPage01.UseVisualStyleBackColor = false;
            btnPage01.MouseDown += btnPage01_MouseDown;
            btnPage01.MouseEnter += btnPage01_MouseEnter;
            btnPage01.MouseLeave += btnPage01_MouseLeave;
            // 
            // pbxTotalScreenDVR
            // 
            pbxTotalScreenDVR.Image = Properties.Resources.TotalScreenDVR;
            resources.ApplyResources(pbxTotalScreenDVR, "pbxTotalScreenDVR");
            pbxTotalScreenDVR.Name = "pbxTotalScreenDVR";
            pbxTotalScreenDVR.TabStop = false;
            // 
            // pbxButtonSideLeftFix
            // 
            pbxButtonSideLeftFix.Image = Properties.Resources.BoxSideLeft_03x40;
            resources.ApplyResources(pbxButtonSideLeftFix, "pbxButtonSideLeftFix");
            pbxButtonSideLeftFix.Name = "pbxButtonSideLeftFix";
            pbxButtonSideLeftFix.TabStop = false;
            // 
            // pbxButtonSideBottomFix
            // 
            pbxButtonSideBottomFix.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideBottomFix, "pbxButtonSideBottomFix");
            pbxButtonSideBottomFix.Name = "pbxButtonSideBottomFix";
            pbxButtonSideBottomFix.TabStop = false;
            // 
            // pbxButtonSideTopFix
            // 
            pbxButtonSideTopFix.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideTopFix, "pbxButtonSideTopFix");
            pbxButtonSideTopFix.Name = "pbxButtonSideTopFix";
            pbxButtonSideTopFix.TabStop = false;
            // 
            // pbxButtonSideLeft
            // 
            pbxButtonSideLeft.Image = Properties.Resources.BoxSideLeft_03x40;
            resources.ApplyResources(pbxButtonSideLeft, "pbxButtonSideLeft");
            pbxButtonSideLeft.Name = "pbxButtonSideLeft";
            pbxButtonSideLeft.TabStop = false;
            // 
            // pbxButtonSideBottom
            // 
            pbxButtonSideBottom.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideBottom, "pbxButtonSideBottom");
            pbxButtonSideBottom.Name = "pbxButtonSideBottom";
            pbxButtonSideBottom.TabStop = false;
            // 
            // pbxButtonSideTop
            // 
            pbxButtonSideTop.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideTop, "pbxButtonSideTop");
            pbxButtonSideTop.Name = "pbxButtonSideTop";
            pbxButtonSideTop.TabStop = false;
            // 
            // lblResults
            // 
            lblResults.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblResults, "lblResults");
            lblResults.Name = "lblResults";
            // 
            // myListBox
            // 
            myListBox.FormattingEnabled = true;
            resources.ApplyResources(myListBox, "myListBox");
            myListBox.Name = "myListBox";
            // 
            // FormTIIEv02
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            Controls.Add(pnlSetupRS485);
            Controls.Add(pnlSetupCurrent);
            Controls.Add(myListBox);
            Controls.Add(lblResults);
            Controls.Add(pnlFlagUSA);
            Controls.Add(pnlFlagSpain);
            Controls.Add(pnlFlagBrazil);
            Controls.Add(pnlStatus);
            Controls.Add(myStatusStrip);
            Controls.Add(pbxButtonSideLeftFix);
            Controls.Add(pbxButtonSideBottomFix);
            Controls.Add(pbxButtonSideTopFix);
            Controls.Add(pbxButtonSideLeft);
            Controls.Add(pbxButtonSideBottom);
            Controls.Add(pbxButtonSideTop);
            Controls.Add(pnlID);
            Controls.Add(myToolStripLite); 
            Controls.Add(myMenuStripLite);
            Controls.Add(btnPage10);
            Controls.Add(btnPage12);
            Controls.Add(btnPage09);
            Controls.Add(btnPage08);
            Controls.Add(btnPage07);
            Controls.Add(btnPage06);
            Controls.Add(btnPage05);
            Controls.Add(btnPage03);
            Controls.Add(btnPage04);
            Controls.Add(btnPage02);
            Controls.Add(btnPage01);
            Controls.Add(pbxTotalScreenDVR);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            Name = "FormTIIEv02";
            Load += FormTIIEv02_Load;
            Shown += FormTIIEv02_Shown;

            pnlSetupCurrent.ResumeLayout(false);
            gpbOF7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxOF7).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudOffsetSaidaCorrente).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudOffsetLeituraSensor).EndInit();
            gpbRNG.ResumeLayout(false);
            gpbRNG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxRNG).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudRangeMinimo).EndInit();

            ((System.ComponentModel.ISupportInitialize)nudRangeMaximo).EndInit();
            gpbTSA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxTSA).EndInit();
            myMenuStripLite.ResumeLayout(false);
            myMenuStripLite.PerformLayout();
            myToolStripLite.ResumeLayout(false);
            myToolStripLite.PerformLayout();
            pnlSetupRS485.ResumeLayout(false);
            gpbPCP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxPCP).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            gpbPTC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxPTC).EndInit();
            gpbVCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxVCS).EndInit();
            gpbPDD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxPDD).EndInit();
            gpbERS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxERS).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudERS).EndInit();
            gpbPSS.ResumeLayout(false);
            gpbPSS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPSS).EndInit();

            pnlID.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            gpbStatus.ResumeLayout(false);
            gpbStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxSTT).EndInit();
            myStatusStrip.ResumeLayout(false);
            myStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxTotalScreenDVR).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeftFix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottomFix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTopFix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTop).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
