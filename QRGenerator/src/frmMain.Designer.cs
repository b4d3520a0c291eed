namespace QRGenerator
{
    partial class frmMain
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabQR = new System.Windows.Forms.TabPage();
            this.rGradientPanel1 = new CustomComponent.RGradientPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rdoQRFileTypeBmp = new System.Windows.Forms.RadioButton();
            this.rdoQRFileTypeJpeg = new System.Windows.Forms.RadioButton();
            this.rdoQRFileTypePng = new System.Windows.Forms.RadioButton();
            this.rdoQRFileTypeTiff = new System.Windows.Forms.RadioButton();
            this.rdoQRFileTypeGif = new System.Windows.Forms.RadioButton();
            this.rdoQRFileTypeEps = new System.Windows.Forms.RadioButton();
            this.lblQRColorBit = new System.Windows.Forms.Label();
            this.pnlQRColorBit = new System.Windows.Forms.Panel();
            this.rdoQRColorBit1 = new System.Windows.Forms.RadioButton();
            this.rdoQRColorBit4 = new System.Windows.Forms.RadioButton();
            this.rdoQRColorBit8 = new System.Windows.Forms.RadioButton();
            this.rdoQRColorBit24 = new System.Windows.Forms.RadioButton();
            this.rdoQRColorBit32 = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.picQRColorBG = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.picQRColorCell = new System.Windows.Forms.PictureBox();
            this.pnlQRDpi = new System.Windows.Forms.Panel();
            this.lblQRDpi = new System.Windows.Forms.Label();
            this.txtQRDpi = new CustomComponent.RNumTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoLVL = new System.Windows.Forms.RadioButton();
            this.rdoLVM = new System.Windows.Forms.RadioButton();
            this.rdoLVQ = new System.Windows.Forms.RadioButton();
            this.rdoLVH = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbVer = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoQZOn = new System.Windows.Forms.RadioButton();
            this.rdoQZOff = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCellSize = new CustomComponent.RNumTextBox();
            this.lblQRSizeUnit = new System.Windows.Forms.Label();
            this.pnlQRRead = new CustomComponent.RGradientPanel();
            this.picFile = new CustomComponent.RPictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQRReadFilePath = new CustomComponent.RTextBox();
            this.btnQRReadFilePath = new CustomComponent.RGradientButton();
            this.pnlQRSheet = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.txtQRSheet = new CustomComponent.RTextBox();
            this.btnQRSheet = new CustomComponent.RGradientButton();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQRStartRow = new CustomComponent.RNumTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnQRReload = new CustomComponent.RGradientButton();
            this.pnlQR = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.txtQRColumn = new CustomComponent.RNumTextBox();
            this.lbl1D = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkQRAutoFileName = new System.Windows.Forms.CheckBox();
            this.pnlQRFileName = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtQRColumnFileName = new CustomComponent.RNumTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.grdQRData = new CustomComponent.RDataGridView();
            this.pnlQROut = new CustomComponent.RGradientPanel();
            this.picFolder = new CustomComponent.RPictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtQROutFolderPath = new CustomComponent.RTextBox();
            this.btnQROutFolderPath = new CustomComponent.RGradientButton();
            this.tabGS1 = new System.Windows.Forms.TabPage();
            this.label47 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdoGS1FileTypeBmp = new System.Windows.Forms.RadioButton();
            this.rdoGS1FileTypeJpeg = new System.Windows.Forms.RadioButton();
            this.rdoGS1FileTypePng = new System.Windows.Forms.RadioButton();
            this.rdoGS1FileTypeTiff = new System.Windows.Forms.RadioButton();
            this.rdoGS1FileTypeGif = new System.Windows.Forms.RadioButton();
            this.rdoGS1FileTypeEps = new System.Windows.Forms.RadioButton();
            this.lblGS1ColorBit = new System.Windows.Forms.Label();
            this.pnlGS1ColorBit = new System.Windows.Forms.Panel();
            this.rdoGS1ColorBit1 = new System.Windows.Forms.RadioButton();
            this.rdoGS1ColorBit4 = new System.Windows.Forms.RadioButton();
            this.rdoGS1ColorBit8 = new System.Windows.Forms.RadioButton();
            this.rdoGS1ColorBit24 = new System.Windows.Forms.RadioButton();
            this.rdoGS1ColorBit32 = new System.Windows.Forms.RadioButton();
            this.label48 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.picGS1ColorBG = new System.Windows.Forms.PictureBox();
            this.label41 = new System.Windows.Forms.Label();
            this.picGS1ColorBar = new System.Windows.Forms.PictureBox();
            this.pnlGS1Dpi = new System.Windows.Forms.Panel();
            this.lblGS1Dpi = new System.Windows.Forms.Label();
            this.txtGS1Dpi = new CustomComponent.RNumTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbGS1DataBar = new System.Windows.Forms.ComboBox();
            this.pnlSegument = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbSegument = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtGS1QuietZone = new CustomComponent.RNumTextBox();
            this.lblGS1Unit1 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtGS1Module = new CustomComponent.RNumTextBox();
            this.lblGS1Unit3 = new System.Windows.Forms.Label();
            this.lblMinModule = new System.Windows.Forms.Label();
            this.lblGS1Unit7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtGS1Height = new CustomComponent.RNumTextBox();
            this.lblGS1Unit4 = new System.Windows.Forms.Label();
            this.lblMinHeight = new System.Windows.Forms.Label();
            this.lblGS1Unit8 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSepHeight = new CustomComponent.RNumTextBox();
            this.lblGS1Unit5 = new System.Windows.Forms.Label();
            this.lblMinSepHeight = new System.Windows.Forms.Label();
            this.lblGS1Unit9 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.txt2DHeight = new CustomComponent.RNumTextBox();
            this.lblGS1Unit6 = new System.Windows.Forms.Label();
            this.lblMin2DHeight = new System.Windows.Forms.Label();
            this.lblGS1Unit10 = new System.Windows.Forms.Label();
            this.btnMinHeight = new CustomComponent.RGradientButton();
            this.grpStacked = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtStackSepHeight = new CustomComponent.RNumTextBox();
            this.lblGS1Unit13 = new System.Windows.Forms.Label();
            this.lblMinStackSepHeight = new System.Windows.Forms.Label();
            this.lblGS1Unit11 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.pnlStackedHeight = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.txtStackUnderHeight = new CustomComponent.RNumTextBox();
            this.lblGS1Unit14 = new System.Windows.Forms.Label();
            this.lblMinStackUnderHeight = new System.Windows.Forms.Label();
            this.lblGS1Unit12 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pnlGS1Read = new CustomComponent.RGradientPanel();
            this.rPictureBox2 = new CustomComponent.RPictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtGS1ReadFilePath = new CustomComponent.RTextBox();
            this.btnGS1ReadFilePath = new CustomComponent.RGradientButton();
            this.pnlGS1Sheet = new System.Windows.Forms.Panel();
            this.label52 = new System.Windows.Forms.Label();
            this.txtGS1Sheet = new CustomComponent.RTextBox();
            this.btnGS1Sheet = new CustomComponent.RGradientButton();
            this.label40 = new System.Windows.Forms.Label();
            this.txtGS1StartRow = new CustomComponent.RNumTextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.btnGS1Reload = new CustomComponent.RGradientButton();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pnl1D = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.txtGS1Column = new CustomComponent.RNumTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.pnl2D = new System.Windows.Forms.Panel();
            this.chk2D = new System.Windows.Forms.CheckBox();
            this.txtGS1Column2D = new CustomComponent.RNumTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkGS1AutoFileName = new System.Windows.Forms.CheckBox();
            this.pnlGS1FileName = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.txtGS1ColumnFileName = new CustomComponent.RNumTextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdGS1Data = new CustomComponent.RDataGridView();
            this.pnlGS1Out = new CustomComponent.RGradientPanel();
            this.rPictureBox1 = new CustomComponent.RPictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGS1OutFolderPath = new CustomComponent.RTextBox();
            this.btnGS1OutFolderPath = new CustomComponent.RGradientButton();
            this.tabJan = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label72 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.rdoJanFileTypeBmp = new System.Windows.Forms.RadioButton();
            this.rdoJanFileTypeJpeg = new System.Windows.Forms.RadioButton();
            this.rdoJanFileTypePng = new System.Windows.Forms.RadioButton();
            this.rdoJanFileTypeTiff = new System.Windows.Forms.RadioButton();
            this.rdoJanFileTypeGif = new System.Windows.Forms.RadioButton();
            this.rdoJanFileTypeEps = new System.Windows.Forms.RadioButton();
            this.lblJanColorBit = new System.Windows.Forms.Label();
            this.pnlJanColorBit = new System.Windows.Forms.Panel();
            this.rdoJanColorBit1 = new System.Windows.Forms.RadioButton();
            this.rdoJanColorBit4 = new System.Windows.Forms.RadioButton();
            this.rdoJanColorBit8 = new System.Windows.Forms.RadioButton();
            this.rdoJanColorBit24 = new System.Windows.Forms.RadioButton();
            this.rdoJanColorBit32 = new System.Windows.Forms.RadioButton();
            this.label66 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label64 = new System.Windows.Forms.Label();
            this.picJanColorBG = new System.Windows.Forms.PictureBox();
            this.label65 = new System.Windows.Forms.Label();
            this.picJanColorBar = new System.Windows.Forms.PictureBox();
            this.pnlJanDpi = new System.Windows.Forms.Panel();
            this.label61 = new System.Windows.Forms.Label();
            this.txtJanDpi = new CustomComponent.RNumTextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.cmbCheckDigit = new System.Windows.Forms.ComboBox();
            this.chkFlat = new System.Windows.Forms.CheckBox();
            this.chkUnderString = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtJanQuietZone = new CustomComponent.RNumTextBox();
            this.lblJanUnit1 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.pnlSize = new System.Windows.Forms.Panel();
            this.label95 = new System.Windows.Forms.Label();
            this.txtJanModule = new CustomComponent.RNumTextBox();
            this.lblJanUnit2 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.txtJanHeight = new CustomComponent.RNumTextBox();
            this.lblJanUnit3 = new System.Windows.Forms.Label();
            this.lblSizeTitle = new System.Windows.Forms.Label();
            this.pnlJanSSize = new System.Windows.Forms.Panel();
            this.label76 = new System.Windows.Forms.Label();
            this.txtJanHeightS = new CustomComponent.RNumTextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.pnlJanRead = new CustomComponent.RGradientPanel();
            this.rPictureBox3 = new CustomComponent.RPictureBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtJanReadFilePath = new CustomComponent.RTextBox();
            this.btnJanReadFilePath = new CustomComponent.RGradientButton();
            this.pnlJanSheet = new System.Windows.Forms.Panel();
            this.label73 = new System.Windows.Forms.Label();
            this.txtJanSheet = new CustomComponent.RTextBox();
            this.btnJanSheet = new CustomComponent.RGradientButton();
            this.label81 = new System.Windows.Forms.Label();
            this.txtJanStartRow = new CustomComponent.RNumTextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.btnJanReload = new CustomComponent.RGradientButton();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label78 = new System.Windows.Forms.Label();
            this.txtJanColumn = new CustomComponent.RNumTextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.chkJanAutoFileName = new System.Windows.Forms.CheckBox();
            this.pnlJanFileName = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.txtJanColumnFileName = new CustomComponent.RNumTextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.grdJanData = new CustomComponent.RDataGridView();
            this.rGradientPanel2 = new CustomComponent.RGradientPanel();
            this.rPictureBox4 = new CustomComponent.RPictureBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.txtJanOutFolderPath = new CustomComponent.RTextBox();
            this.btnJanOutFolderPath = new CustomComponent.RGradientButton();
            this.btnOk = new CustomComponent.RGradientButton();
            this.btnEnd = new CustomComponent.RGradientButton();
            this.status = new System.Windows.Forms.ToolStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripLabel();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.progress = new System.Windows.Forms.ToolStripProgressBar();
            this.pnlMain.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabQR.SuspendLayout();
            this.rGradientPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlQRColorBit.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRColorBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRColorCell)).BeginInit();
            this.pnlQRDpi.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlQRRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            this.pnlQRSheet.SuspendLayout();
            this.pnlQR.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnlQRFileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQRData)).BeginInit();
            this.pnlQROut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolder)).BeginInit();
            this.tabGS1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlGS1ColorBit.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGS1ColorBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGS1ColorBar)).BeginInit();
            this.pnlGS1Dpi.SuspendLayout();
            this.pnlSegument.SuspendLayout();
            this.grpStacked.SuspendLayout();
            this.pnlStackedHeight.SuspendLayout();
            this.pnlGS1Read.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox2)).BeginInit();
            this.pnlGS1Sheet.SuspendLayout();
            this.panel16.SuspendLayout();
            this.pnl1D.SuspendLayout();
            this.pnl2D.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlGS1FileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGS1Data)).BeginInit();
            this.pnlGS1Out.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox1)).BeginInit();
            this.tabJan.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel18.SuspendLayout();
            this.pnlJanColorBit.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picJanColorBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJanColorBar)).BeginInit();
            this.pnlJanDpi.SuspendLayout();
            this.pnlSize.SuspendLayout();
            this.pnlJanSSize.SuspendLayout();
            this.pnlJanRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox3)).BeginInit();
            this.pnlJanSheet.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel21.SuspendLayout();
            this.pnlJanFileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJanData)).BeginInit();
            this.rGradientPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox4)).BeginInit();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tab);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.btnEnd);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabQR);
            this.tab.Controls.Add(this.tabGS1);
            this.tab.Controls.Add(this.tabJan);
            this.tab.Location = new System.Drawing.Point(4, 4);
            this.tab.Name = "tab";
            this.tab.Size = new System.Drawing.Size(872, 548);
            this.tab.TabIndex = 0;
            // 
            // tabQR
            // 
            this.tabQR.Controls.Add(this.rGradientPanel1);
            this.tabQR.Controls.Add(this.pnlQRRead);
            this.tabQR.Controls.Add(this.pnlQROut);
            this.tabQR.Name = "tabQR";
            this.tabQR.TabIndex = 0;
            this.tabQR.Text = "QRコード";
            // 
            // rGradientPanel1
            // 
            this.rGradientPanel1.Controls.Add(this.label16);
            this.rGradientPanel1.Controls.Add(this.label13);
            this.rGradientPanel1.Controls.Add(this.panel5);
            this.rGradientPanel1.Controls.Add(this.lblQRColorBit);
            this.rGradientPanel1.Controls.Add(this.pnlQRColorBit);
            this.rGradientPanel1.Controls.Add(this.label28);
            this.rGradientPanel1.Controls.Add(this.panel13);
            this.rGradientPanel1.Controls.Add(this.pnlQRDpi);
            this.rGradientPanel1.Controls.Add(this.label35);
            this.rGradientPanel1.Controls.Add(this.label7);
            this.rGradientPanel1.Controls.Add(this.panel1);
            this.rGradientPanel1.Controls.Add(this.label8);
            this.rGradientPanel1.Controls.Add(this.cmbVer);
            this.rGradientPanel1.Controls.Add(this.label17);
            this.rGradientPanel1.Controls.Add(this.cmbMode);
            this.rGradientPanel1.Controls.Add(this.label15);
            this.rGradientPanel1.Controls.Add(this.panel2);
            this.rGradientPanel1.Controls.Add(this.label11);
            this.rGradientPanel1.Controls.Add(this.txtCellSize);
            this.rGradientPanel1.Controls.Add(this.lblQRSizeUnit);
            this.rGradientPanel1.GradientOn = false;
            this.rGradientPanel1.Location = new System.Drawing.Point(4, 4);
            this.rGradientPanel1.Name = "rGradientPanel1";
            this.rGradientPanel1.Size = new System.Drawing.Size(420, 512);
            this.rGradientPanel1.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 8);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "画像設定";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 33);
            this.label13.Name = "label13";
            this.label13.TabIndex = 1;
            this.label13.Text = "ファイル形式";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rdoQRFileTypeBmp);
            this.panel5.Controls.Add(this.rdoQRFileTypeJpeg);
            this.panel5.Controls.Add(this.rdoQRFileTypePng);
            this.panel5.Controls.Add(this.rdoQRFileTypeTiff);
            this.panel5.Controls.Add(this.rdoQRFileTypeGif);
            this.panel5.Controls.Add(this.rdoQRFileTypeEps);
            this.panel5.Location = new System.Drawing.Point(112, 28);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(300, 24);
            this.panel5.TabIndex = 2;
            // 
            // rdoQRFileTypeBmp
            // 
            this.rdoQRFileTypeBmp.Location = new System.Drawing.Point(0, 2);
            this.rdoQRFileTypeBmp.Name = "rdoQRFileTypeBmp";
            this.rdoQRFileTypeBmp.Size = new System.Drawing.Size(50, 20);
            this.rdoQRFileTypeBmp.TabIndex = 0;
            this.rdoQRFileTypeBmp.Text = "BMP";
            this.rdoQRFileTypeBmp.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoQRFileTypeJpeg
            // 
            this.rdoQRFileTypeJpeg.Location = new System.Drawing.Point(50, 2);
            this.rdoQRFileTypeJpeg.Name = "rdoQRFileTypeJpeg";
            this.rdoQRFileTypeJpeg.Size = new System.Drawing.Size(50, 20);
            this.rdoQRFileTypeJpeg.TabIndex = 1;
            this.rdoQRFileTypeJpeg.Text = "JPEG";
            this.rdoQRFileTypeJpeg.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoQRFileTypePng
            // 
            this.rdoQRFileTypePng.Location = new System.Drawing.Point(100, 2);
            this.rdoQRFileTypePng.Name = "rdoQRFileTypePng";
            this.rdoQRFileTypePng.Size = new System.Drawing.Size(50, 20);
            this.rdoQRFileTypePng.TabIndex = 2;
            this.rdoQRFileTypePng.Text = "PNG";
            this.rdoQRFileTypePng.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoQRFileTypeTiff
            // 
            this.rdoQRFileTypeTiff.Location = new System.Drawing.Point(150, 2);
            this.rdoQRFileTypeTiff.Name = "rdoQRFileTypeTiff";
            this.rdoQRFileTypeTiff.Size = new System.Drawing.Size(50, 20);
            this.rdoQRFileTypeTiff.TabIndex = 3;
            this.rdoQRFileTypeTiff.Text = "TIFF";
            this.rdoQRFileTypeTiff.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoQRFileTypeGif
            // 
            this.rdoQRFileTypeGif.Location = new System.Drawing.Point(200, 2);
            this.rdoQRFileTypeGif.Name = "rdoQRFileTypeGif";
            this.rdoQRFileTypeGif.Size = new System.Drawing.Size(50, 20);
            this.rdoQRFileTypeGif.TabIndex = 4;
            this.rdoQRFileTypeGif.Text = "GIF";
            this.rdoQRFileTypeGif.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoQRFileTypeEps
            // 
            this.rdoQRFileTypeEps.Location = new System.Drawing.Point(250, 2);
            this.rdoQRFileTypeEps.Name = "rdoQRFileTypeEps";
            this.rdoQRFileTypeEps.Size = new System.Drawing.Size(50, 20);
            this.rdoQRFileTypeEps.TabIndex = 5;
            this.rdoQRFileTypeEps.Text = "EPS";
            this.rdoQRFileTypeEps.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // lblQRColorBit
            // 
            this.lblQRColorBit.AutoSize = true;
            this.lblQRColorBit.Location = new System.Drawing.Point(8, 61);
            this.lblQRColorBit.Name = "lblQRColorBit";
            this.lblQRColorBit.TabIndex = 3;
            this.lblQRColorBit.Text = "色深度";
            // 
            // pnlQRColorBit
            // 
            this.pnlQRColorBit.Controls.Add(this.rdoQRColorBit1);
            this.pnlQRColorBit.Controls.Add(this.rdoQRColorBit4);
            this.pnlQRColorBit.Controls.Add(this.rdoQRColorBit8);
            this.pnlQRColorBit.Controls.Add(this.rdoQRColorBit24);
            this.pnlQRColorBit.Controls.Add(this.rdoQRColorBit32);
            this.pnlQRColorBit.Location = new System.Drawing.Point(112, 56);
            this.pnlQRColorBit.Name = "pnlQRColorBit";
            this.pnlQRColorBit.Size = new System.Drawing.Size(300, 24);
            this.pnlQRColorBit.TabIndex = 4;
            // 
            // rdoQRColorBit1
            // 
            this.rdoQRColorBit1.Location = new System.Drawing.Point(0, 2);
            this.rdoQRColorBit1.Name = "rdoQRColorBit1";
            this.rdoQRColorBit1.Size = new System.Drawing.Size(56, 20);
            this.rdoQRColorBit1.TabIndex = 0;
            this.rdoQRColorBit1.Text = "1bit";
            // 
            // rdoQRColorBit4
            // 
            this.rdoQRColorBit4.Location = new System.Drawing.Point(56, 2);
            this.rdoQRColorBit4.Name = "rdoQRColorBit4";
            this.rdoQRColorBit4.Size = new System.Drawing.Size(56, 20);
            this.rdoQRColorBit4.TabIndex = 1;
            this.rdoQRColorBit4.Text = "4bit";
            // 
            // rdoQRColorBit8
            // 
            this.rdoQRColorBit8.Location = new System.Drawing.Point(112, 2);
            this.rdoQRColorBit8.Name = "rdoQRColorBit8";
            this.rdoQRColorBit8.Size = new System.Drawing.Size(56, 20);
            this.rdoQRColorBit8.TabIndex = 2;
            this.rdoQRColorBit8.Text = "8bit";
            // 
            // rdoQRColorBit24
            // 
            this.rdoQRColorBit24.Location = new System.Drawing.Point(168, 2);
            this.rdoQRColorBit24.Name = "rdoQRColorBit24";
            this.rdoQRColorBit24.Size = new System.Drawing.Size(56, 20);
            this.rdoQRColorBit24.TabIndex = 3;
            this.rdoQRColorBit24.Text = "24bit";
            // 
            // rdoQRColorBit32
            // 
            this.rdoQRColorBit32.Location = new System.Drawing.Point(224, 2);
            this.rdoQRColorBit32.Name = "rdoQRColorBit32";
            this.rdoQRColorBit32.Size = new System.Drawing.Size(56, 20);
            this.rdoQRColorBit32.TabIndex = 4;
            this.rdoQRColorBit32.Text = "32bit";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 89);
            this.label28.Name = "label28";
            this.label28.TabIndex = 5;
            this.label28.Text = "色";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label14);
            this.panel13.Controls.Add(this.picQRColorBG);
            this.panel13.Controls.Add(this.label19);
            this.panel13.Controls.Add(this.picQRColorCell);
            this.panel13.Location = new System.Drawing.Point(112, 84);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(300, 24);
            this.panel13.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(0, 5);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "背景色";
            // 
            // picQRColorBG
            // 
            this.picQRColorBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picQRColorBG.Location = new System.Drawing.Point(48, 2);
            this.picQRColorBG.Name = "picQRColorBG";
            this.picQRColorBG.Size = new System.Drawing.Size(40, 20);
            this.picQRColorBG.TabIndex = 1;
            this.picQRColorBG.Click += new System.EventHandler(this.picColor_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(104, 5);
            this.label19.Name = "label19";
            this.label19.TabIndex = 2;
            this.label19.Text = "セル色";
            // 
            // picQRColorCell
            // 
            this.picQRColorCell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picQRColorCell.Location = new System.Drawing.Point(152, 2);
            this.picQRColorCell.Name = "picQRColorCell";
            this.picQRColorCell.Size = new System.Drawing.Size(40, 20);
            this.picQRColorCell.TabIndex = 3;
            this.picQRColorCell.Click += new System.EventHandler(this.picColor_Click);
            // 
            // pnlQRDpi
            // 
            this.pnlQRDpi.Controls.Add(this.lblQRDpi);
            this.pnlQRDpi.Controls.Add(this.txtQRDpi);
            this.pnlQRDpi.Controls.Add(this.label34);
            this.pnlQRDpi.Location = new System.Drawing.Point(4, 112);
            this.pnlQRDpi.Name = "pnlQRDpi";
            this.pnlQRDpi.Size = new System.Drawing.Size(408, 24);
            this.pnlQRDpi.TabIndex = 7;
            // 
            // lblQRDpi
            // 
            this.lblQRDpi.AutoSize = true;
            this.lblQRDpi.Location = new System.Drawing.Point(4, 5);
            this.lblQRDpi.Name = "lblQRDpi";
            this.lblQRDpi.TabIndex = 0;
            this.lblQRDpi.Text = "解像度";
            // 
            // txtQRDpi
            // 
            this.txtQRDpi.DefaultValue = 96D;
            this.txtQRDpi.Location = new System.Drawing.Point(108, 2);
            this.txtQRDpi.MaxValue = 9999D;
            this.txtQRDpi.MinValue = 1D;
            this.txtQRDpi.Name = "txtQRDpi";
            this.txtQRDpi.NumberFormat = "###0";
            this.txtQRDpi.Size = new System.Drawing.Size(60, 19);
            this.txtQRDpi.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(172, 5);
            this.label34.Name = "label34";
            this.label34.TabIndex = 2;
            this.label34.Text = "dpi";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 146);
            this.label35.Name = "label35";
            this.label35.TabIndex = 8;
            this.label35.Text = "QRコード設定";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 171);
            this.label7.Name = "label7";
            this.label7.TabIndex = 9;
            this.label7.Text = "誤り訂正レベル";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoLVL);
            this.panel1.Controls.Add(this.rdoLVM);
            this.panel1.Controls.Add(this.rdoLVQ);
            this.panel1.Controls.Add(this.rdoLVH);
            this.panel1.Location = new System.Drawing.Point(112, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 24);
            this.panel1.TabIndex = 10;
            // 
            // rdoLVL
            // 
            this.rdoLVL.Location = new System.Drawing.Point(0, 2);
            this.rdoLVL.Name = "rdoLVL";
            this.rdoLVL.Size = new System.Drawing.Size(70, 20);
            this.rdoLVL.TabIndex = 0;
            this.rdoLVL.Text = "L (7%)";
            // 
            // rdoLVM
            // 
            this.rdoLVM.Location = new System.Drawing.Point(70, 2);
            this.rdoLVM.Name = "rdoLVM";
            this.rdoLVM.Size = new System.Drawing.Size(70, 20);
            this.rdoLVM.TabIndex = 1;
            this.rdoLVM.Text = "M (15%)";
            // 
            // rdoLVQ
            // 
            this.rdoLVQ.Location = new System.Drawing.Point(140, 2);
            this.rdoLVQ.Name = "rdoLVQ";
            this.rdoLVQ.Size = new System.Drawing.Size(70, 20);
            this.rdoLVQ.TabIndex = 2;
            this.rdoLVQ.Text = "Q (25%)";
            // 
            // rdoLVH
            // 
            this.rdoLVH.Location = new System.Drawing.Point(210, 2);
            this.rdoLVH.Name = "rdoLVH";
            this.rdoLVH.Size = new System.Drawing.Size(70, 20);
            this.rdoLVH.TabIndex = 3;
            this.rdoLVH.Text = "H (30%)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 199);
            this.label8.Name = "label8";
            this.label8.TabIndex = 11;
            this.label8.Text = "バージョン";
            // 
            // cmbVer
            // 
            // Index i other than 0 is sent as version i + 1 (frmMain.ExportQRAndGS1.cs), so the list starts at 2.
            this.cmbVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVer.Items.AddRange(new object[] {
            "自動",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40"});
            this.cmbVer.Location = new System.Drawing.Point(112, 196);
            this.cmbVer.Name = "cmbVer";
            this.cmbVer.Size = new System.Drawing.Size(80, 20);
            this.cmbVer.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 227);
            this.label17.Name = "label17";
            this.label17.TabIndex = 13;
            this.label17.Text = "モード";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] {
            "自動",
            "数字",
            "英数字",
            "8ビットバイト",
            "漢字"});
            this.cmbMode.Location = new System.Drawing.Point(112, 224);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(120, 20);
            this.cmbMode.TabIndex = 14;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 255);
            this.label15.Name = "label15";
            this.label15.TabIndex = 15;
            this.label15.Text = "クワイエットゾーン";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoQZOn);
            this.panel2.Controls.Add(this.rdoQZOff);
            this.panel2.Location = new System.Drawing.Point(112, 250);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 24);
            this.panel2.TabIndex = 16;
            // 
            // rdoQZOn
            // 
            this.rdoQZOn.Location = new System.Drawing.Point(0, 2);
            this.rdoQZOn.Name = "rdoQZOn";
            this.rdoQZOn.Size = new System.Drawing.Size(70, 20);
            this.rdoQZOn.TabIndex = 0;
            this.rdoQZOn.Text = "あり";
            // 
            // rdoQZOff
            // 
            this.rdoQZOff.Location = new System.Drawing.Point(70, 2);
            this.rdoQZOff.Name = "rdoQZOff";
            this.rdoQZOff.Size = new System.Drawing.Size(70, 20);
            this.rdoQZOff.TabIndex = 1;
            this.rdoQZOff.Text = "なし";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 283);
            this.label11.Name = "label11";
            this.label11.TabIndex = 17;
            this.label11.Text = "セルサイズ";
            // 
            // txtCellSize
            // 
            this.txtCellSize.Location = new System.Drawing.Point(112, 280);
            this.txtCellSize.Name = "txtCellSize";
            this.txtCellSize.Size = new System.Drawing.Size(60, 19);
            this.txtCellSize.TabIndex = 18;
            // 
            // lblQRSizeUnit
            // 
            this.lblQRSizeUnit.AutoSize = true;
            this.lblQRSizeUnit.Location = new System.Drawing.Point(176, 283);
            this.lblQRSizeUnit.Name = "lblQRSizeUnit";
            this.lblQRSizeUnit.TabIndex = 19;
            // 
            // pnlQRRead
            // 
            this.pnlQRRead.BorderStyleEx = CustomComponent.RGradientPanel.EnumBorderStyles.FixedSingle;
            this.pnlQRRead.Controls.Add(this.picFile);
            this.pnlQRRead.Controls.Add(this.label3);
            this.pnlQRRead.Controls.Add(this.txtQRReadFilePath);
            this.pnlQRRead.Controls.Add(this.btnQRReadFilePath);
            this.pnlQRRead.Controls.Add(this.pnlQRSheet);
            this.pnlQRRead.Controls.Add(this.label4);
            this.pnlQRRead.Controls.Add(this.txtQRStartRow);
            this.pnlQRRead.Controls.Add(this.label6);
            this.pnlQRRead.Controls.Add(this.btnQRReload);
            this.pnlQRRead.Controls.Add(this.pnlQR);
            this.pnlQRRead.Controls.Add(this.panel8);
            this.pnlQRRead.Controls.Add(this.panel3);
            this.pnlQRRead.Controls.Add(this.label2);
            this.pnlQRRead.Controls.Add(this.grdQRData);
            this.pnlQRRead.GradientOn = false;
            this.pnlQRRead.Location = new System.Drawing.Point(432, 4);
            this.pnlQRRead.Name = "pnlQRRead";
            this.pnlQRRead.Size = new System.Drawing.Size(428, 440);
            this.pnlQRRead.TabIndex = 1;
            // 
            // picFile
            // 
            this.picFile.Location = new System.Drawing.Point(8, 8);
            this.picFile.Name = "picFile";
            this.picFile.Size = new System.Drawing.Size(16, 16);
            this.picFile.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 10);
            this.label3.Name = "label3";
            this.label3.TabIndex = 1;
            this.label3.Text = "読込ファイル";
            // 
            // txtQRReadFilePath
            // 
            this.txtQRReadFilePath.Location = new System.Drawing.Point(8, 30);
            this.txtQRReadFilePath.Name = "txtQRReadFilePath";
            this.txtQRReadFilePath.Size = new System.Drawing.Size(330, 19);
            this.txtQRReadFilePath.TabIndex = 2;
            // 
            // btnQRReadFilePath
            // 
            this.btnQRReadFilePath.Location = new System.Drawing.Point(342, 28);
            this.btnQRReadFilePath.Name = "btnQRReadFilePath";
            this.btnQRReadFilePath.Size = new System.Drawing.Size(78, 23);
            this.btnQRReadFilePath.TabIndex = 3;
            this.btnQRReadFilePath.Text = "参照...";
            this.btnQRReadFilePath.Click += new System.EventHandler(this.btnReadFilePath_Click);
            // 
            // pnlQRSheet
            // 
            this.pnlQRSheet.Controls.Add(this.label57);
            this.pnlQRSheet.Controls.Add(this.txtQRSheet);
            this.pnlQRSheet.Controls.Add(this.btnQRSheet);
            this.pnlQRSheet.Location = new System.Drawing.Point(4, 56);
            this.pnlQRSheet.Name = "pnlQRSheet";
            this.pnlQRSheet.Size = new System.Drawing.Size(420, 26);
            this.pnlQRSheet.TabIndex = 4;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(4, 6);
            this.label57.Name = "label57";
            this.label57.TabIndex = 0;
            this.label57.Text = "シート";
            // 
            // txtQRSheet
            // 
            this.txtQRSheet.Location = new System.Drawing.Point(88, 3);
            this.txtQRSheet.Name = "txtQRSheet";
            this.txtQRSheet.Size = new System.Drawing.Size(246, 19);
            this.txtQRSheet.TabIndex = 1;
            // 
            // btnQRSheet
            // 
            this.btnQRSheet.Location = new System.Drawing.Point(338, 1);
            this.btnQRSheet.Name = "btnQRSheet";
            this.btnQRSheet.Size = new System.Drawing.Size(78, 23);
            this.btnQRSheet.TabIndex = 2;
            this.btnQRSheet.Text = "選択...";
            this.btnQRSheet.Click += new System.EventHandler(this.btnSheet_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 90);
            this.label4.Name = "label4";
            this.label4.TabIndex = 5;
            this.label4.Text = "開始行";
            // 
            // txtQRStartRow
            // 
            this.txtQRStartRow.DefaultValue = 1D;
            this.txtQRStartRow.Location = new System.Drawing.Point(92, 87);
            this.txtQRStartRow.MaxValue = 99999D;
            this.txtQRStartRow.MinValue = 1D;
            this.txtQRStartRow.Name = "txtQRStartRow";
            this.txtQRStartRow.NumberFormat = "####0";
            this.txtQRStartRow.Size = new System.Drawing.Size(60, 19);
            this.txtQRStartRow.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(156, 90);
            this.label6.Name = "label6";
            this.label6.TabIndex = 7;
            this.label6.Text = "行目";
            // 
            // btnQRReload
            // 
            this.btnQRReload.Location = new System.Drawing.Point(342, 84);
            this.btnQRReload.Name = "btnQRReload";
            this.btnQRReload.Size = new System.Drawing.Size(78, 23);
            this.btnQRReload.TabIndex = 8;
            this.btnQRReload.Text = "再読込";
            this.btnQRReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // pnlQR
            // 
            this.pnlQR.Controls.Add(this.label18);
            this.pnlQR.Controls.Add(this.txtQRColumn);
            this.pnlQR.Controls.Add(this.lbl1D);
            this.pnlQR.Location = new System.Drawing.Point(4, 112);
            this.pnlQR.Name = "pnlQR";
            this.pnlQR.Size = new System.Drawing.Size(420, 26);
            this.pnlQR.TabIndex = 9;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 6);
            this.label18.Name = "label18";
            this.label18.TabIndex = 0;
            this.label18.Text = "データ列";
            // 
            // txtQRColumn
            // 
            this.txtQRColumn.DefaultValue = 1D;
            this.txtQRColumn.Location = new System.Drawing.Point(88, 3);
            this.txtQRColumn.MaxValue = 999D;
            this.txtQRColumn.MinValue = 1D;
            this.txtQRColumn.Name = "txtQRColumn";
            this.txtQRColumn.NumberFormat = "##0";
            this.txtQRColumn.Size = new System.Drawing.Size(50, 19);
            this.txtQRColumn.TabIndex = 1;
            this.txtQRColumn.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtQRColumn.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // lbl1D
            // 
            this.lbl1D.AutoSize = true;
            this.lbl1D.Location = new System.Drawing.Point(142, 6);
            this.lbl1D.Name = "lbl1D";
            this.lbl1D.TabIndex = 2;
            this.lbl1D.Text = "列目";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chkQRAutoFileName);
            this.panel8.Controls.Add(this.pnlQRFileName);
            this.panel8.Location = new System.Drawing.Point(4, 140);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(420, 26);
            this.panel8.TabIndex = 10;
            // 
            // chkQRAutoFileName
            // 
            this.chkQRAutoFileName.AutoSize = true;
            this.chkQRAutoFileName.Location = new System.Drawing.Point(4, 4);
            this.chkQRAutoFileName.Name = "chkQRAutoFileName";
            this.chkQRAutoFileName.TabIndex = 0;
            this.chkQRAutoFileName.Text = "ファイル名を連番にする";
            this.chkQRAutoFileName.CheckedChanged += new System.EventHandler(this.chkAutoFileName_CheckedChanged);
            // 
            // pnlQRFileName
            // 
            this.pnlQRFileName.Controls.Add(this.label9);
            this.pnlQRFileName.Controls.Add(this.txtQRColumnFileName);
            this.pnlQRFileName.Controls.Add(this.label5);
            this.pnlQRFileName.Location = new System.Drawing.Point(200, 0);
            this.pnlQRFileName.Name = "pnlQRFileName";
            this.pnlQRFileName.Size = new System.Drawing.Size(220, 26);
            this.pnlQRFileName.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0, 6);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "ファイル名列";
            // 
            // txtQRColumnFileName
            // 
            this.txtQRColumnFileName.DefaultValue = 1D;
            this.txtQRColumnFileName.Location = new System.Drawing.Point(84, 3);
            this.txtQRColumnFileName.MaxValue = 999D;
            this.txtQRColumnFileName.MinValue = 1D;
            this.txtQRColumnFileName.Name = "txtQRColumnFileName";
            this.txtQRColumnFileName.NumberFormat = "##0";
            this.txtQRColumnFileName.Size = new System.Drawing.Size(50, 19);
            this.txtQRColumnFileName.TabIndex = 1;
            this.txtQRColumnFileName.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtQRColumnFileName.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 6);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "列目";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(8, 172);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(412, 2);
            this.panel3.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 178);
            this.label2.Name = "label2";
            this.label2.TabIndex = 12;
            this.label2.Text = "プレビュー　※セルをダブルクリックで列を指定";
            // 
            // grdQRData
            // 
            this.grdQRData.AllowUserToAddRows = false;
            this.grdQRData.Location = new System.Drawing.Point(8, 196);
            this.grdQRData.Name = "grdQRData";
            this.grdQRData.ReadOnly = true;
            this.grdQRData.Size = new System.Drawing.Size(412, 236);
            this.grdQRData.TabIndex = 13;
            this.grdQRData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdData_CellDoubleClick);
            // 
            // pnlQROut
            // 
            this.pnlQROut.BorderStyleEx = CustomComponent.RGradientPanel.EnumBorderStyles.FixedSingle;
            this.pnlQROut.Controls.Add(this.picFolder);
            this.pnlQROut.Controls.Add(this.label23);
            this.pnlQROut.Controls.Add(this.txtQROutFolderPath);
            this.pnlQROut.Controls.Add(this.btnQROutFolderPath);
            this.pnlQROut.GradientOn = false;
            this.pnlQROut.Location = new System.Drawing.Point(432, 450);
            this.pnlQROut.Name = "pnlQROut";
            this.pnlQROut.Size = new System.Drawing.Size(428, 66);
            this.pnlQROut.TabIndex = 2;
            // 
            // picFolder
            // 
            this.picFolder.Location = new System.Drawing.Point(8, 8);
            this.picFolder.Name = "picFolder";
            this.picFolder.Size = new System.Drawing.Size(16, 16);
            this.picFolder.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(28, 10);
            this.label23.Name = "label23";
            this.label23.TabIndex = 1;
            this.label23.Text = "出力先フォルダ";
            // 
            // txtQROutFolderPath
            // 
            this.txtQROutFolderPath.Location = new System.Drawing.Point(8, 33);
            this.txtQROutFolderPath.Name = "txtQROutFolderPath";
            this.txtQROutFolderPath.Size = new System.Drawing.Size(330, 19);
            this.txtQROutFolderPath.TabIndex = 2;
            // 
            // btnQROutFolderPath
            // 
            this.btnQROutFolderPath.Location = new System.Drawing.Point(342, 31);
            this.btnQROutFolderPath.Name = "btnQROutFolderPath";
            this.btnQROutFolderPath.Size = new System.Drawing.Size(78, 23);
            this.btnQROutFolderPath.TabIndex = 3;
            this.btnQROutFolderPath.Text = "参照...";
            this.btnQROutFolderPath.Click += new System.EventHandler(this.btnOutFolderPath_Click);
            // 
            // tabGS1
            // 
            this.tabGS1.Controls.Add(this.label47);
            this.tabGS1.Controls.Add(this.label10);
            this.tabGS1.Controls.Add(this.panel4);
            this.tabGS1.Controls.Add(this.lblGS1ColorBit);
            this.tabGS1.Controls.Add(this.pnlGS1ColorBit);
            this.tabGS1.Controls.Add(this.label48);
            this.tabGS1.Controls.Add(this.panel14);
            this.tabGS1.Controls.Add(this.pnlGS1Dpi);
            this.tabGS1.Controls.Add(this.label33);
            this.tabGS1.Controls.Add(this.label30);
            this.tabGS1.Controls.Add(this.cmbGS1DataBar);
            this.tabGS1.Controls.Add(this.pnlSegument);
            this.tabGS1.Controls.Add(this.label44);
            this.tabGS1.Controls.Add(this.txtGS1QuietZone);
            this.tabGS1.Controls.Add(this.lblGS1Unit1);
            this.tabGS1.Controls.Add(this.label25);
            this.tabGS1.Controls.Add(this.label24);
            this.tabGS1.Controls.Add(this.label22);
            this.tabGS1.Controls.Add(this.txtGS1Module);
            this.tabGS1.Controls.Add(this.lblGS1Unit3);
            this.tabGS1.Controls.Add(this.lblMinModule);
            this.tabGS1.Controls.Add(this.lblGS1Unit7);
            this.tabGS1.Controls.Add(this.label21);
            this.tabGS1.Controls.Add(this.txtGS1Height);
            this.tabGS1.Controls.Add(this.lblGS1Unit4);
            this.tabGS1.Controls.Add(this.lblMinHeight);
            this.tabGS1.Controls.Add(this.lblGS1Unit8);
            this.tabGS1.Controls.Add(this.label20);
            this.tabGS1.Controls.Add(this.txtSepHeight);
            this.tabGS1.Controls.Add(this.lblGS1Unit5);
            this.tabGS1.Controls.Add(this.lblMinSepHeight);
            this.tabGS1.Controls.Add(this.lblGS1Unit9);
            this.tabGS1.Controls.Add(this.label42);
            this.tabGS1.Controls.Add(this.txt2DHeight);
            this.tabGS1.Controls.Add(this.lblGS1Unit6);
            this.tabGS1.Controls.Add(this.lblMin2DHeight);
            this.tabGS1.Controls.Add(this.lblGS1Unit10);
            this.tabGS1.Controls.Add(this.btnMinHeight);
            this.tabGS1.Controls.Add(this.grpStacked);
            this.tabGS1.Controls.Add(this.label27);
            this.tabGS1.Controls.Add(this.label45);
            this.tabGS1.Controls.Add(this.label26);
            this.tabGS1.Controls.Add(this.pnlGS1Read);
            this.tabGS1.Controls.Add(this.pnlGS1Out);
            this.tabGS1.Name = "tabGS1";
            this.tabGS1.TabIndex = 1;
            this.tabGS1.Text = "GS1 DataBar";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 8);
            this.label47.Name = "label47";
            this.label47.TabIndex = 0;
            this.label47.Text = "画像設定";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 33);
            this.label10.Name = "label10";
            this.label10.TabIndex = 1;
            this.label10.Text = "ファイル形式";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdoGS1FileTypeBmp);
            this.panel4.Controls.Add(this.rdoGS1FileTypeJpeg);
            this.panel4.Controls.Add(this.rdoGS1FileTypePng);
            this.panel4.Controls.Add(this.rdoGS1FileTypeTiff);
            this.panel4.Controls.Add(this.rdoGS1FileTypeGif);
            this.panel4.Controls.Add(this.rdoGS1FileTypeEps);
            this.panel4.Location = new System.Drawing.Point(112, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 24);
            this.panel4.TabIndex = 2;
            // 
            // rdoGS1FileTypeBmp
            // 
            this.rdoGS1FileTypeBmp.Location = new System.Drawing.Point(0, 2);
            this.rdoGS1FileTypeBmp.Name = "rdoGS1FileTypeBmp";
            this.rdoGS1FileTypeBmp.Size = new System.Drawing.Size(50, 20);
            this.rdoGS1FileTypeBmp.TabIndex = 0;
            this.rdoGS1FileTypeBmp.Text = "BMP";
            this.rdoGS1FileTypeBmp.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoGS1FileTypeJpeg
            // 
            this.rdoGS1FileTypeJpeg.Location = new System.Drawing.Point(50, 2);
            this.rdoGS1FileTypeJpeg.Name = "rdoGS1FileTypeJpeg";
            this.rdoGS1FileTypeJpeg.Size = new System.Drawing.Size(50, 20);
            this.rdoGS1FileTypeJpeg.TabIndex = 1;
            this.rdoGS1FileTypeJpeg.Text = "JPEG";
            this.rdoGS1FileTypeJpeg.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoGS1FileTypePng
            // 
            this.rdoGS1FileTypePng.Location = new System.Drawing.Point(100, 2);
            this.rdoGS1FileTypePng.Name = "rdoGS1FileTypePng";
            this.rdoGS1FileTypePng.Size = new System.Drawing.Size(50, 20);
            this.rdoGS1FileTypePng.TabIndex = 2;
            this.rdoGS1FileTypePng.Text = "PNG";
            this.rdoGS1FileTypePng.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoGS1FileTypeTiff
            // 
            this.rdoGS1FileTypeTiff.Location = new System.Drawing.Point(150, 2);
            this.rdoGS1FileTypeTiff.Name = "rdoGS1FileTypeTiff";
            this.rdoGS1FileTypeTiff.Size = new System.Drawing.Size(50, 20);
            this.rdoGS1FileTypeTiff.TabIndex = 3;
            this.rdoGS1FileTypeTiff.Text = "TIFF";
            this.rdoGS1FileTypeTiff.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoGS1FileTypeGif
            // 
            this.rdoGS1FileTypeGif.Location = new System.Drawing.Point(200, 2);
            this.rdoGS1FileTypeGif.Name = "rdoGS1FileTypeGif";
            this.rdoGS1FileTypeGif.Size = new System.Drawing.Size(50, 20);
            this.rdoGS1FileTypeGif.TabIndex = 4;
            this.rdoGS1FileTypeGif.Text = "GIF";
            this.rdoGS1FileTypeGif.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoGS1FileTypeEps
            // 
            this.rdoGS1FileTypeEps.Location = new System.Drawing.Point(250, 2);
            this.rdoGS1FileTypeEps.Name = "rdoGS1FileTypeEps";
            this.rdoGS1FileTypeEps.Size = new System.Drawing.Size(50, 20);
            this.rdoGS1FileTypeEps.TabIndex = 5;
            this.rdoGS1FileTypeEps.Text = "EPS";
            this.rdoGS1FileTypeEps.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // lblGS1ColorBit
            // 
            this.lblGS1ColorBit.AutoSize = true;
            this.lblGS1ColorBit.Location = new System.Drawing.Point(8, 61);
            this.lblGS1ColorBit.Name = "lblGS1ColorBit";
            this.lblGS1ColorBit.TabIndex = 3;
            this.lblGS1ColorBit.Text = "色深度";
            // 
            // pnlGS1ColorBit
            // 
            this.pnlGS1ColorBit.Controls.Add(this.rdoGS1ColorBit1);
            this.pnlGS1ColorBit.Controls.Add(this.rdoGS1ColorBit4);
            this.pnlGS1ColorBit.Controls.Add(this.rdoGS1ColorBit8);
            this.pnlGS1ColorBit.Controls.Add(this.rdoGS1ColorBit24);
            this.pnlGS1ColorBit.Controls.Add(this.rdoGS1ColorBit32);
            this.pnlGS1ColorBit.Location = new System.Drawing.Point(112, 56);
            this.pnlGS1ColorBit.Name = "pnlGS1ColorBit";
            this.pnlGS1ColorBit.Size = new System.Drawing.Size(300, 24);
            this.pnlGS1ColorBit.TabIndex = 4;
            // 
            // rdoGS1ColorBit1
            // 
            this.rdoGS1ColorBit1.Location = new System.Drawing.Point(0, 2);
            this.rdoGS1ColorBit1.Name = "rdoGS1ColorBit1";
            this.rdoGS1ColorBit1.Size = new System.Drawing.Size(56, 20);
            this.rdoGS1ColorBit1.TabIndex = 0;
            this.rdoGS1ColorBit1.Text = "1bit";
            // 
            // rdoGS1ColorBit4
            // 
            this.rdoGS1ColorBit4.Location = new System.Drawing.Point(56, 2);
            this.rdoGS1ColorBit4.Name = "rdoGS1ColorBit4";
            this.rdoGS1ColorBit4.Size = new System.Drawing.Size(56, 20);
            this.rdoGS1ColorBit4.TabIndex = 1;
            this.rdoGS1ColorBit4.Text = "4bit";
            // 
            // rdoGS1ColorBit8
            // 
            this.rdoGS1ColorBit8.Location = new System.Drawing.Point(112, 2);
            this.rdoGS1ColorBit8.Name = "rdoGS1ColorBit8";
            this.rdoGS1ColorBit8.Size = new System.Drawing.Size(56, 20);
            this.rdoGS1ColorBit8.TabIndex = 2;
            this.rdoGS1ColorBit8.Text = "8bit";
            // 
            // rdoGS1ColorBit24
            // 
            this.rdoGS1ColorBit24.Location = new System.Drawing.Point(168, 2);
            this.rdoGS1ColorBit24.Name = "rdoGS1ColorBit24";
            this.rdoGS1ColorBit24.Size = new System.Drawing.Size(56, 20);
            this.rdoGS1ColorBit24.TabIndex = 3;
            this.rdoGS1ColorBit24.Text = "24bit";
            // 
            // rdoGS1ColorBit32
            // 
            this.rdoGS1ColorBit32.Location = new System.Drawing.Point(224, 2);
            this.rdoGS1ColorBit32.Name = "rdoGS1ColorBit32";
            this.rdoGS1ColorBit32.Size = new System.Drawing.Size(56, 20);
            this.rdoGS1ColorBit32.TabIndex = 4;
            this.rdoGS1ColorBit32.Text = "32bit";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 89);
            this.label48.Name = "label48";
            this.label48.TabIndex = 5;
            this.label48.Text = "色";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label36);
            this.panel14.Controls.Add(this.picGS1ColorBG);
            this.panel14.Controls.Add(this.label41);
            this.panel14.Controls.Add(this.picGS1ColorBar);
            this.panel14.Location = new System.Drawing.Point(112, 84);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(300, 24);
            this.panel14.TabIndex = 6;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(0, 5);
            this.label36.Name = "label36";
            this.label36.TabIndex = 0;
            this.label36.Text = "背景色";
            // 
            // picGS1ColorBG
            // 
            this.picGS1ColorBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picGS1ColorBG.Location = new System.Drawing.Point(48, 2);
            this.picGS1ColorBG.Name = "picGS1ColorBG";
            this.picGS1ColorBG.Size = new System.Drawing.Size(40, 20);
            this.picGS1ColorBG.TabIndex = 1;
            this.picGS1ColorBG.Click += new System.EventHandler(this.picColor_Click);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(104, 5);
            this.label41.Name = "label41";
            this.label41.TabIndex = 2;
            this.label41.Text = "バー色";
            // 
            // picGS1ColorBar
            // 
            this.picGS1ColorBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picGS1ColorBar.Location = new System.Drawing.Point(152, 2);
            this.picGS1ColorBar.Name = "picGS1ColorBar";
            this.picGS1ColorBar.Size = new System.Drawing.Size(40, 20);
            this.picGS1ColorBar.TabIndex = 3;
            this.picGS1ColorBar.Click += new System.EventHandler(this.picColor_Click);
            // 
            // pnlGS1Dpi
            // 
            this.pnlGS1Dpi.Controls.Add(this.lblGS1Dpi);
            this.pnlGS1Dpi.Controls.Add(this.txtGS1Dpi);
            this.pnlGS1Dpi.Controls.Add(this.label51);
            this.pnlGS1Dpi.Location = new System.Drawing.Point(4, 112);
            this.pnlGS1Dpi.Name = "pnlGS1Dpi";
            this.pnlGS1Dpi.Size = new System.Drawing.Size(408, 24);
            this.pnlGS1Dpi.TabIndex = 7;
            // 
            // lblGS1Dpi
            // 
            this.lblGS1Dpi.AutoSize = true;
            this.lblGS1Dpi.Location = new System.Drawing.Point(4, 5);
            this.lblGS1Dpi.Name = "lblGS1Dpi";
            this.lblGS1Dpi.TabIndex = 0;
            this.lblGS1Dpi.Text = "解像度";
            // 
            // txtGS1Dpi
            // 
            this.txtGS1Dpi.DefaultValue = 96D;
            this.txtGS1Dpi.Location = new System.Drawing.Point(108, 2);
            this.txtGS1Dpi.MaxValue = 9999D;
            this.txtGS1Dpi.MinValue = 1D;
            this.txtGS1Dpi.Name = "txtGS1Dpi";
            this.txtGS1Dpi.NumberFormat = "###0";
            this.txtGS1Dpi.Size = new System.Drawing.Size(60, 19);
            this.txtGS1Dpi.TabIndex = 1;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(172, 5);
            this.label51.Name = "label51";
            this.label51.TabIndex = 2;
            this.label51.Text = "dpi";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 146);
            this.label33.Name = "label33";
            this.label33.TabIndex = 8;
            this.label33.Text = "GS1 DataBar設定";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 171);
            this.label30.Name = "label30";
            this.label30.TabIndex = 9;
            this.label30.Text = "種類";
            // 
            // cmbGS1DataBar
            // 
            // Order of EnumGS1DataBar (frmMain.Enums.cs); the index is sent as /G.
            this.cmbGS1DataBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGS1DataBar.Items.AddRange(new object[] {
            "標準型",
            "切り詰め型",
            "二層型",
            "標準二層型",
            "限定型",
            "拡張型",
            "拡張多層型"});
            this.cmbGS1DataBar.Location = new System.Drawing.Point(112, 168);
            this.cmbGS1DataBar.Name = "cmbGS1DataBar";
            this.cmbGS1DataBar.Size = new System.Drawing.Size(180, 20);
            this.cmbGS1DataBar.TabIndex = 10;
            this.cmbGS1DataBar.SelectedIndexChanged += new System.EventHandler(this.cmbGS1DataBar_SelectedIndexChanged);
            // 
            // pnlSegument
            // 
            this.pnlSegument.Controls.Add(this.label37);
            this.pnlSegument.Controls.Add(this.cmbSegument);
            this.pnlSegument.Controls.Add(this.label53);
            this.pnlSegument.Location = new System.Drawing.Point(4, 192);
            this.pnlSegument.Name = "pnlSegument";
            this.pnlSegument.Size = new System.Drawing.Size(408, 24);
            this.pnlSegument.TabIndex = 11;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(4, 5);
            this.label37.Name = "label37";
            this.label37.TabIndex = 0;
            this.label37.Text = "セグメント数";
            // 
            // cmbSegument
            // 
            this.cmbSegument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegument.Items.AddRange(new object[] {
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22"});
            this.cmbSegument.Location = new System.Drawing.Point(108, 2);
            this.cmbSegument.Name = "cmbSegument";
            this.cmbSegument.Size = new System.Drawing.Size(60, 20);
            this.cmbSegument.TabIndex = 1;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(172, 5);
            this.label53.Name = "label53";
            this.label53.TabIndex = 2;
            this.label53.Text = "(1段あたり)";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 225);
            this.label44.Name = "label44";
            this.label44.TabIndex = 12;
            this.label44.Text = "クワイエットゾーン";
            // 
            // txtGS1QuietZone
            // 
            this.txtGS1QuietZone.Location = new System.Drawing.Point(112, 222);
            this.txtGS1QuietZone.Name = "txtGS1QuietZone";
            this.txtGS1QuietZone.Size = new System.Drawing.Size(60, 19);
            this.txtGS1QuietZone.TabIndex = 13;
            // 
            // lblGS1Unit1
            // 
            this.lblGS1Unit1.AutoSize = true;
            this.lblGS1Unit1.Location = new System.Drawing.Point(176, 225);
            this.lblGS1Unit1.Name = "lblGS1Unit1";
            this.lblGS1Unit1.TabIndex = 14;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(112, 248);
            this.label25.Name = "label25";
            this.label25.TabIndex = 15;
            this.label25.Text = "設定値";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(224, 248);
            this.label24.Name = "label24";
            this.label24.TabIndex = 16;
            this.label24.Text = "推奨最小値";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 269);
            this.label22.Name = "label22";
            this.label22.TabIndex = 17;
            this.label22.Text = "モジュール幅";
            // 
            // txtGS1Module
            // 
            this.txtGS1Module.Location = new System.Drawing.Point(112, 266);
            this.txtGS1Module.Name = "txtGS1Module";
            this.txtGS1Module.Size = new System.Drawing.Size(60, 19);
            this.txtGS1Module.TabIndex = 18;
            this.txtGS1Module.TextChanged += new System.EventHandler(this.txtGS1Module_TextChanged);
            // 
            // lblGS1Unit3
            // 
            this.lblGS1Unit3.AutoSize = true;
            this.lblGS1Unit3.Location = new System.Drawing.Point(176, 269);
            this.lblGS1Unit3.Name = "lblGS1Unit3";
            this.lblGS1Unit3.TabIndex = 19;
            // 
            // lblMinModule
            // 
            this.lblMinModule.AutoSize = true;
            this.lblMinModule.Location = new System.Drawing.Point(224, 269);
            this.lblMinModule.Name = "lblMinModule";
            this.lblMinModule.TabIndex = 20;
            // 
            // lblGS1Unit7
            // 
            this.lblGS1Unit7.AutoSize = true;
            this.lblGS1Unit7.Location = new System.Drawing.Point(274, 269);
            this.lblGS1Unit7.Name = "lblGS1Unit7";
            this.lblGS1Unit7.TabIndex = 21;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 293);
            this.label21.Name = "label21";
            this.label21.TabIndex = 22;
            this.label21.Text = "高さ";
            // 
            // txtGS1Height
            // 
            this.txtGS1Height.Location = new System.Drawing.Point(112, 290);
            this.txtGS1Height.Name = "txtGS1Height";
            this.txtGS1Height.Size = new System.Drawing.Size(60, 19);
            this.txtGS1Height.TabIndex = 23;
            // 
            // lblGS1Unit4
            // 
            this.lblGS1Unit4.AutoSize = true;
            this.lblGS1Unit4.Location = new System.Drawing.Point(176, 293);
            this.lblGS1Unit4.Name = "lblGS1Unit4";
            this.lblGS1Unit4.TabIndex = 24;
            // 
            // lblMinHeight
            // 
            this.lblMinHeight.AutoSize = true;
            this.lblMinHeight.Location = new System.Drawing.Point(224, 293);
            this.lblMinHeight.Name = "lblMinHeight";
            this.lblMinHeight.TabIndex = 25;
            // 
            // lblGS1Unit8
            // 
            this.lblGS1Unit8.AutoSize = true;
            this.lblGS1Unit8.Location = new System.Drawing.Point(274, 293);
            this.lblGS1Unit8.Name = "lblGS1Unit8";
            this.lblGS1Unit8.TabIndex = 26;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 317);
            this.label20.Name = "label20";
            this.label20.TabIndex = 27;
            this.label20.Text = "セパレータ高さ";
            // 
            // txtSepHeight
            // 
            this.txtSepHeight.Location = new System.Drawing.Point(112, 314);
            this.txtSepHeight.Name = "txtSepHeight";
            this.txtSepHeight.Size = new System.Drawing.Size(60, 19);
            this.txtSepHeight.TabIndex = 28;
            // 
            // lblGS1Unit5
            // 
            this.lblGS1Unit5.AutoSize = true;
            this.lblGS1Unit5.Location = new System.Drawing.Point(176, 317);
            this.lblGS1Unit5.Name = "lblGS1Unit5";
            this.lblGS1Unit5.TabIndex = 29;
            // 
            // lblMinSepHeight
            // 
            this.lblMinSepHeight.AutoSize = true;
            this.lblMinSepHeight.Location = new System.Drawing.Point(224, 317);
            this.lblMinSepHeight.Name = "lblMinSepHeight";
            this.lblMinSepHeight.TabIndex = 30;
            // 
            // lblGS1Unit9
            // 
            this.lblGS1Unit9.AutoSize = true;
            this.lblGS1Unit9.Location = new System.Drawing.Point(274, 317);
            this.lblGS1Unit9.Name = "lblGS1Unit9";
            this.lblGS1Unit9.TabIndex = 31;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 341);
            this.label42.Name = "label42";
            this.label42.TabIndex = 32;
            this.label42.Text = "2D部の高さ";
            // 
            // txt2DHeight
            // 
            this.txt2DHeight.Location = new System.Drawing.Point(112, 338);
            this.txt2DHeight.Name = "txt2DHeight";
            this.txt2DHeight.Size = new System.Drawing.Size(60, 19);
            this.txt2DHeight.TabIndex = 33;
            // 
            // lblGS1Unit6
            // 
            this.lblGS1Unit6.AutoSize = true;
            this.lblGS1Unit6.Location = new System.Drawing.Point(176, 341);
            this.lblGS1Unit6.Name = "lblGS1Unit6";
            this.lblGS1Unit6.TabIndex = 34;
            // 
            // lblMin2DHeight
            // 
            this.lblMin2DHeight.AutoSize = true;
            this.lblMin2DHeight.Location = new System.Drawing.Point(224, 341);
            this.lblMin2DHeight.Name = "lblMin2DHeight";
            this.lblMin2DHeight.TabIndex = 35;
            // 
            // lblGS1Unit10
            // 
            this.lblGS1Unit10.AutoSize = true;
            this.lblGS1Unit10.Location = new System.Drawing.Point(274, 341);
            this.lblGS1Unit10.Name = "lblGS1Unit10";
            this.lblGS1Unit10.TabIndex = 36;
            // 
            // btnMinHeight
            // 
            this.btnMinHeight.Location = new System.Drawing.Point(316, 288);
            this.btnMinHeight.Name = "btnMinHeight";
            this.btnMinHeight.Size = new System.Drawing.Size(96, 23);
            this.btnMinHeight.TabIndex = 37;
            this.btnMinHeight.Text = "最小値を反映";
            this.btnMinHeight.Click += new System.EventHandler(this.btnMinHeight_Click);
            // 
            // grpStacked
            // 
            this.grpStacked.Controls.Add(this.label60);
            this.grpStacked.Controls.Add(this.txtStackSepHeight);
            this.grpStacked.Controls.Add(this.lblGS1Unit13);
            this.grpStacked.Controls.Add(this.lblMinStackSepHeight);
            this.grpStacked.Controls.Add(this.lblGS1Unit11);
            this.grpStacked.Controls.Add(this.label58);
            this.grpStacked.Controls.Add(this.pnlStackedHeight);
            this.grpStacked.Location = new System.Drawing.Point(4, 364);
            this.grpStacked.Name = "grpStacked";
            this.grpStacked.Size = new System.Drawing.Size(408, 72);
            this.grpStacked.TabIndex = 38;
            this.grpStacked.Text = "多層型";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(4, 21);
            this.label60.Name = "label60";
            this.label60.TabIndex = 0;
            this.label60.Text = "段間セパレータ";
            // 
            // txtStackSepHeight
            // 
            this.txtStackSepHeight.Location = new System.Drawing.Point(108, 18);
            this.txtStackSepHeight.Name = "txtStackSepHeight";
            this.txtStackSepHeight.Size = new System.Drawing.Size(60, 19);
            this.txtStackSepHeight.TabIndex = 1;
            // 
            // lblGS1Unit13
            // 
            this.lblGS1Unit13.AutoSize = true;
            this.lblGS1Unit13.Location = new System.Drawing.Point(172, 21);
            this.lblGS1Unit13.Name = "lblGS1Unit13";
            this.lblGS1Unit13.TabIndex = 2;
            // 
            // lblMinStackSepHeight
            // 
            this.lblMinStackSepHeight.AutoSize = true;
            this.lblMinStackSepHeight.Location = new System.Drawing.Point(220, 21);
            this.lblMinStackSepHeight.Name = "lblMinStackSepHeight";
            this.lblMinStackSepHeight.TabIndex = 3;
            // 
            // lblGS1Unit11
            // 
            this.lblGS1Unit11.AutoSize = true;
            this.lblGS1Unit11.Location = new System.Drawing.Point(270, 21);
            this.lblGS1Unit11.Name = "lblGS1Unit11";
            this.lblGS1Unit11.TabIndex = 4;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(310, 21);
            this.label58.Name = "label58";
            this.label58.TabIndex = 5;
            this.label58.Text = "(推奨最小)";
            // 
            // pnlStackedHeight
            // 
            this.pnlStackedHeight.Controls.Add(this.label56);
            this.pnlStackedHeight.Controls.Add(this.txtStackUnderHeight);
            this.pnlStackedHeight.Controls.Add(this.lblGS1Unit14);
            this.pnlStackedHeight.Controls.Add(this.lblMinStackUnderHeight);
            this.pnlStackedHeight.Controls.Add(this.lblGS1Unit12);
            this.pnlStackedHeight.Controls.Add(this.label54);
            this.pnlStackedHeight.Location = new System.Drawing.Point(4, 40);
            this.pnlStackedHeight.Name = "pnlStackedHeight";
            this.pnlStackedHeight.Size = new System.Drawing.Size(400, 26);
            this.pnlStackedHeight.TabIndex = 6;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(0, 5);
            this.label56.Name = "label56";
            this.label56.TabIndex = 0;
            this.label56.Text = "下段の高さ";
            // 
            // txtStackUnderHeight
            // 
            this.txtStackUnderHeight.Location = new System.Drawing.Point(104, 2);
            this.txtStackUnderHeight.Name = "txtStackUnderHeight";
            this.txtStackUnderHeight.Size = new System.Drawing.Size(60, 19);
            this.txtStackUnderHeight.TabIndex = 1;
            // 
            // lblGS1Unit14
            // 
            this.lblGS1Unit14.AutoSize = true;
            this.lblGS1Unit14.Location = new System.Drawing.Point(168, 5);
            this.lblGS1Unit14.Name = "lblGS1Unit14";
            this.lblGS1Unit14.TabIndex = 2;
            // 
            // lblMinStackUnderHeight
            // 
            this.lblMinStackUnderHeight.AutoSize = true;
            this.lblMinStackUnderHeight.Location = new System.Drawing.Point(216, 5);
            this.lblMinStackUnderHeight.Name = "lblMinStackUnderHeight";
            this.lblMinStackUnderHeight.TabIndex = 3;
            // 
            // lblGS1Unit12
            // 
            this.lblGS1Unit12.AutoSize = true;
            this.lblGS1Unit12.Location = new System.Drawing.Point(266, 5);
            this.lblGS1Unit12.Name = "lblGS1Unit12";
            this.lblGS1Unit12.TabIndex = 4;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(306, 5);
            this.label54.Name = "label54";
            this.label54.TabIndex = 5;
            this.label54.Text = "(推奨最小)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 444);
            this.label27.Name = "label27";
            this.label27.TabIndex = 39;
            this.label27.Text = "※[最小値を反映]で推奨最小値を設定値にします";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 462);
            this.label45.Name = "label45";
            this.label45.TabIndex = 40;
            this.label45.Text = "※推奨最小値はモジュール幅と種類から求めます";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 480);
            this.label26.Name = "label26";
            this.label26.TabIndex = 41;
            this.label26.Text = "※単位はファイル形式がEPSのときmm、それ以外はドット";
            // 
            // pnlGS1Read
            // 
            this.pnlGS1Read.BorderStyleEx = CustomComponent.RGradientPanel.EnumBorderStyles.FixedSingle;
            this.pnlGS1Read.Controls.Add(this.rPictureBox2);
            this.pnlGS1Read.Controls.Add(this.label46);
            this.pnlGS1Read.Controls.Add(this.txtGS1ReadFilePath);
            this.pnlGS1Read.Controls.Add(this.btnGS1ReadFilePath);
            this.pnlGS1Read.Controls.Add(this.pnlGS1Sheet);
            this.pnlGS1Read.Controls.Add(this.label40);
            this.pnlGS1Read.Controls.Add(this.txtGS1StartRow);
            this.pnlGS1Read.Controls.Add(this.label43);
            this.pnlGS1Read.Controls.Add(this.btnGS1Reload);
            this.pnlGS1Read.Controls.Add(this.panel16);
            this.pnlGS1Read.Controls.Add(this.panel6);
            this.pnlGS1Read.Controls.Add(this.panel15);
            this.pnlGS1Read.Controls.Add(this.label49);
            this.pnlGS1Read.Controls.Add(this.label1);
            this.pnlGS1Read.Controls.Add(this.grdGS1Data);
            this.pnlGS1Read.GradientOn = false;
            this.pnlGS1Read.Location = new System.Drawing.Point(432, 4);
            this.pnlGS1Read.Name = "pnlGS1Read";
            this.pnlGS1Read.Size = new System.Drawing.Size(428, 440);
            this.pnlGS1Read.TabIndex = 42;
            // 
            // rPictureBox2
            // 
            this.rPictureBox2.Location = new System.Drawing.Point(8, 8);
            this.rPictureBox2.Name = "rPictureBox2";
            this.rPictureBox2.Size = new System.Drawing.Size(16, 16);
            this.rPictureBox2.TabIndex = 0;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(28, 10);
            this.label46.Name = "label46";
            this.label46.TabIndex = 1;
            this.label46.Text = "読込ファイル";
            // 
            // txtGS1ReadFilePath
            // 
            this.txtGS1ReadFilePath.Location = new System.Drawing.Point(8, 30);
            this.txtGS1ReadFilePath.Name = "txtGS1ReadFilePath";
            this.txtGS1ReadFilePath.Size = new System.Drawing.Size(330, 19);
            this.txtGS1ReadFilePath.TabIndex = 2;
            // 
            // btnGS1ReadFilePath
            // 
            this.btnGS1ReadFilePath.Location = new System.Drawing.Point(342, 28);
            this.btnGS1ReadFilePath.Name = "btnGS1ReadFilePath";
            this.btnGS1ReadFilePath.Size = new System.Drawing.Size(78, 23);
            this.btnGS1ReadFilePath.TabIndex = 3;
            this.btnGS1ReadFilePath.Text = "参照...";
            this.btnGS1ReadFilePath.Click += new System.EventHandler(this.btnReadFilePath_Click);
            // 
            // pnlGS1Sheet
            // 
            this.pnlGS1Sheet.Controls.Add(this.label52);
            this.pnlGS1Sheet.Controls.Add(this.txtGS1Sheet);
            this.pnlGS1Sheet.Controls.Add(this.btnGS1Sheet);
            this.pnlGS1Sheet.Location = new System.Drawing.Point(4, 56);
            this.pnlGS1Sheet.Name = "pnlGS1Sheet";
            this.pnlGS1Sheet.Size = new System.Drawing.Size(420, 26);
            this.pnlGS1Sheet.TabIndex = 4;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(4, 6);
            this.label52.Name = "label52";
            this.label52.TabIndex = 0;
            this.label52.Text = "シート";
            // 
            // txtGS1Sheet
            // 
            this.txtGS1Sheet.Location = new System.Drawing.Point(88, 3);
            this.txtGS1Sheet.Name = "txtGS1Sheet";
            this.txtGS1Sheet.Size = new System.Drawing.Size(246, 19);
            this.txtGS1Sheet.TabIndex = 1;
            // 
            // btnGS1Sheet
            // 
            this.btnGS1Sheet.Location = new System.Drawing.Point(338, 1);
            this.btnGS1Sheet.Name = "btnGS1Sheet";
            this.btnGS1Sheet.Size = new System.Drawing.Size(78, 23);
            this.btnGS1Sheet.TabIndex = 2;
            this.btnGS1Sheet.Text = "選択...";
            this.btnGS1Sheet.Click += new System.EventHandler(this.btnSheet_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 90);
            this.label40.Name = "label40";
            this.label40.TabIndex = 5;
            this.label40.Text = "開始行";
            // 
            // txtGS1StartRow
            // 
            this.txtGS1StartRow.DefaultValue = 1D;
            this.txtGS1StartRow.Location = new System.Drawing.Point(92, 87);
            this.txtGS1StartRow.MaxValue = 99999D;
            this.txtGS1StartRow.MinValue = 1D;
            this.txtGS1StartRow.Name = "txtGS1StartRow";
            this.txtGS1StartRow.NumberFormat = "####0";
            this.txtGS1StartRow.Size = new System.Drawing.Size(60, 19);
            this.txtGS1StartRow.TabIndex = 6;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(156, 90);
            this.label43.Name = "label43";
            this.label43.TabIndex = 7;
            this.label43.Text = "行目";
            // 
            // btnGS1Reload
            // 
            this.btnGS1Reload.Location = new System.Drawing.Point(342, 84);
            this.btnGS1Reload.Name = "btnGS1Reload";
            this.btnGS1Reload.Size = new System.Drawing.Size(78, 23);
            this.btnGS1Reload.TabIndex = 8;
            this.btnGS1Reload.Text = "再読込";
            this.btnGS1Reload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.pnl1D);
            this.panel16.Controls.Add(this.pnl2D);
            this.panel16.Location = new System.Drawing.Point(4, 112);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(420, 26);
            this.panel16.TabIndex = 9;
            // 
            // pnl1D
            // 
            this.pnl1D.Controls.Add(this.label32);
            this.pnl1D.Controls.Add(this.txtGS1Column);
            this.pnl1D.Controls.Add(this.label38);
            this.pnl1D.Location = new System.Drawing.Point(0, 0);
            this.pnl1D.Name = "pnl1D";
            this.pnl1D.Size = new System.Drawing.Size(200, 26);
            this.pnl1D.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(4, 6);
            this.label32.Name = "label32";
            this.label32.TabIndex = 0;
            this.label32.Text = "データ列";
            // 
            // txtGS1Column
            // 
            this.txtGS1Column.DefaultValue = 1D;
            this.txtGS1Column.Location = new System.Drawing.Point(88, 3);
            this.txtGS1Column.MaxValue = 999D;
            this.txtGS1Column.MinValue = 1D;
            this.txtGS1Column.Name = "txtGS1Column";
            this.txtGS1Column.NumberFormat = "##0";
            this.txtGS1Column.Size = new System.Drawing.Size(50, 19);
            this.txtGS1Column.TabIndex = 1;
            this.txtGS1Column.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtGS1Column.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(142, 6);
            this.label38.Name = "label38";
            this.label38.TabIndex = 2;
            this.label38.Text = "列目";
            // 
            // pnl2D
            // 
            this.pnl2D.Controls.Add(this.chk2D);
            this.pnl2D.Controls.Add(this.txtGS1Column2D);
            this.pnl2D.Controls.Add(this.label39);
            this.pnl2D.Location = new System.Drawing.Point(200, 0);
            this.pnl2D.Name = "pnl2D";
            this.pnl2D.Size = new System.Drawing.Size(220, 26);
            this.pnl2D.TabIndex = 1;
            // 
            // chk2D
            // 
            this.chk2D.AutoSize = true;
            this.chk2D.Location = new System.Drawing.Point(0, 4);
            this.chk2D.Name = "chk2D";
            this.chk2D.TabIndex = 0;
            this.chk2D.Text = "2D列";
            this.chk2D.CheckedChanged += new System.EventHandler(this.chk2D_CheckedChanged);
            // 
            // txtGS1Column2D
            // 
            this.txtGS1Column2D.DefaultValue = 1D;
            this.txtGS1Column2D.Enabled = false;
            this.txtGS1Column2D.Location = new System.Drawing.Point(84, 3);
            this.txtGS1Column2D.MaxValue = 999D;
            this.txtGS1Column2D.MinValue = 1D;
            this.txtGS1Column2D.Name = "txtGS1Column2D";
            this.txtGS1Column2D.NumberFormat = "##0";
            this.txtGS1Column2D.Size = new System.Drawing.Size(50, 19);
            this.txtGS1Column2D.TabIndex = 1;
            this.txtGS1Column2D.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtGS1Column2D.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(138, 6);
            this.label39.Name = "label39";
            this.label39.TabIndex = 2;
            this.label39.Text = "列目";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.chkGS1AutoFileName);
            this.panel6.Controls.Add(this.pnlGS1FileName);
            this.panel6.Location = new System.Drawing.Point(4, 140);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(420, 26);
            this.panel6.TabIndex = 10;
            // 
            // chkGS1AutoFileName
            // 
            this.chkGS1AutoFileName.AutoSize = true;
            this.chkGS1AutoFileName.Location = new System.Drawing.Point(4, 4);
            this.chkGS1AutoFileName.Name = "chkGS1AutoFileName";
            this.chkGS1AutoFileName.TabIndex = 0;
            this.chkGS1AutoFileName.Text = "ファイル名を連番にする";
            this.chkGS1AutoFileName.CheckedChanged += new System.EventHandler(this.chkAutoFileName_CheckedChanged);
            // 
            // pnlGS1FileName
            // 
            this.pnlGS1FileName.Controls.Add(this.label31);
            this.pnlGS1FileName.Controls.Add(this.txtGS1ColumnFileName);
            this.pnlGS1FileName.Controls.Add(this.label50);
            this.pnlGS1FileName.Location = new System.Drawing.Point(200, 0);
            this.pnlGS1FileName.Name = "pnlGS1FileName";
            this.pnlGS1FileName.Size = new System.Drawing.Size(220, 26);
            this.pnlGS1FileName.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(0, 6);
            this.label31.Name = "label31";
            this.label31.TabIndex = 0;
            this.label31.Text = "ファイル名列";
            // 
            // txtGS1ColumnFileName
            // 
            this.txtGS1ColumnFileName.DefaultValue = 1D;
            this.txtGS1ColumnFileName.Location = new System.Drawing.Point(84, 3);
            this.txtGS1ColumnFileName.MaxValue = 999D;
            this.txtGS1ColumnFileName.MinValue = 1D;
            this.txtGS1ColumnFileName.Name = "txtGS1ColumnFileName";
            this.txtGS1ColumnFileName.NumberFormat = "##0";
            this.txtGS1ColumnFileName.Size = new System.Drawing.Size(50, 19);
            this.txtGS1ColumnFileName.TabIndex = 1;
            this.txtGS1ColumnFileName.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtGS1ColumnFileName.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(138, 6);
            this.label50.Name = "label50";
            this.label50.TabIndex = 2;
            this.label50.Text = "列目";
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Location = new System.Drawing.Point(8, 172);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(412, 2);
            this.panel15.TabIndex = 11;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 178);
            this.label49.Name = "label49";
            this.label49.TabIndex = 12;
            this.label49.Text = "プレビュー";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 178);
            this.label1.Name = "label1";
            this.label1.TabIndex = 13;
            this.label1.Text = "※セルをダブルクリックで列を指定";
            // 
            // grdGS1Data
            // 
            this.grdGS1Data.AllowUserToAddRows = false;
            this.grdGS1Data.Location = new System.Drawing.Point(8, 196);
            this.grdGS1Data.Name = "grdGS1Data";
            this.grdGS1Data.ReadOnly = true;
            this.grdGS1Data.Size = new System.Drawing.Size(412, 236);
            this.grdGS1Data.TabIndex = 14;
            this.grdGS1Data.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdData_CellDoubleClick);
            // 
            // pnlGS1Out
            // 
            this.pnlGS1Out.BorderStyleEx = CustomComponent.RGradientPanel.EnumBorderStyles.FixedSingle;
            this.pnlGS1Out.Controls.Add(this.rPictureBox1);
            this.pnlGS1Out.Controls.Add(this.label29);
            this.pnlGS1Out.Controls.Add(this.label12);
            this.pnlGS1Out.Controls.Add(this.txtGS1OutFolderPath);
            this.pnlGS1Out.Controls.Add(this.btnGS1OutFolderPath);
            this.pnlGS1Out.GradientOn = false;
            this.pnlGS1Out.Location = new System.Drawing.Point(432, 450);
            this.pnlGS1Out.Name = "pnlGS1Out";
            this.pnlGS1Out.Size = new System.Drawing.Size(428, 66);
            this.pnlGS1Out.TabIndex = 43;
            // 
            // rPictureBox1
            // 
            this.rPictureBox1.Location = new System.Drawing.Point(8, 8);
            this.rPictureBox1.Name = "rPictureBox1";
            this.rPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.rPictureBox1.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(28, 10);
            this.label29.Name = "label29";
            this.label29.TabIndex = 1;
            this.label29.Text = "出力先";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 36);
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            this.label12.Text = "フォルダ";
            // 
            // txtGS1OutFolderPath
            // 
            this.txtGS1OutFolderPath.Location = new System.Drawing.Point(64, 33);
            this.txtGS1OutFolderPath.Name = "txtGS1OutFolderPath";
            this.txtGS1OutFolderPath.Size = new System.Drawing.Size(274, 19);
            this.txtGS1OutFolderPath.TabIndex = 3;
            // 
            // btnGS1OutFolderPath
            // 
            this.btnGS1OutFolderPath.Location = new System.Drawing.Point(342, 31);
            this.btnGS1OutFolderPath.Name = "btnGS1OutFolderPath";
            this.btnGS1OutFolderPath.Size = new System.Drawing.Size(78, 23);
            this.btnGS1OutFolderPath.TabIndex = 4;
            this.btnGS1OutFolderPath.Text = "参照...";
            this.btnGS1OutFolderPath.Click += new System.EventHandler(this.btnOutFolderPath_Click);
            // 
            // tabJan
            // 
            this.tabJan.Controls.Add(this.panel10);
            this.tabJan.Controls.Add(this.pnlJanRead);
            this.tabJan.Controls.Add(this.rGradientPanel2);
            this.tabJan.Name = "tabJan";
            this.tabJan.TabIndex = 2;
            this.tabJan.Text = "JANコード";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label72);
            this.panel10.Controls.Add(this.label68);
            this.panel10.Controls.Add(this.panel18);
            this.panel10.Controls.Add(this.lblJanColorBit);
            this.panel10.Controls.Add(this.pnlJanColorBit);
            this.panel10.Controls.Add(this.label66);
            this.panel10.Controls.Add(this.panel12);
            this.panel10.Controls.Add(this.pnlJanDpi);
            this.panel10.Controls.Add(this.label63);
            this.panel10.Controls.Add(this.label74);
            this.panel10.Controls.Add(this.cmbCheckDigit);
            this.panel10.Controls.Add(this.chkFlat);
            this.panel10.Controls.Add(this.chkUnderString);
            this.panel10.Controls.Add(this.label75);
            this.panel10.Controls.Add(this.txtJanQuietZone);
            this.panel10.Controls.Add(this.lblJanUnit1);
            this.panel10.Controls.Add(this.label71);
            this.panel10.Controls.Add(this.cmbSize);
            this.panel10.Controls.Add(this.label89);
            this.panel10.Controls.Add(this.pnlSize);
            this.panel10.Controls.Add(this.lblSizeTitle);
            this.panel10.Controls.Add(this.pnlJanSSize);
            this.panel10.Controls.Add(this.label70);
            this.panel10.Controls.Add(this.label59);
            this.panel10.Controls.Add(this.label103);
            this.panel10.Location = new System.Drawing.Point(4, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(420, 512);
            this.panel10.TabIndex = 0;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(8, 8);
            this.label72.Name = "label72";
            this.label72.TabIndex = 0;
            this.label72.Text = "画像設定";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 33);
            this.label68.Name = "label68";
            this.label68.TabIndex = 1;
            this.label68.Text = "ファイル形式";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.rdoJanFileTypeBmp);
            this.panel18.Controls.Add(this.rdoJanFileTypeJpeg);
            this.panel18.Controls.Add(this.rdoJanFileTypePng);
            this.panel18.Controls.Add(this.rdoJanFileTypeTiff);
            this.panel18.Controls.Add(this.rdoJanFileTypeGif);
            this.panel18.Controls.Add(this.rdoJanFileTypeEps);
            this.panel18.Location = new System.Drawing.Point(112, 28);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(300, 24);
            this.panel18.TabIndex = 2;
            // 
            // rdoJanFileTypeBmp
            // 
            this.rdoJanFileTypeBmp.Location = new System.Drawing.Point(0, 2);
            this.rdoJanFileTypeBmp.Name = "rdoJanFileTypeBmp";
            this.rdoJanFileTypeBmp.Size = new System.Drawing.Size(50, 20);
            this.rdoJanFileTypeBmp.TabIndex = 0;
            this.rdoJanFileTypeBmp.Text = "BMP";
            this.rdoJanFileTypeBmp.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoJanFileTypeJpeg
            // 
            this.rdoJanFileTypeJpeg.Location = new System.Drawing.Point(50, 2);
            this.rdoJanFileTypeJpeg.Name = "rdoJanFileTypeJpeg";
            this.rdoJanFileTypeJpeg.Size = new System.Drawing.Size(50, 20);
            this.rdoJanFileTypeJpeg.TabIndex = 1;
            this.rdoJanFileTypeJpeg.Text = "JPEG";
            this.rdoJanFileTypeJpeg.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoJanFileTypePng
            // 
            this.rdoJanFileTypePng.Location = new System.Drawing.Point(100, 2);
            this.rdoJanFileTypePng.Name = "rdoJanFileTypePng";
            this.rdoJanFileTypePng.Size = new System.Drawing.Size(50, 20);
            this.rdoJanFileTypePng.TabIndex = 2;
            this.rdoJanFileTypePng.Text = "PNG";
            this.rdoJanFileTypePng.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoJanFileTypeTiff
            // 
            this.rdoJanFileTypeTiff.Location = new System.Drawing.Point(150, 2);
            this.rdoJanFileTypeTiff.Name = "rdoJanFileTypeTiff";
            this.rdoJanFileTypeTiff.Size = new System.Drawing.Size(50, 20);
            this.rdoJanFileTypeTiff.TabIndex = 3;
            this.rdoJanFileTypeTiff.Text = "TIFF";
            this.rdoJanFileTypeTiff.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoJanFileTypeGif
            // 
            this.rdoJanFileTypeGif.Location = new System.Drawing.Point(200, 2);
            this.rdoJanFileTypeGif.Name = "rdoJanFileTypeGif";
            this.rdoJanFileTypeGif.Size = new System.Drawing.Size(50, 20);
            this.rdoJanFileTypeGif.TabIndex = 4;
            this.rdoJanFileTypeGif.Text = "GIF";
            this.rdoJanFileTypeGif.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // rdoJanFileTypeEps
            // 
            this.rdoJanFileTypeEps.Location = new System.Drawing.Point(250, 2);
            this.rdoJanFileTypeEps.Name = "rdoJanFileTypeEps";
            this.rdoJanFileTypeEps.Size = new System.Drawing.Size(50, 20);
            this.rdoJanFileTypeEps.TabIndex = 5;
            this.rdoJanFileTypeEps.Text = "EPS";
            this.rdoJanFileTypeEps.CheckedChanged += new System.EventHandler(this.rdoFileType_CheckedChanged);
            // 
            // lblJanColorBit
            // 
            this.lblJanColorBit.AutoSize = true;
            this.lblJanColorBit.Location = new System.Drawing.Point(8, 61);
            this.lblJanColorBit.Name = "lblJanColorBit";
            this.lblJanColorBit.TabIndex = 3;
            this.lblJanColorBit.Text = "色深度";
            // 
            // pnlJanColorBit
            // 
            this.pnlJanColorBit.Controls.Add(this.rdoJanColorBit1);
            this.pnlJanColorBit.Controls.Add(this.rdoJanColorBit4);
            this.pnlJanColorBit.Controls.Add(this.rdoJanColorBit8);
            this.pnlJanColorBit.Controls.Add(this.rdoJanColorBit24);
            this.pnlJanColorBit.Controls.Add(this.rdoJanColorBit32);
            this.pnlJanColorBit.Location = new System.Drawing.Point(112, 56);
            this.pnlJanColorBit.Name = "pnlJanColorBit";
            this.pnlJanColorBit.Size = new System.Drawing.Size(300, 24);
            this.pnlJanColorBit.TabIndex = 4;
            // 
            // rdoJanColorBit1
            // 
            this.rdoJanColorBit1.Location = new System.Drawing.Point(0, 2);
            this.rdoJanColorBit1.Name = "rdoJanColorBit1";
            this.rdoJanColorBit1.Size = new System.Drawing.Size(56, 20);
            this.rdoJanColorBit1.TabIndex = 0;
            this.rdoJanColorBit1.Text = "1bit";
            // 
            // rdoJanColorBit4
            // 
            this.rdoJanColorBit4.Location = new System.Drawing.Point(56, 2);
            this.rdoJanColorBit4.Name = "rdoJanColorBit4";
            this.rdoJanColorBit4.Size = new System.Drawing.Size(56, 20);
            this.rdoJanColorBit4.TabIndex = 1;
            this.rdoJanColorBit4.Text = "4bit";
            // 
            // rdoJanColorBit8
            // 
            this.rdoJanColorBit8.Location = new System.Drawing.Point(112, 2);
            this.rdoJanColorBit8.Name = "rdoJanColorBit8";
            this.rdoJanColorBit8.Size = new System.Drawing.Size(56, 20);
            this.rdoJanColorBit8.TabIndex = 2;
            this.rdoJanColorBit8.Text = "8bit";
            // 
            // rdoJanColorBit24
            // 
            this.rdoJanColorBit24.Location = new System.Drawing.Point(168, 2);
            this.rdoJanColorBit24.Name = "rdoJanColorBit24";
            this.rdoJanColorBit24.Size = new System.Drawing.Size(56, 20);
            this.rdoJanColorBit24.TabIndex = 3;
            this.rdoJanColorBit24.Text = "24bit";
            // 
            // rdoJanColorBit32
            // 
            this.rdoJanColorBit32.Location = new System.Drawing.Point(224, 2);
            this.rdoJanColorBit32.Name = "rdoJanColorBit32";
            this.rdoJanColorBit32.Size = new System.Drawing.Size(56, 20);
            this.rdoJanColorBit32.TabIndex = 4;
            this.rdoJanColorBit32.Text = "32bit";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 89);
            this.label66.Name = "label66";
            this.label66.TabIndex = 5;
            this.label66.Text = "色";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label64);
            this.panel12.Controls.Add(this.picJanColorBG);
            this.panel12.Controls.Add(this.label65);
            this.panel12.Controls.Add(this.picJanColorBar);
            this.panel12.Location = new System.Drawing.Point(112, 84);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(300, 24);
            this.panel12.TabIndex = 6;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(0, 5);
            this.label64.Name = "label64";
            this.label64.TabIndex = 0;
            this.label64.Text = "背景色";
            // 
            // picJanColorBG
            // 
            this.picJanColorBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picJanColorBG.Location = new System.Drawing.Point(48, 2);
            this.picJanColorBG.Name = "picJanColorBG";
            this.picJanColorBG.Size = new System.Drawing.Size(40, 20);
            this.picJanColorBG.TabIndex = 1;
            this.picJanColorBG.Click += new System.EventHandler(this.picColor_Click);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(104, 5);
            this.label65.Name = "label65";
            this.label65.TabIndex = 2;
            this.label65.Text = "バー色";
            // 
            // picJanColorBar
            // 
            this.picJanColorBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picJanColorBar.Location = new System.Drawing.Point(152, 2);
            this.picJanColorBar.Name = "picJanColorBar";
            this.picJanColorBar.Size = new System.Drawing.Size(40, 20);
            this.picJanColorBar.TabIndex = 3;
            this.picJanColorBar.Click += new System.EventHandler(this.picColor_Click);
            // 
            // pnlJanDpi
            // 
            this.pnlJanDpi.Controls.Add(this.label61);
            this.pnlJanDpi.Controls.Add(this.txtJanDpi);
            this.pnlJanDpi.Controls.Add(this.label62);
            this.pnlJanDpi.Location = new System.Drawing.Point(4, 112);
            this.pnlJanDpi.Name = "pnlJanDpi";
            this.pnlJanDpi.Size = new System.Drawing.Size(408, 24);
            this.pnlJanDpi.TabIndex = 7;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(4, 5);
            this.label61.Name = "label61";
            this.label61.TabIndex = 0;
            this.label61.Text = "解像度";
            // 
            // txtJanDpi
            // 
            this.txtJanDpi.DefaultValue = 96D;
            this.txtJanDpi.Location = new System.Drawing.Point(108, 2);
            this.txtJanDpi.MaxValue = 9999D;
            this.txtJanDpi.MinValue = 1D;
            this.txtJanDpi.Name = "txtJanDpi";
            this.txtJanDpi.NumberFormat = "###0";
            this.txtJanDpi.Size = new System.Drawing.Size(60, 19);
            this.txtJanDpi.TabIndex = 1;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(172, 5);
            this.label62.Name = "label62";
            this.label62.TabIndex = 2;
            this.label62.Text = "dpi";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 146);
            this.label63.Name = "label63";
            this.label63.TabIndex = 8;
            this.label63.Text = "JANコード設定";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(8, 171);
            this.label74.Name = "label74";
            this.label74.TabIndex = 9;
            this.label74.Text = "チェックデジット";
            // 
            // cmbCheckDigit
            // 
            // Index i is sent as /G {2, 11, 10}[i] (frmMain.ExportJanAndProgress.cs): MOD10, MOD10_RUNES, MOD11.
            this.cmbCheckDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckDigit.Items.AddRange(new object[] {
            "モジュラス10",
            "モジュラス10(Runes)",
            "モジュラス11"});
            this.cmbCheckDigit.Location = new System.Drawing.Point(112, 168);
            this.cmbCheckDigit.Name = "cmbCheckDigit";
            this.cmbCheckDigit.Size = new System.Drawing.Size(160, 20);
            this.cmbCheckDigit.TabIndex = 10;
            // 
            // chkFlat
            // 
            this.chkFlat.AutoSize = true;
            this.chkFlat.Location = new System.Drawing.Point(8, 196);
            this.chkFlat.Name = "chkFlat";
            this.chkFlat.TabIndex = 11;
            this.chkFlat.Text = "フラット";
            this.chkFlat.CheckedChanged += new System.EventHandler(this.chkFlat_CheckedChanged);
            // 
            // chkUnderString
            // 
            this.chkUnderString.AutoSize = true;
            this.chkUnderString.Location = new System.Drawing.Point(112, 196);
            this.chkUnderString.Name = "chkUnderString";
            this.chkUnderString.TabIndex = 12;
            this.chkUnderString.Text = "文字をバーの下に表示";
            this.chkUnderString.Visible = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(8, 225);
            this.label75.Name = "label75";
            this.label75.TabIndex = 13;
            this.label75.Text = "クワイエットゾーン";
            // 
            // txtJanQuietZone
            // 
            this.txtJanQuietZone.Location = new System.Drawing.Point(112, 222);
            this.txtJanQuietZone.Name = "txtJanQuietZone";
            this.txtJanQuietZone.Size = new System.Drawing.Size(60, 19);
            this.txtJanQuietZone.TabIndex = 14;
            // 
            // lblJanUnit1
            // 
            this.lblJanUnit1.AutoSize = true;
            this.lblJanUnit1.Location = new System.Drawing.Point(176, 225);
            this.lblJanUnit1.Name = "lblJanUnit1";
            this.lblJanUnit1.TabIndex = 15;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(8, 253);
            this.label71.Name = "label71";
            this.label71.TabIndex = 16;
            this.label71.Text = "サイズ";
            // 
            // cmbSize
            // 
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.Items.AddRange(new object[] {
            "フリー",
            "標準",
            "ｺﾝﾊﾟｸﾄ10",
            "SCM33",
            "SCM35",
            "ｽﾄｰｱ1010"});
            this.cmbSize.Location = new System.Drawing.Point(112, 250);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(100, 20);
            this.cmbSize.TabIndex = 17;
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(216, 253);
            this.label89.Name = "label89";
            this.label89.TabIndex = 18;
            this.label89.Text = "(EPSのみ)";
            // 
            // pnlSize
            // 
            this.pnlSize.Controls.Add(this.label95);
            this.pnlSize.Controls.Add(this.txtJanModule);
            this.pnlSize.Controls.Add(this.lblJanUnit2);
            this.pnlSize.Controls.Add(this.label97);
            this.pnlSize.Controls.Add(this.txtJanHeight);
            this.pnlSize.Controls.Add(this.lblJanUnit3);
            this.pnlSize.Location = new System.Drawing.Point(4, 276);
            this.pnlSize.Name = "pnlSize";
            this.pnlSize.Size = new System.Drawing.Size(212, 52);
            this.pnlSize.TabIndex = 19;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(4, 5);
            this.label95.Name = "label95";
            this.label95.TabIndex = 0;
            this.label95.Text = "モジュール幅";
            // 
            // txtJanModule
            // 
            this.txtJanModule.Location = new System.Drawing.Point(108, 2);
            this.txtJanModule.Name = "txtJanModule";
            this.txtJanModule.Size = new System.Drawing.Size(60, 19);
            this.txtJanModule.TabIndex = 1;
            // 
            // lblJanUnit2
            // 
            this.lblJanUnit2.AutoSize = true;
            this.lblJanUnit2.Location = new System.Drawing.Point(172, 5);
            this.lblJanUnit2.Name = "lblJanUnit2";
            this.lblJanUnit2.TabIndex = 2;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(4, 31);
            this.label97.Name = "label97";
            this.label97.TabIndex = 3;
            this.label97.Text = "高さ";
            // 
            // txtJanHeight
            // 
            this.txtJanHeight.Location = new System.Drawing.Point(108, 28);
            this.txtJanHeight.Name = "txtJanHeight";
            this.txtJanHeight.Size = new System.Drawing.Size(60, 19);
            this.txtJanHeight.TabIndex = 4;
            // 
            // lblJanUnit3
            // 
            this.lblJanUnit3.AutoSize = true;
            this.lblJanUnit3.Location = new System.Drawing.Point(172, 31);
            this.lblJanUnit3.Name = "lblJanUnit3";
            this.lblJanUnit3.TabIndex = 5;
            // 
            // lblSizeTitle
            // 
            this.lblSizeTitle.AutoSize = true;
            this.lblSizeTitle.Location = new System.Drawing.Point(220, 307);
            this.lblSizeTitle.Name = "lblSizeTitle";
            this.lblSizeTitle.TabIndex = 20;
            this.lblSizeTitle.Text = "(JAN13)";
            // 
            // pnlJanSSize
            // 
            this.pnlJanSSize.Controls.Add(this.label76);
            this.pnlJanSSize.Controls.Add(this.txtJanHeightS);
            this.pnlJanSSize.Controls.Add(this.label90);
            this.pnlJanSSize.Location = new System.Drawing.Point(4, 330);
            this.pnlJanSSize.Name = "pnlJanSSize";
            this.pnlJanSSize.Size = new System.Drawing.Size(408, 24);
            this.pnlJanSSize.TabIndex = 21;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(4, 5);
            this.label76.Name = "label76";
            this.label76.TabIndex = 0;
            this.label76.Text = "高さ(JAN8)";
            // 
            // txtJanHeightS
            // 
            this.txtJanHeightS.Location = new System.Drawing.Point(108, 2);
            this.txtJanHeightS.MaxValue = 999.999D;
            this.txtJanHeightS.Name = "txtJanHeightS";
            this.txtJanHeightS.NumberFormat = "0.000";
            this.txtJanHeightS.ReadOnly = true;
            this.txtJanHeightS.Size = new System.Drawing.Size(60, 19);
            this.txtJanHeightS.TabIndex = 1;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(172, 5);
            this.label90.Name = "label90";
            this.label90.TabIndex = 2;
            this.label90.Text = "mm";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(8, 444);
            this.label70.Name = "label70";
            this.label70.TabIndex = 22;
            this.label70.Text = "※データはJAN13が12桁か13桁、JAN8が7桁か8桁";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 462);
            this.label59.Name = "label59";
            this.label59.TabIndex = 23;
            this.label59.Text = "※サイズがフリー以外のときは規格の寸法になります";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(8, 480);
            this.label103.Name = "label103";
            this.label103.TabIndex = 24;
            this.label103.Text = "※単位はファイル形式がEPSのときmm、それ以外はドット";
            // 
            // pnlJanRead
            // 
            this.pnlJanRead.BorderStyleEx = CustomComponent.RGradientPanel.EnumBorderStyles.FixedSingle;
            this.pnlJanRead.Controls.Add(this.rPictureBox3);
            this.pnlJanRead.Controls.Add(this.label83);
            this.pnlJanRead.Controls.Add(this.txtJanReadFilePath);
            this.pnlJanRead.Controls.Add(this.btnJanReadFilePath);
            this.pnlJanRead.Controls.Add(this.pnlJanSheet);
            this.pnlJanRead.Controls.Add(this.label81);
            this.pnlJanRead.Controls.Add(this.txtJanStartRow);
            this.pnlJanRead.Controls.Add(this.label82);
            this.pnlJanRead.Controls.Add(this.btnJanReload);
            this.pnlJanRead.Controls.Add(this.panel24);
            this.pnlJanRead.Controls.Add(this.panel21);
            this.pnlJanRead.Controls.Add(this.label79);
            this.pnlJanRead.Controls.Add(this.label80);
            this.pnlJanRead.Controls.Add(this.grdJanData);
            this.pnlJanRead.GradientOn = false;
            this.pnlJanRead.Location = new System.Drawing.Point(432, 4);
            this.pnlJanRead.Name = "pnlJanRead";
            this.pnlJanRead.Size = new System.Drawing.Size(428, 440);
            this.pnlJanRead.TabIndex = 1;
            // 
            // rPictureBox3
            // 
            this.rPictureBox3.Location = new System.Drawing.Point(8, 8);
            this.rPictureBox3.Name = "rPictureBox3";
            this.rPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.rPictureBox3.TabIndex = 0;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(28, 10);
            this.label83.Name = "label83";
            this.label83.TabIndex = 1;
            this.label83.Text = "読込ファイル";
            // 
            // txtJanReadFilePath
            // 
            this.txtJanReadFilePath.Location = new System.Drawing.Point(8, 30);
            this.txtJanReadFilePath.Name = "txtJanReadFilePath";
            this.txtJanReadFilePath.Size = new System.Drawing.Size(330, 19);
            this.txtJanReadFilePath.TabIndex = 2;
            // 
            // btnJanReadFilePath
            // 
            this.btnJanReadFilePath.Location = new System.Drawing.Point(342, 28);
            this.btnJanReadFilePath.Name = "btnJanReadFilePath";
            this.btnJanReadFilePath.Size = new System.Drawing.Size(78, 23);
            this.btnJanReadFilePath.TabIndex = 3;
            this.btnJanReadFilePath.Text = "参照...";
            this.btnJanReadFilePath.Click += new System.EventHandler(this.btnReadFilePath_Click);
            // 
            // pnlJanSheet
            // 
            this.pnlJanSheet.Controls.Add(this.label73);
            this.pnlJanSheet.Controls.Add(this.txtJanSheet);
            this.pnlJanSheet.Controls.Add(this.btnJanSheet);
            this.pnlJanSheet.Location = new System.Drawing.Point(4, 56);
            this.pnlJanSheet.Name = "pnlJanSheet";
            this.pnlJanSheet.Size = new System.Drawing.Size(420, 26);
            this.pnlJanSheet.TabIndex = 4;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(4, 6);
            this.label73.Name = "label73";
            this.label73.TabIndex = 0;
            this.label73.Text = "シート";
            // 
            // txtJanSheet
            // 
            this.txtJanSheet.Location = new System.Drawing.Point(88, 3);
            this.txtJanSheet.Name = "txtJanSheet";
            this.txtJanSheet.Size = new System.Drawing.Size(246, 19);
            this.txtJanSheet.TabIndex = 1;
            // 
            // btnJanSheet
            // 
            this.btnJanSheet.Location = new System.Drawing.Point(338, 1);
            this.btnJanSheet.Name = "btnJanSheet";
            this.btnJanSheet.Size = new System.Drawing.Size(78, 23);
            this.btnJanSheet.TabIndex = 2;
            this.btnJanSheet.Text = "選択...";
            this.btnJanSheet.Click += new System.EventHandler(this.btnSheet_Click);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(8, 90);
            this.label81.Name = "label81";
            this.label81.TabIndex = 5;
            this.label81.Text = "開始行";
            // 
            // txtJanStartRow
            // 
            this.txtJanStartRow.DefaultValue = 1D;
            this.txtJanStartRow.Location = new System.Drawing.Point(92, 87);
            this.txtJanStartRow.MaxValue = 99999D;
            this.txtJanStartRow.MinValue = 1D;
            this.txtJanStartRow.Name = "txtJanStartRow";
            this.txtJanStartRow.NumberFormat = "####0";
            this.txtJanStartRow.Size = new System.Drawing.Size(60, 19);
            this.txtJanStartRow.TabIndex = 6;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(156, 90);
            this.label82.Name = "label82";
            this.label82.TabIndex = 7;
            this.label82.Text = "行目";
            // 
            // btnJanReload
            // 
            this.btnJanReload.Location = new System.Drawing.Point(342, 84);
            this.btnJanReload.Name = "btnJanReload";
            this.btnJanReload.Size = new System.Drawing.Size(78, 23);
            this.btnJanReload.TabIndex = 8;
            this.btnJanReload.Text = "再読込";
            this.btnJanReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.label78);
            this.panel24.Controls.Add(this.txtJanColumn);
            this.panel24.Controls.Add(this.label69);
            this.panel24.Location = new System.Drawing.Point(4, 112);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(420, 26);
            this.panel24.TabIndex = 9;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(4, 6);
            this.label78.Name = "label78";
            this.label78.TabIndex = 0;
            this.label78.Text = "データ列";
            // 
            // txtJanColumn
            // 
            this.txtJanColumn.DefaultValue = 1D;
            this.txtJanColumn.Location = new System.Drawing.Point(88, 3);
            this.txtJanColumn.MaxValue = 999D;
            this.txtJanColumn.MinValue = 1D;
            this.txtJanColumn.Name = "txtJanColumn";
            this.txtJanColumn.NumberFormat = "##0";
            this.txtJanColumn.Size = new System.Drawing.Size(50, 19);
            this.txtJanColumn.TabIndex = 1;
            this.txtJanColumn.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtJanColumn.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(142, 6);
            this.label69.Name = "label69";
            this.label69.TabIndex = 2;
            this.label69.Text = "列目";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.chkJanAutoFileName);
            this.panel21.Controls.Add(this.pnlJanFileName);
            this.panel21.Location = new System.Drawing.Point(4, 140);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(420, 26);
            this.panel21.TabIndex = 10;
            // 
            // chkJanAutoFileName
            // 
            this.chkJanAutoFileName.AutoSize = true;
            this.chkJanAutoFileName.Location = new System.Drawing.Point(4, 4);
            this.chkJanAutoFileName.Name = "chkJanAutoFileName";
            this.chkJanAutoFileName.TabIndex = 0;
            this.chkJanAutoFileName.Text = "ファイル名を連番にする";
            this.chkJanAutoFileName.CheckedChanged += new System.EventHandler(this.chkAutoFileName_CheckedChanged);
            // 
            // pnlJanFileName
            // 
            this.pnlJanFileName.Controls.Add(this.label77);
            this.pnlJanFileName.Controls.Add(this.txtJanColumnFileName);
            this.pnlJanFileName.Controls.Add(this.label84);
            this.pnlJanFileName.Location = new System.Drawing.Point(200, 0);
            this.pnlJanFileName.Name = "pnlJanFileName";
            this.pnlJanFileName.Size = new System.Drawing.Size(220, 26);
            this.pnlJanFileName.TabIndex = 1;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(0, 6);
            this.label77.Name = "label77";
            this.label77.TabIndex = 0;
            this.label77.Text = "ファイル名列";
            // 
            // txtJanColumnFileName
            // 
            this.txtJanColumnFileName.DefaultValue = 1D;
            this.txtJanColumnFileName.Location = new System.Drawing.Point(84, 3);
            this.txtJanColumnFileName.MaxValue = 999D;
            this.txtJanColumnFileName.MinValue = 1D;
            this.txtJanColumnFileName.Name = "txtJanColumnFileName";
            this.txtJanColumnFileName.NumberFormat = "##0";
            this.txtJanColumnFileName.Size = new System.Drawing.Size(50, 19);
            this.txtJanColumnFileName.TabIndex = 1;
            this.txtJanColumnFileName.Enter += new System.EventHandler(this.txtColumn_Enter);
            this.txtJanColumnFileName.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(138, 6);
            this.label84.Name = "label84";
            this.label84.TabIndex = 2;
            this.label84.Text = "列目";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(8, 178);
            this.label79.Name = "label79";
            this.label79.TabIndex = 11;
            this.label79.Text = "プレビュー";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(80, 178);
            this.label80.Name = "label80";
            this.label80.TabIndex = 12;
            this.label80.Text = "※セルをダブルクリックで列を指定";
            // 
            // grdJanData
            // 
            this.grdJanData.AllowUserToAddRows = false;
            this.grdJanData.Location = new System.Drawing.Point(8, 196);
            this.grdJanData.Name = "grdJanData";
            this.grdJanData.ReadOnly = true;
            this.grdJanData.Size = new System.Drawing.Size(412, 236);
            this.grdJanData.TabIndex = 13;
            this.grdJanData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdData_CellDoubleClick);
            // 
            // rGradientPanel2
            // 
            this.rGradientPanel2.BorderStyleEx = CustomComponent.RGradientPanel.EnumBorderStyles.FixedSingle;
            this.rGradientPanel2.Controls.Add(this.rPictureBox4);
            this.rGradientPanel2.Controls.Add(this.label86);
            this.rGradientPanel2.Controls.Add(this.label85);
            this.rGradientPanel2.Controls.Add(this.txtJanOutFolderPath);
            this.rGradientPanel2.Controls.Add(this.btnJanOutFolderPath);
            this.rGradientPanel2.GradientOn = false;
            this.rGradientPanel2.Location = new System.Drawing.Point(432, 450);
            this.rGradientPanel2.Name = "rGradientPanel2";
            this.rGradientPanel2.Size = new System.Drawing.Size(428, 66);
            this.rGradientPanel2.TabIndex = 2;
            // 
            // rPictureBox4
            // 
            this.rPictureBox4.Location = new System.Drawing.Point(8, 8);
            this.rPictureBox4.Name = "rPictureBox4";
            this.rPictureBox4.Size = new System.Drawing.Size(16, 16);
            this.rPictureBox4.TabIndex = 0;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(28, 10);
            this.label86.Name = "label86";
            this.label86.TabIndex = 1;
            this.label86.Text = "出力先";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(8, 36);
            this.label85.Name = "label85";
            this.label85.TabIndex = 2;
            this.label85.Text = "フォルダ";
            // 
            // txtJanOutFolderPath
            // 
            this.txtJanOutFolderPath.Location = new System.Drawing.Point(64, 33);
            this.txtJanOutFolderPath.Name = "txtJanOutFolderPath";
            this.txtJanOutFolderPath.Size = new System.Drawing.Size(274, 19);
            this.txtJanOutFolderPath.TabIndex = 3;
            // 
            // btnJanOutFolderPath
            // 
            this.btnJanOutFolderPath.Location = new System.Drawing.Point(342, 31);
            this.btnJanOutFolderPath.Name = "btnJanOutFolderPath";
            this.btnJanOutFolderPath.Size = new System.Drawing.Size(78, 23);
            this.btnJanOutFolderPath.TabIndex = 4;
            this.btnJanOutFolderPath.Text = "参照...";
            this.btnJanOutFolderPath.Click += new System.EventHandler(this.btnOutFolderPath_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(680, 558);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "実行";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(782, 558);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(90, 30);
            this.btnEnd.TabIndex = 2;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // status
            // 
            this.status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.status.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.btnCancel,
            this.progress});
            this.status.Name = "status";
            this.status.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            // 
            // btnCancel
            // 
            this.btnCancel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "中止";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progress
            // 
            this.progress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(200, 22);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(880, 620);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QRGenerator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.tabQR.ResumeLayout(false);
            this.rGradientPanel1.ResumeLayout(false);
            this.rGradientPanel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.pnlQRColorBit.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRColorBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRColorCell)).EndInit();
            this.pnlQRDpi.ResumeLayout(false);
            this.pnlQRDpi.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlQRRead.ResumeLayout(false);
            this.pnlQRRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            this.pnlQRSheet.ResumeLayout(false);
            this.pnlQRSheet.PerformLayout();
            this.pnlQR.ResumeLayout(false);
            this.pnlQR.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.pnlQRFileName.ResumeLayout(false);
            this.pnlQRFileName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQRData)).EndInit();
            this.pnlQROut.ResumeLayout(false);
            this.pnlQROut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolder)).EndInit();
            this.tabGS1.ResumeLayout(false);
            this.tabGS1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlGS1ColorBit.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGS1ColorBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGS1ColorBar)).EndInit();
            this.pnlGS1Dpi.ResumeLayout(false);
            this.pnlGS1Dpi.PerformLayout();
            this.pnlSegument.ResumeLayout(false);
            this.pnlSegument.PerformLayout();
            this.grpStacked.ResumeLayout(false);
            this.grpStacked.PerformLayout();
            this.pnlStackedHeight.ResumeLayout(false);
            this.pnlStackedHeight.PerformLayout();
            this.pnlGS1Read.ResumeLayout(false);
            this.pnlGS1Read.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox2)).EndInit();
            this.pnlGS1Sheet.ResumeLayout(false);
            this.pnlGS1Sheet.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.pnl1D.ResumeLayout(false);
            this.pnl1D.PerformLayout();
            this.pnl2D.ResumeLayout(false);
            this.pnl2D.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlGS1FileName.ResumeLayout(false);
            this.pnlGS1FileName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGS1Data)).EndInit();
            this.pnlGS1Out.ResumeLayout(false);
            this.pnlGS1Out.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox1)).EndInit();
            this.tabJan.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.pnlJanColorBit.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picJanColorBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJanColorBar)).EndInit();
            this.pnlJanDpi.ResumeLayout(false);
            this.pnlJanDpi.PerformLayout();
            this.pnlSize.ResumeLayout(false);
            this.pnlSize.PerformLayout();
            this.pnlJanSSize.ResumeLayout(false);
            this.pnlJanSSize.PerformLayout();
            this.pnlJanRead.ResumeLayout(false);
            this.pnlJanRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox3)).EndInit();
            this.pnlJanSheet.ResumeLayout(false);
            this.pnlJanSheet.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.pnlJanFileName.ResumeLayout(false);
            this.pnlJanFileName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJanData)).EndInit();
            this.rGradientPanel2.ResumeLayout(false);
            this.rGradientPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rPictureBox4)).EndInit();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
