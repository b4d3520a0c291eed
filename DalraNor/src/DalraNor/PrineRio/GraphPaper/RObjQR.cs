/*
 * Holds the settings of one QR code object on the graph paper panel and draws it. The settings
 * cover the code type, separator, column flags, mode, error correction level, version, linking,
 * character encoding, encryption, rotation, alignment and sizes. The constructor fills every
 * setting with a default. Equals, GetHashCode and Assign each extend the base class over the same
 * set of fields. SaveData appends the fields in a fixed order and LoadData reads them back in that
 * order, filling defaults for fields that older file versions lack. Paint draws a text placeholder
 * in Layout mode; in other modes DrawQR hands rendering to RQRCode, clipped to the object's
 * rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalraNor.PrineRio.GraphPaper
{
    /// <summary>
    /// QRコードのオブジェクトを格納したクラスです。
    /// </summary>
    public class RObjQR : RObjShape, IEquatable<RObjQR>
    {

        /// <summary>
        /// Only the Version property returns this; LoadData does not read it and instead compares
        /// the filever argument it is given.
        /// </summary>
        private const string version = "2.00";
        /// <summary>ファイルバージョンを返します
        /// </summary>
        public string Version
        {
            get { return version; }
        }
        /// <summary>ID　作ったらIDを付与します
        /// </summary>
        public override Int32 Id
        {
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }

        /// <summary>オブジェクトの種類ID
        /// </summary>
        public override string KindName
        {
            get { return "Q"; }
        }

        /// <summary>バーコードの種類
        /// </summary>
        public virtual REnum.EnumBarcode Barcode
        {
            get { return REnum.EnumBarcode.QR; }
        }
        /// <summary>QRコードの形式
        /// </summary>
        public virtual REnum.EnumQROption QRType { get; set; }

        /// <summary>QRコードの区切り文字
        /// </summary>
        public virtual EnumQRSeparator QRSeparator { get; set; }

        /// <summary>区切り文字の文字列
        /// </summary>
        public static String[] QRSeparatorString
        {
            // A new array is built on every get, so callers cannot change the table for others.
            // Index i matches EnumQRSeparator value i; for example Comma (2) gives "," and CRLF
            // (3) gives "\r\n".
            get { return new String[] { "", "\t", ",", "\r\n", "\r", "\n" }; }
        }

        /// <summary>使用する列のチェックリスト
        /// </summary>
        virtual public Boolean[] ColumnCheck
        {
            // The getter returns a copy, so editing the returned array does not change this
            // object. The setter keeps the given array itself, so later edits by the caller do
            // show here; Assign passes a clone for that reason.
            get { return (Boolean[])columnChecks.Clone(); }
            set { columnChecks = value; }
        }
        /// <summary>
        /// Ten flags with only the first set. LoadData restores this same default for files at
        /// version 2.00 or earlier.
        /// </summary>
        private Boolean[] columnChecks = new Boolean[] { true, false, false, false, false, false, false, false, false, false };

        /// <summary>文字生成モード
        /// </summary>
        virtual public REnum.EnumMode Mode { get; set; }

        /// <summary>エラー訂正レベル
        /// </summary>
        virtual public REnum.EnumLevel Level { get; set; }

        /// <summary>バージョン指定
        /// </summary>
        virtual public Int32 VersionLock { get; set; }

        /// <summary>繋げるQRコードの数
        /// </summary>
        virtual public Int32 LinkCount { get; set; }

        /// <summary>QRコードの連結箇所
        /// </summary>
        virtual public Int32 LinkId { get; set; }

        /// <summary>文字コード
        /// </summary>
        virtual public REnum.EnumCharEx CharEx { get; set; }

        /// <summary>暗号化の設定
        /// </summary>
        virtual public REnum.EnumEncryption Encryption { get; set; }

        /// <summary>暗号化に使用するパスワード
        /// </summary>
        virtual public String Password { get; set; }

        /// <summary>回転の状態
        /// </summary>
        virtual public EnumRotation Rotate { get; set; }

        /// <summary>配置　（アンカー）
        /// </summary>
        virtual public ContentAlignment QRAlign { get; set; }

        /// <summary>セル単位とQR単位のどちらを指定するか
        /// </summary>
        virtual public EnumSettingKind SettingKind { get; set; }

        /// <summary>簡易サイズ指定
        /// </summary>
        virtual public Int32 EasySize { get; set; }

        /// <summary>1セルの辺
        /// </summary>
        virtual public double CellSize { get; set; }

        /// <summary>QR全体の配置サイズ
        /// </summary>
        virtual public double WholeSize { get; set; }

        /// <summary>横幅
        /// </summary>
        virtual public Int32 CorrectWidth { get; set; }

        /// <summary>高さ
        /// </summary>
        virtual public Int32 CorrectHeight { get; set; }

        /// <summary>外枠の余白
        /// </summary>
        virtual public Double QuietZone { get; set; }

        /// <summary>表示文字列
        /// </summary>
        public override String DrawData
        {
            // The stored text keeps escape sequences, and the getter turns backslash-n into CR+LF,
            // backslash-t into a tab and a doubled backslash into one. The setter stores the value
            // unchanged, so a value read back can differ from the one set: setting a, backslash,
            // n, b reads back as "a\r\nb".
            get { return base.DrawData.Replace("\\n", "\r\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
            set { base.DrawData = value; }
        }

        /// <summary>QRコードの区切り文字を示す列挙体
        /// </summary>
        public enum EnumQRSeparator
        {
            /// <summary>区切り文字無し</summary>
            None = 0,

            /// <summary>タブ</summary>
            Tab = 1,

            /// <summary>カンマ</summary>
            Comma = 2,

            /// <summary>Windows標準の改行文字（CR+LF）</summary>
            CRLF = 3,

            /// <summary>MacOS標準の改行文字（CR）</summary>
            CR = 4,

            /// <summary>Unix標準の改行文字（LF）</summary>
            LF = 5
        }

        /// <summary>QRコードの設定種別を示す列挙体
        /// </summary>
        public enum EnumSettingKind
        {
            /// <summary>EasySize</summary>
            Easy = 0,

            /// <summary>CellSize</summary>
            CellSize = 1,

            /// <summary>WholeSize</summary>
            WholeSize = 2
        }

        /// <summary>QRコードの回転を示す列挙体
        /// </summary>
        public enum EnumRotation
        {
            /// <summary>回転なし</summary>
            None = 1,

            /// <summary>90°回転</summary>
            R90 = 2,

            /// <summary>180°回転</summary>
            R180 = 3,

            /// <summary>270°回転</summary>
            R270 = 4
        }

        /// <summary>QRコードのセルサイズの既定値
        /// </summary>
        public const double QR_CELL_SIZE = 0.33;

        /// <summary>QRコード全体サイズの既定値
        /// </summary>
        public const double QR_WHOLE_SIZE = 15.0;

        /// <summary>
        /// コンストラクタです。ここで指定するパラメータは、
        /// このクラスが扱うべき変数の初期値です。
        /// </summary>
        /// <param name="p">RGraphPaperPanelクラスのインスタンス</param>
        public RObjQR(RGraphPaperPanel p)
            : base(p)
        {
            // The base class reads Kind to know this is a QR object.
            base.Kind = RObjBase.EnumObjectKind.QR;

            // These defaults also apply to an object that LoadData later fills, for any field that
            // the file version does not carry.
            this.QRType = REnum.EnumQROption.QR;
            this.QRSeparator = EnumQRSeparator.None;
            this.Mode = REnum.EnumMode.Auto;
            this.Level = REnum.EnumLevel.M;
            this.VersionLock = 0;
            this.LinkCount = 0;
            this.LinkId = 0;
            this.CharEx = REnum.EnumCharEx.Off;
            this.Encryption = REnum.EnumEncryption.Off;
            this.Password = "";
            this.Rotate = EnumRotation.None;
            this.QRAlign = ContentAlignment.TopLeft;
            this.SettingKind = EnumSettingKind.Easy;
            this.EasySize = 1;
            this.CellSize = QR_CELL_SIZE;
            this.WholeSize = QR_WHOLE_SIZE;
            this.CorrectWidth = 0;
            this.CorrectHeight = 0;
            this.QuietZone = 0;

            // The QR object starts with no border or diagonal lines. RObjTableChildQR sets the
            // four borders back to Solid.
            this.LeftLine = EnumLineStyle.None;
            this.TopLine = EnumLineStyle.None;
            this.RightLine = EnumLineStyle.None;
            this.BottomLine = EnumLineStyle.None;
            this.DiagonalTB = EnumLineStyle.None;
            this.DiagonalBT = EnumLineStyle.None;
            this.Circle = EnumLineStyle.None;
        }


        #region " オブジェクトの等価判定 "

        /// <summary>
        /// RObjQR型オブジェクトの等価判定です
        /// </summary>
        /// <param name="other">比較対象のRObjQR型オブジェクト</param>
        /// <returns>内容が等価であれば true</returns>
        public bool Equals(RObjQR other)
        {
            // The base fields are checked first, so the QR-specific checks run only for objects
            // that already match there.
            if (other == null) { return false; }
            if (!base.Equals(other)) { return false; }

            Boolean b = true;

            b = b && other.Barcode.Equals(this.Barcode);
            b = b && other.QRType.Equals(this.QRType);
            b = b && other.QRSeparator.Equals(this.QRSeparator);

            // Each access to other.ColumnCheck makes a fresh copy. Arrays of different length make
            // the objects unequal at once, without checking the remaining fields.
            if (other.ColumnCheck.Length == this.columnChecks.Length)
            {
                for (int i = 0; i < this.columnChecks.Length; i++)
                {
                    b = b && other.ColumnCheck[i].Equals(this.columnChecks[i]);
                }
            }
            else { return false; }

            b = b && other.Mode.Equals(this.Mode);
            b = b && other.Level.Equals(this.Level);
            b = b && other.VersionLock.Equals(this.VersionLock);
            b = b && other.LinkCount.Equals(this.LinkCount);
            b = b && other.LinkId.Equals(this.LinkId);
            b = b && other.CharEx.Equals(this.CharEx);
            b = b && other.Encryption.Equals(this.Encryption);

            // The passwords are compared with String.CompareTo, which uses the current culture's
            // rules rather than ordinal equality; zero means equal.
            b = b && other.Password.CompareTo(this.Password) == 0;

            b = b && other.Rotate.Equals(this.Rotate);
            b = b && other.QRAlign.Equals(this.QRAlign);
            b = b && other.SettingKind.Equals(this.SettingKind);
            b = b && other.EasySize.Equals(this.EasySize);
            b = b && other.CellSize.Equals(this.CellSize);
            b = b && other.WholeSize.Equals(this.WholeSize);
            b = b && other.CorrectWidth.Equals(this.CorrectWidth);
            b = b && other.CorrectHeight.Equals(this.CorrectHeight);
            b = b && other.QuietZone.Equals(this.QuietZone);

            return b;
        }

        /// <summary>
        /// Object型オブジェクトの等価判定です
        /// </summary>
        /// <param name="obj">比較対象のObject型オブジェクト</param>
        /// <returns>内容が等価であれば true</returns>
        public override bool Equals(object obj)
        {
            // The exact runtime types must match, so a RObjQR never equals a RObjTableChildQR even
            // when every setting is the same.
            if (obj == null || this.GetType() != obj.GetType()) { return false; }
            return Equals((RObjQR)obj);
        }

        #endregion

        /// <summary>
        /// 各要素のハッシュコードをXOR演算したものです
        /// </summary>
        /// <returns>Int32型のハッシュ値</returns>
        public override int GetHashCode()
        {
            // Every field that Equals checks is included, so equal objects get equal hashes.
            // Barcode is constant for this class, so it adds the same value on every call.
            return base.GetHashCode() ^
                Barcode.GetHashCode() ^
                QRType.GetHashCode() ^
                QRSeparator.GetHashCode() ^
                GetColumnChecksHashCode() ^
                Mode.GetHashCode() ^
                Level.GetHashCode() ^
                VersionLock.GetHashCode() ^
                LinkCount.GetHashCode() ^
                LinkId.GetHashCode() ^
                CharEx.GetHashCode() ^
                Encryption.GetHashCode() ^
                Password.GetHashCode() ^
                Rotate.GetHashCode() ^
                QRAlign.GetHashCode() ^
                SettingKind.GetHashCode() ^
                EasySize.GetHashCode() ^
                CellSize.GetHashCode() ^
                WholeSize.GetHashCode() ^
                CorrectWidth.GetHashCode() ^
                CorrectHeight.GetHashCode() ^
                QuietZone.GetHashCode();
        }

        /// <summary>
        /// 使用する列のチェックリストの内容からハッシュ値を求めます
        /// </summary>
        /// <returns>Int32型のハッシュ値</returns>
        private int GetColumnChecksHashCode()
        {
            int h = 0;
            // The hash is shifted one bit per flag before the next flag is XORed in, so the
            // position of each set flag matters. For the default ten flags, with only the first
            // true, the value is 1 shifted nine times, which gives 512.
            foreach (Boolean c in columnChecks) { h = (h << 1) ^ c.GetHashCode(); }
            return h;
        }

        /// <summary>
        /// このクラスの内容を他のRObjQR型オブジェクトへコピーします。
        /// </summary>
        /// <param name="obj">代入先のRObjQR型オブジェクト</param>
        public override void Assign(RObjBase obj)
        {
            // The cast throws InvalidCastException if obj is not a RObjQR. Barcode is not copied
            // because it is a computed value.
            base.Assign(obj);
            RObjQR o = (RObjQR)obj;

            o.QRType = QRType;
            o.QRSeparator = QRSeparator;
            // The target gets its own copy, so the two objects do not share one flag array.
            o.ColumnCheck = (Boolean[])this.columnChecks.Clone();
            o.Mode = Mode;
            o.Level = Level;
            o.VersionLock = VersionLock;
            o.LinkCount = LinkCount;
            o.LinkId = LinkId;
            o.CharEx = CharEx;
            o.Encryption = Encryption;
            o.Password = Password;
            o.Rotate = Rotate;
            o.QRAlign = QRAlign;
            o.SettingKind = SettingKind;
            o.EasySize = EasySize;
            o.CellSize = CellSize;
            o.WholeSize = WholeSize;
            o.CorrectWidth = CorrectWidth;
            o.CorrectHeight = CorrectHeight;
            o.QuietZone = QuietZone;
        }

        /// <summary>
        /// このオブジェクトを構成するプロパティを配列に格納して返します。
        /// 返された配列をファイルに記録することで、オブジェクトを保存できます。
        /// </summary>
        /// <returns>保存対象のプロパティを格納したArrayList型配列</returns>
        public override ArrayList SaveData()
        {
            // The order here must match LoadData exactly. Barcode is written even though it is
            // constant, and LoadData skips its slot. columnChecks is added as the live array, not
            // as a copy.
            ArrayList al = base.SaveData();

            al.Add(Barcode);
            al.Add(QRType);
            al.Add(QRSeparator);
            al.Add(columnChecks);
            al.Add(Mode);
            al.Add(Level);
            al.Add(VersionLock);
            al.Add(LinkCount);
            al.Add(LinkId);
            al.Add(CharEx);
            al.Add(Encryption);
            al.Add(Password);
            al.Add(Rotate);
            al.Add(QRAlign);
            al.Add(SettingKind);
            al.Add(EasySize);
            al.Add(CellSize);
            al.Add(WholeSize);
            al.Add(CorrectWidth);
            al.Add(CorrectHeight);
            al.Add(QuietZone);
            return al;
        }

        /// <summary>
        /// このオブジェクトを構成するためのパラメータを配列から抽出し、プロパティへ格納して返します。
        /// </summary>
        /// <param name="filever">ファイルバージョン</param>
        /// <param name="al">プロパティを格納した配列</param>
        /// <returns>処理完了時点での配列の添え字</returns>
        public override int LoadData(string filever, ArrayList al)
        {
            // The base returns the index where its data ends. The increment skips the Barcode slot
            // that SaveData wrote.
            Int32 i = base.LoadData(filever, al);
            i++;

            // filever is parsed as a decimal with the current culture, and text that is not a
            // number throws FormatException. Files below 5.00 carry no QRType entry, so the type
            // is forced to QR and the index does not move.
            if (decimal.Parse(filever) < 5.00M) { this.QRType = REnum.EnumQROption.QR; }
            else { this.QRType = (REnum.EnumQROption)al[i++]; }

            // Files at 2.00 or earlier carry neither the separator nor the column flags, so both
            // take the constructor defaults and no list slots are used.
            if (decimal.Parse(filever) <= 2.00M)
            {
                this.QRSeparator = EnumQRSeparator.None;
                this.columnChecks = new bool[] { true, false, false, false, false, false, false, false, false, false };
            }
            else
            {
                this.QRSeparator = (EnumQRSeparator)al[i++];
                this.columnChecks = (Boolean[])al[i++];
            }

            // For versions that compare below "4.00" as strings, the checked flags become the
            // Columns list: each flag j that is set keeps Columns[j]. For example, flags set at 0
            // and 2 give a Columns array holding the old Columns[0] and Columns[2].
            if (String.Compare(filever, "4.00") < 0)
            {
                // Ver3.4までは0～9列の選択ができたのでデータ移行
                var l = new List<Int32>();
                for (var j = 0; j < this.columnChecks.Length; j++)
                {
                    if (this.columnChecks[j]) { l.Add(Columns[j]); }
                }
                Columns = l.ToArray();
            }

            // The remaining fields are read in SaveData order with direct casts. An entry of the
            // wrong type throws InvalidCastException.
            this.Mode = (REnum.EnumMode)al[i++];
            this.Level = (REnum.EnumLevel)al[i++];

            this.VersionLock = (Int32)al[i++];
            this.LinkCount = (Int32)al[i++];
            this.LinkId = (Int32)al[i++];
            this.CharEx = (REnum.EnumCharEx)al[i++];
            this.Encryption = (REnum.EnumEncryption)al[i++];
            this.Password = (String)al[i++];

            this.Rotate = (EnumRotation)al[i++];
            this.QRAlign = (ContentAlignment)al[i++];
            this.SettingKind = (EnumSettingKind)al[i++];
            this.EasySize = (Int32)al[i++];
            this.CellSize = (double)al[i++];
            this.WholeSize = (double)al[i++];
            this.CorrectWidth = (Int32)al[i++];
            this.CorrectHeight = (Int32)al[i++];
            this.QuietZone = (Double)al[i++];

            // This is the index just past the last item read, where RObjTableChildQR continues
            // reading.
            return i;
        }

        /// <summary>
        /// QRコードを描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクト</param>
        /// <param name="dpi">物理ディスプレイのDPI情報</param>
        /// <param name="printerDpi">プリンタのDPI情報</param>
        /// <param name="mode">画面アドレスの取得方法</param>
        public override void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Later calls draw over earlier ones: background, then content, then shape, frame and
            // focus mark. Layout mode shows the text instead of the QR code.
            DrawBackGround(g, dpi, mode);
            if (mode == RGraphPaperPanel.EnumDispMode.Layout) { DrawText(g, dpi, mode); }
            else { DrawQR(g, dpi, printerDpi, mode); }
            DrawShape(g, dpi, mode);
            DrawFrame(g, dpi, mode);
            DrawObjectFocus(g, dpi, mode);
        }

        /// <summary>
        /// QRコードを描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクト</param>
        /// <param name="dpi">物理ディスプレイのDPI情報</param>
        /// <param name="printerDpi">プリンタのDPI情報</param>
        /// <param name="mode">画面アドレスの取得方法</param>
        virtual public void DrawQR(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // DrawQR may also be called on its own, so Layout mode is rejected here as well.
            if (mode == RGraphPaperPanel.EnumDispMode.Layout) { return; }

            // The caller's clip is saved and restored in finally, so the narrower clip set below
            // does not affect later drawing, even if RQRCode throws.
            RectangleF clip = g.ClipBounds;
            try
            {
                // On screen the object's logical ClientRectangle is used, and the panel DPI goes
                // to DrawPreview together with printerDpi.
                if (mode != RGraphPaperPanel.EnumDispMode.Print)
                {
                    // ClientRectangleは、描画上の論理アドレスです。
                    Rectangle rect = ClientRectangle;
                    CalcRectangleAtLine(ref rect, dpi, mode);   // 線の座標を算出します。


                    // Graphicsにはクリッピングのレベルが設定されています。
                    // あらかじめ描画領域にクリッピングを設定してある場合、精密な領域指定は不要です。
                    // 複合クリップモード(既存クリップ範囲との重複)にて、描画可能領域を設定します。
                    g.SetClip(RectangleF.Intersect(g.ClipBounds, rect));

                    RQRCode.DrawPreview(g, rect, dpi, printerDpi, this);
                }
                else // プリンタ
                {
                    // プリンタ出力位置は物理アドレスです。
                    Int32 tx = CustomClass.RResolution.Mm2PixAtDpi(MMLeft, dpi.Width);
                    // For printing, the millimetre position is turned into device pixels at the
                    // given dpi.
                    Int32 ty = CustomClass.RResolution.Mm2PixAtDpi(MMTop, dpi.Height);

                    // オブジェクトのサイズを更新します。
                    Int32 w = CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Right, dpi.Width) - tx;
                    // The size is taken as the converted right and bottom edges minus the
                    // converted left and top, so the edges land where their own pixel conversion
                    // puts them.
                    Int32 h = CustomClass.RResolution.Mm2PixAtDpi(MMRectangle.Bottom, dpi.Height) - ty;

                    // 印刷用のRectangleを計算します。
                    Rectangle rect = new Rectangle(tx + OffsetX, ty + OffsetY, w, h);

                    // テキスト出力用の情報
                    // FontSize情報を計算して更新します。
                    RectangleF mmrect = new RectangleF((float)(MMLeft + OffsetMMX), (float)(MMTop + OffsetMMY), (float)MMWidth, (float)MMHeight);

                    // The pixel offsets were added above after w and h were taken, so the
                    // rectangle shifts without changing its size. The millimetre offsets go into
                    // mmrect for DrawPrinter.
                    CalcRectangleAtLine(ref rect, dpi, mode);   // 線の座標を算出します。

                    // Graphicsにはクリッピングのレベルが設定されています。
                    // あらかじめ描画領域にクリッピングを設定してある場合、精密な領域指定は不要です。
                    // 複合クリップモード(既存クリップ範囲との重複)にて、描画可能領域を設定します。
                    g.SetClip(RectangleF.Intersect(g.ClipBounds, rect));

                    RQRCode.DrawPrinter(g, rect, mmrect, dpi, this);
                }
            }
            finally { g.SetClip(clip, CombineMode.Replace); }
        }

        /// <summary>
        /// 指定したインデックスのセル幅を返します
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>指定したインデックスのセル幅</returns>
        static public double GetCellWidth(Int32 index)
        {
            // Index 0 gives 0.264, index 2 gives 0.495, and index 1 or any other value, including
            // a negative one, gives QR_CELL_SIZE (0.33).
            double ret = 0.0;

            // パネルにあわせてセル幅計算
            if (index == 0) { ret = 0.264; }
            else if (index == 1) { ret = QR_CELL_SIZE; }
            else if (index == 2) { ret = 0.495; }
            else { ret = QR_CELL_SIZE; }
            return ret;
        }

    }

}
