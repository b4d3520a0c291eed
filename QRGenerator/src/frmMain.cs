/*
 * Builds the main settings form with QR, GS1 and JAN tabs, and lets callers read or replace a
 * 16-entry int color table either as ints or as its raw 64 bytes. The constructor runs a fixed
 * sequence: build the controls, optionally terminate a process whose id is passed on the command
 * line, append a version to the title, pass each tab's column text box to SetTxtColumnColor, tag
 * radio buttons with enum values and set combo defaults, call GetRegstry, then hide the status
 * strip. Closing the form calls SetRegstry, so GetRegstry and SetRegstry bracket the form's
 * lifetime.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using CustomComponent;

namespace QRGenerator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The getter hands out the backing array itself, not a copy, so writes through the
        /// returned array change bk_colors directly. The setter swaps the reference, and the byte
        /// view below then reads and writes whatever array was assigned.
        /// </summary>
        public int[] ColorTable { get { return this.bk_colors; } set { this.bk_colors = value; } }
        /// <summary>
        /// Exposes the same color table as raw memory bytes by walking an int pointer byte by byte.
        /// Both accessors always move exactly colorsByteMax bytes, so they assume bk_colors holds
        /// at least colorsIntMax ints.
        /// </summary>
        public unsafe byte[] ColorTableByte { 
            get
            {
                // fixed pins the array so the garbage collector cannot move it while the pointer
                // walks it. Indexing element 0 throws if bk_colors is null or empty.
                fixed (int* p = &bk_colors[0])
                {
                    byte* pByte = (byte*)p;
                    // A new array is filled and returned on each read, so changing the returned
                    // bytes does not affect bk_colors until they are assigned back through the
                    // setter.
                    byte[] pTemp = new byte[colorsByteMax];
                    for (int i = 0; i < colorsByteMax; i++)
                    {
                        // Bytes come out in the machine's native order. On a little-endian machine
                        // the default entry 0x00FFFFFF becomes FF FF FF 00, so the 16 entries give
                        // 64 bytes in groups of four.
                        pTemp[i] = *pByte++;
                    }
                    return pTemp;
                }
            }
            // Writes the incoming bytes in place over the existing int array instead of replacing
            // it. value must hold at least colorsByteMax bytes. A shorter array throws
            // IndexOutOfRangeException partway through, after the earlier bytes are already
            // written.
            set
            {
                fixed (int* p = &bk_colors[0])
                {
                    // The same native byte order as the getter applies, so bytes produced by the
                    // getter round-trip back to identical ints.
                    byte* pByte = (byte*)p;
                    for (int i = 0; i < colorsByteMax; i++)
                    {
                        *pByte++ = value[i];
                    }
                }
            }
        }
        /// <summary>
        /// Sixteen entries, matching colorsIntMax. All of them start at the same value.
        /// </summary>
        int[] bk_colors = new int[] 
        { 0xffffff, 0xffffff, 0xffffff, 0xffffff,
          0xffffff, 0xffffff, 0xffffff, 0xffffff,
          0xffffff, 0xffffff, 0xffffff, 0xffffff,
          0xffffff, 0xffffff, 0xffffff, 0xffffff };

        const int colorsIntMax = 16;
        /// <summary>
        /// 16 ints times 4 bytes per int gives 64, the byte count both ColorTableByte accessors
        /// copy.
        /// </summary>
        const int colorsByteMax = colorsIntMax * 4 ;

        #region フィールド
        Worker worker;
        EnumTab activeTab;
        bool isCancel;
        RNumTextBox actTxtQR;
        RNumTextBox actTxtGS1;
        RNumTextBox actTxtJan;
        bool isError;

        object objForLock = new object();

        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components;
        private RGradientButton btnOk;
        private RNumTextBox txtCellSize;
        private RGradientButton btnEnd;
        private RadioButton rdoLVH;
        private RadioButton rdoLVQ;
        private RadioButton rdoLVM;
        private RadioButton rdoLVL;
        private ComboBox cmbVer;
        private Label lblQRSizeUnit;
        private RadioButton rdoQZOff;
        private RadioButton rdoQZOn;
        private RTextBox txtQRReadFilePath;
        private RGradientButton btnQROutFolderPath;
        private RGradientButton btnQRReadFilePath;
        private Label label3;
        private Label label2;
        private RTextBox txtQROutFolderPath;
        private RPictureBox picFile;
        private RPictureBox picFolder;
        private ToolStrip status;
        private ToolStripLabel lblStatus;
        private ToolStripButton btnCancel;
        private ToolStripProgressBar progress;
        private Label label4;
        private RNumTextBox txtQRStartRow;
        private Label label6;
        private Label label5;
        private Panel panel2;
        private Panel panel1;
        private Label label7;
        private Label label8;
        private Label label11;
        private RGradientPanel pnlQRRead;
        private Label label17;
        private ComboBox cmbMode;
        private Label label15;
        private RGradientPanel pnlQROut;
        private Label label23;
        private Label lbl1D;
        private RDataGridView grdQRData;
        private RNumTextBox txtQRColumn;
        private Label label18;
        private RGradientButton btnMinHeight;
        private Label lblGS1Unit10;
        private Label lblMin2DHeight;
        private Label lblGS1Unit9;
        private Label lblMinSepHeight;
        private Label lblGS1Unit8;
        private Label lblMinHeight;
        private Label lblGS1Unit7;
        private Label lblMinModule;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label lblGS1Unit6;
        private Label lblGS1Unit5;
        private RNumTextBox txt2DHeight;
        private Label label20;
        private RNumTextBox txtSepHeight;
        private Label label21;
        private RNumTextBox txtGS1Height;
        private RNumTextBox txtGS1Module;
        private Label label22;
        private Label lblGS1Unit4;
        private Label lblGS1Unit3;
        private Label label30;
        private Label label33;
        private Label label44;
        private Label lblGS1Unit1;
        private RNumTextBox txtGS1QuietZone;
        private Label label42;
        private Label label47;
        private Label label45;
        private Panel panel3;
        private Panel panel8;
        private Panel pnlQRFileName;
        private Label label9;
        private RNumTextBox txtQRColumnFileName;
        private Panel pnlQR;
        private CheckBox chkQRAutoFileName;
        private TabControl tab;
        private TabPage tabQR;
        private TabPage tabGS1;
        private Label label10;
        private Panel panel4;
        private RadioButton rdoGS1FileTypeEps;
        private RadioButton rdoGS1FileTypeTiff;
        private RadioButton rdoGS1FileTypePng;
        private RadioButton rdoGS1FileTypeBmp;
        private RadioButton rdoGS1FileTypeGif;
        private RadioButton rdoGS1FileTypeJpeg;
        private Label label13;
        private Panel panel5;
        private RadioButton rdoQRFileTypeEps;
        private RadioButton rdoQRFileTypeTiff;
        private RadioButton rdoQRFileTypePng;
        private RadioButton rdoQRFileTypeBmp;
        private RadioButton rdoQRFileTypeGif;
        private RadioButton rdoQRFileTypeJpeg;
        private ComboBox cmbGS1DataBar;
        private RadioButton rdoQRColorBit32;
        private RadioButton rdoQRColorBit24;
        private RadioButton rdoQRColorBit8;
        private RadioButton rdoQRColorBit4;
        private RadioButton rdoQRColorBit1;
        private RGradientPanel rGradientPanel1;
        private Panel pnlQRColorBit;
        private Label lblQRColorBit;
        private Label lblGS1ColorBit;
        private Panel pnlGS1ColorBit;
        private RadioButton rdoGS1ColorBit32;
        private RadioButton rdoGS1ColorBit1;
        private RadioButton rdoGS1ColorBit24;
        private RadioButton rdoGS1ColorBit4;
        private RadioButton rdoGS1ColorBit8;
        private Label label28;
        private Panel panel13;
        private PictureBox picQRColorBG;
        private Label label14;
        private PictureBox picQRColorCell;
        private Label label19;
        private Label label34;
        private RNumTextBox txtQRDpi;
        private Label label35;
        private Panel panel14;
        private PictureBox picGS1ColorBG;
        private Label label36;
        private PictureBox picGS1ColorBar;
        private Label label41;
        private Label lblQRDpi;
        private RNumTextBox txtGS1Dpi;
        private Label label51;
        private Label lblGS1Dpi;
        private Panel pnlMain;
        private GroupBox grpStacked;
        private Panel pnlStackedHeight;
        private Label lblGS1Unit12;
        private Label lblMinStackUnderHeight;
        private Label label54;
        private Label lblGS1Unit14;
        private RNumTextBox txtStackUnderHeight;
        private Label label56;
        private Label lblGS1Unit11;
        private Label lblMinStackSepHeight;
        private Label label58;
        private Label lblGS1Unit13;
        private RNumTextBox txtStackSepHeight;
        private Label label60;
        private RGradientButton btnQRReload;
        private Label label16;
        private Label label53;
        private ComboBox cmbSegument;
        private Label label37;
        private Panel pnlSegument;
        private Panel pnlQRDpi;
        private Panel pnlGS1Dpi;
        private Label label48;
        private RGradientPanel pnlGS1Out;
        private Label label12;
        private RTextBox txtGS1OutFolderPath;
        private Label label29;
        private RPictureBox rPictureBox1;
        private RGradientButton btnGS1OutFolderPath;
        private RGradientPanel pnlGS1Read;
        private RGradientButton btnGS1Reload;
        private CheckBox chkGS1AutoFileName;
        private Panel panel6;
        private Panel pnlGS1FileName;
        private Label label31;
        private RNumTextBox txtGS1ColumnFileName;
        private Panel pnl2D;
        private CheckBox chk2D;
        private RNumTextBox txtGS1Column2D;
        private Panel pnl1D;
        private Label label32;
        private RNumTextBox txtGS1Column;
        private RDataGridView grdGS1Data;
        private Label label38;
        private Label label39;
        private RGradientButton btnGS1ReadFilePath;
        private Label label40;
        private RNumTextBox txtGS1StartRow;
        private Label label43;
        private RPictureBox rPictureBox2;
        private Label label46;
        private RTextBox txtGS1ReadFilePath;
        private Label label50;
        private Label label1;
        private Panel panel16;
        private Label label49;
        private Panel panel15;
        private RGradientButton btnGS1Sheet;
        private RTextBox txtGS1Sheet;
        private Label label52;
        private RGradientButton btnQRSheet;
        private RTextBox txtQRSheet;
        private Label label57;
        private Panel pnlQRSheet;
        private Panel pnlGS1Sheet;
        private TabPage tabJan;
        private Panel panel10;
        private Label label71;
        private Panel pnlSize;
        private RNumTextBox txtJanModule;
        private Label label95;
        private Label label97;
        private Label lblJanUnit2;
        private Label lblJanUnit3;
        private Label label103;
        private RNumTextBox txtJanHeight;
        private Label label75;
        private RNumTextBox txtJanQuietZone;
        private Label lblJanUnit1;
        private Panel pnlJanDpi;
        private RNumTextBox txtJanDpi;
        private Label label61;
        private Label label62;
        private Label label63;
        private Panel panel12;
        private Label label64;
        private PictureBox picJanColorBG;
        private Label label65;
        private PictureBox picJanColorBar;
        private Label label66;
        private Label lblJanColorBit;
        private Panel pnlJanColorBit;
        private RadioButton rdoJanColorBit32;
        private RadioButton rdoJanColorBit1;
        private RadioButton rdoJanColorBit24;
        private RadioButton rdoJanColorBit4;
        private RadioButton rdoJanColorBit8;
        private Label label68;
        private Panel panel18;
        private RadioButton rdoJanFileTypeEps;
        private RadioButton rdoJanFileTypeTiff;
        private RadioButton rdoJanFileTypePng;
        private RadioButton rdoJanFileTypeBmp;
        private RadioButton rdoJanFileTypeGif;
        private RadioButton rdoJanFileTypeJpeg;
        private Label label74;
        private Label label70;
        private Label label72;
        private ComboBox cmbCheckDigit;
        private CheckBox chkFlat;
        private RGradientPanel pnlJanRead;
        private Panel pnlJanSheet;
        private RGradientButton btnJanSheet;
        private RTextBox txtJanSheet;
        private Label label73;
        private RGradientButton btnJanReload;
        private CheckBox chkJanAutoFileName;
        private Panel panel21;
        private Panel pnlJanFileName;
        private Label label77;
        private RNumTextBox txtJanColumnFileName;
        private Panel panel24;
        private Label label78;
        private RNumTextBox txtJanColumn;
        private RDataGridView grdJanData;
        private Label label79;
        private Label label80;
        private RGradientButton btnJanReadFilePath;
        private Label label81;
        private RNumTextBox txtJanStartRow;
        private Label label82;
        private RPictureBox rPictureBox3;
        private Label label83;
        private RTextBox txtJanReadFilePath;
        private Label label69;
        private Label label84;
        private RGradientPanel rGradientPanel2;
        private Label label85;
        private RTextBox txtJanOutFolderPath;
        private Label label86;
        private RPictureBox rPictureBox4;
        private RGradientButton btnJanOutFolderPath;
        private ComboBox cmbSize;
        private Label label89;
        private Label lblSizeTitle;
        private Label label59;
        private Label label76;
        private RNumTextBox txtJanHeightS;
        private Label label90;
        private Panel pnlJanSSize;
        private CheckBox chkUnderString;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMain()
        {
            // DoubleBuffered is set after the designer code has created the controls, and applies
            // to the form's own painting.
            InitializeComponent();
            DoubleBuffered = true;

            #region 起動プロセスの場合
            // Any failure in this block is swallowed, for example a non-numeric argument, an id
            // with no running process, or a process that cannot be killed. Startup then continues
            // normally.
            try
            {
                // 開始時のコマンドラインオプションの取得 
                string[] cmds = Environment.GetCommandLineArgs();
                // GetCommandLineArgs puts the program path at index 0, so a count of 2 means
                // exactly one user argument. With no arguments, or with more than one, nothing is
                // killed.
                if (cmds.Count() == 2)
                {
                    // int.Parse throws FormatException or OverflowException on bad input, and the
                    // empty catch below absorbs it.
                    int id = int.Parse(cmds[1]);
                    // GetProcessById throws ArgumentException when no process has that id, which
                    // is also caught, so Kill is skipped.
                    Process proc = System.Diagnostics.Process.GetProcessById(id);
                    proc.Kill();
                }
            }
            catch { }
            #endregion

            #region Version
            // Runs before the tab setup, so the title already carries the version suffix when the
            // rest of the constructor runs.
            SetVersion();
            #endregion

            #region 色の読込
            // Each tab is made the selected tab before its column text box is passed to
            // SetTxtColumnColor. The QR tab is selected last, so the form opens on the QR tab.
            tab.SelectedTab = tabQR;
            SetTxtColumnColor(txtQRColumn);
            tab.SelectedTab = tabGS1;
            SetTxtColumnColor(txtGS1Column);
            tab.SelectedTab = tabJan;
            SetTxtColumnColor(txtJanColumn);
            tab.SelectedTab = tabQR;
            #endregion

            #region QR初期化
            // The three Init methods only tag controls and set default selections. They must run
            // before GetRegstry, so that anything it assigns to these controls replaces the
            // defaults.
            InitQRSetting();
            #endregion

            #region GS1初期化
            InitGS1DataBarSetting();
            #endregion

            #region Jan初期化
            InitJanSetting();
            #endregion

            #region Registry
            // Called after every default is in place and before the status strip is hidden.
            GetRegstry();
            #endregion

            #region Status非表示
            // The status strip holds the cancel button, status label and progress bar, and it
            // starts hidden.
            status.Visible = false;
            #endregion
        }

        /// <summary>
        /// QRの設定値を初期化
        /// </summary>
        void InitQRSetting()
        {
            // Each radio button's Tag holds the matching enum value as a boxed int, so the
            // selected option can be read back as a number from whichever button is checked.
            rdoQRFileTypeBmp.Tag = (int)EnumFileType.Bmp;
            rdoQRFileTypeJpeg.Tag = (int)EnumFileType.Jpeg;
            rdoQRFileTypePng.Tag = (int)EnumFileType.Png;
            rdoQRFileTypeTiff.Tag = (int)EnumFileType.Tiff;
            rdoQRFileTypeGif.Tag = (int)EnumFileType.Gif;
            rdoQRFileTypeEps.Tag = (int)EnumFileType.Eps;
            rdoQRColorBit1.Tag = (int)EnumColorBit.ColorBit1;
            rdoQRColorBit4.Tag = (int)EnumColorBit.ColorBit4;
            rdoQRColorBit8.Tag = (int)EnumColorBit.ColorBit8;
            rdoQRColorBit24.Tag = (int)EnumColorBit.ColorBit24;
            rdoQRColorBit32.Tag = (int)EnumColorBit.ColorBit32;
            // The error-level enum comes from the DalraNor.PrineRio.REnum namespace. Its values
            // are stored the same way as the file-type and color-bit tags.
            rdoLVL.Tag = (int)DalraNor.PrineRio.REnum.EnumLevel.L;
            rdoLVM.Tag = (int)DalraNor.PrineRio.REnum.EnumLevel.M;
            rdoLVQ.Tag = (int)DalraNor.PrineRio.REnum.EnumLevel.Q;
            rdoLVH.Tag = (int)DalraNor.PrineRio.REnum.EnumLevel.H;

            // Index 0 picks the first list entry. This throws if the combo list is empty.
            cmbVer.SelectedIndex = 0;
            cmbMode.SelectedIndex = 0;
        }
        /// <summary>
        /// GS1DataBarの設定値を初期化
        /// </summary>
        void InitGS1DataBarSetting()
        {
            rdoGS1FileTypeBmp.Tag = (int)EnumFileType.Bmp;
            rdoGS1FileTypeJpeg.Tag = (int)EnumFileType.Jpeg;
            rdoGS1FileTypePng.Tag = (int)EnumFileType.Png;
            rdoGS1FileTypeTiff.Tag = (int)EnumFileType.Tiff;
            rdoGS1FileTypeGif.Tag = (int)EnumFileType.Gif;
            rdoGS1FileTypeEps.Tag = (int)EnumFileType.Eps;
            rdoGS1ColorBit1.Tag = (int)EnumColorBit.ColorBit1;
            rdoGS1ColorBit4.Tag = (int)EnumColorBit.ColorBit4;
            rdoGS1ColorBit8.Tag = (int)EnumColorBit.ColorBit8;
            rdoGS1ColorBit24.Tag = (int)EnumColorBit.ColorBit24;
            rdoGS1ColorBit32.Tag = (int)EnumColorBit.ColorBit32;

            // The DataBar list order must match EnumGS1DataBar, because the enum value is used
            // as the index.
            cmbGS1DataBar.SelectedIndex = (int)EnumGS1DataBar.Omnidirectional;
            // Sets the QR tab's version and mode combos to index 0 again, the same values
            // InitQRSetting already set.
            cmbVer.SelectedIndex = 0;
            cmbMode.SelectedIndex = 0;
        }
        /// <summary>
        /// Janの設定値を初期化
        /// </summary>
        void InitJanSetting()
        {
            // The JAN tab uses the same file-type and color-bit tag scheme as the QR and GS1 tabs,
            // so the same enum values identify the same choices on every tab.
            rdoJanFileTypeBmp.Tag = (int)EnumFileType.Bmp;
            rdoJanFileTypeJpeg.Tag = (int)EnumFileType.Jpeg;
            rdoJanFileTypePng.Tag = (int)EnumFileType.Png;
            rdoJanFileTypeTiff.Tag = (int)EnumFileType.Tiff;
            rdoJanFileTypeGif.Tag = (int)EnumFileType.Gif;
            rdoJanFileTypeEps.Tag = (int)EnumFileType.Eps;
            rdoJanColorBit1.Tag = (int)EnumColorBit.ColorBit1;
            rdoJanColorBit4.Tag = (int)EnumColorBit.ColorBit4;
            rdoJanColorBit8.Tag = (int)EnumColorBit.ColorBit8;
            rdoJanColorBit24.Tag = (int)EnumColorBit.ColorBit24;
            rdoJanColorBit32.Tag = (int)EnumColorBit.ColorBit32;

            // The check-digit combo starts on its first entry.
            cmbCheckDigit.SelectedIndex = 0;
        }
        /// <summary>
        /// Form閉じた後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the form has closed, so the controls still hold their final values when
            // SetRegstry reads them.
            SetRegstry();
        }

        private void SetVersion()
        {
            // Starts empty, so if the registry lookup fails, only the fixed suffix is appended to
            // the title.
            string versionText = "";
            try
            {
                // The key under LocalMachine is opened read-only. If the key does not exist,
                // OpenSubKey returns null and GetSubKeyNames throws, which the empty catch
                // absorbs.
                using (Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Melvatec\BarcodeDotImageV1.0\", false))
                {
                    // The first subkey name returned is taken as the version string.
                    string[] versions = reg.GetSubKeyNames();
                    if (versions.Length > 0)
                    {
                        versionText = " Ver " + System.Text.RegularExpressions.Regex.Matches(versions[0], @"^\d*.\d*.\d*")[0].Value;
                    }
                }
            }
            catch { }
            // The suffix is appended whether or not a version was found, so the title always ends
            // with it.
            versionText += " デモ版";
            this.Text += versionText;
        }
    }
}
