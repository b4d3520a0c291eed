using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace CustomComponent
{
	/// <summary>
	/// Grdt の概要の説明です。
	/// グラデーションパネル
	/// </summary>
	public class RGradientPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// ミリメートルからインチ
		/// </summary>
		public const double MM_PER_INCH = 25.4;

		/// <summary>
		/// 管理バージョン
		/// </summary>
		private const string version = "1.02";

		#region スクリーン解像度取得用関数
		/// <summary>
		/// DPI(dot per inch)で返す指標
		/// </summary>
		public enum EnumDeviceCapsCommands 
		{
			/// <summary>DDK ドライバのバージョン</summary>
			DRIVERVERSION = 0,
			/// <summary>HORZRES/VERTRES テクノロジ タイプ
			///		DT_CHARSTREAM = 4 文字ストリーム, PCL 0 など
			///		DT_METAFILE = 3 メタファイル, WMF 1
			///		DT_DISPFILE = 6 ディスプレイファイル 2
			///		DT_RASCAMERA = 3
			///		DT_RASDISPLAY = 1
			///		DT_RASPRINTER = 2
			///		DT_RASPRINTER(ドット単位の)ラスタディスプレイのテクノロジ タイプ
			///		DT_PLOTTER(ベクトル)プロッタ
			///		DT_RASPRINTER(ドット単位の)ラスタプリンタ
			///		DT_RASCAMERA(ドット棟上の)ラスタビデオカメラ
			///		DT_CHARSTREAM(キャラクタストリーム)、PCL
			///		DT_METAFILE(ベクトル)メタファイル グラフィックメタファイル
			///		DT_DISPFILE(ベクトル)ディスプレイファイル
			/// </summary>
			TECHNOLOGY = 2,
			/// <summary>物理サイズ mm</summary>
			HORZSIZE = 4,
			/// <summary>物理サイズ mm</summary> 
			VERTSIZE = 6,
			/// <summary>デバイスの水平方向のサイズ pels</summary>
			HORZRES = 8,
			/// <summary>デバイスの垂直方向のサイズ pels</summary>
			VERTRES = 10,
			/// <summary>ピクセルあたりのビット数</summary>
			BITSPIXEL = 12,
			/// <summary>プレーン数</summary>
			PLANES = 14,
			/// <summary>デバイスがサポートするブラシ数</summary>
			NUMBRUSHES = 16,
			/// <summary>デバイスがサポートする Pen 数</summary>
			NUMPENS = 18,
			///<summary>VECTORデバイスで使われてないので無意味 </summary>
			NUMMARKERS = 20,
			/// <summary>デバイスがサポートする Font 数 </summary>
			NUMFONTS = 22,
			/// <summary>デバイスがサポートする Color 数 </summary>
			NUMCOLORS = 24,
			/// <summary>デバイスからプライベートデータを保持するのに必要な（visit?）バイト数</summary>
			PDEVICESIZE = 26,
			///acceptable CURVECAPS values
			/// <summary>曲線機能
			///		CC_NONE = 0 デバイスが曲線をサポートしない
			///		CC_CHORD = 4 デバイスが chords をサポートしている 
			///		CC_CIRCLES = 1 デバイスが (円和楕円を描くことをサポートしている)
			///		CC_ELLIPSES = 8 デバイスが Ellipses をサポートしている
			///		CC_INTERIORS = 128 デバイスが Interiors をサポートしている 
			///		CC_PIE = 2 デバイスが pies をサポートしている 
			///		CC_ROUNDRECT = 16 デバイスが RoundRect をサポートしている 
			///		CC_STYLED = 64 デバイスが payle をサポートしている 
			///		CC_WIDE = 32 デバイスが wide borders をサポートしている
			///		CC_WIDESTYLED = 65536 デバイスが スタイルの細いペンで線を描くことができる
			/// </summary>
			CURVECAPS = 28 ,
			///acceptable LINECAPS values
			/// <summary>
			/// 線機能
			///		LC_NONE = 0デバイスは線をサポートしない
			///		LC_INTERIORS = 128 デバイスが interior をサポートしている
			///		LC_MARKER = 2 デバイスは markers を辺足身
			///		LC_POLYLINE = 4 デバイスが polylines をサポートしている
			///		LC_POLYMARKER = 8 デバイスが PolyMarkers をサポートしている
			///		LC_STYLED = 32 デバイスが payle をサポートしている
			///		LC_WIDE = 16 デバイスが wide borders をサポートしている
			///		LC_WIDESTYLED = 64 デバイスが スタイルの wide borders で線を描くことができる
			/// </summary>
			LINECAPS = 30 , 
			///acceptable POLYGONALCAPS values
			/// <summary>
			/// 多角形機能
			///		PC_NONE = 0 デバイスが 多角形をサポートしていない
			///		PC_INTERIORS = 1 デバイスが interior をサポートしている
			///		PC_POLYGON = 2 デバイスが alternate-fill のステアリング(レート計算の)多角形をサポートしている
			///		PC_RECTANGLE = 4 デバイスが rectangles をサポートしている 
			///		PC_SCANLINE = 16 デバイスが 単一スキャンラインとしての楕円をサポートしている
			///		PC_STYLED = 8 デバイスが エリア分割された多角形をサポートしている
			///		PC_WIDE = 32 デバイスが 広い borders の付いた多角形をサポートしている 
			///		PC_WIDESTYLED = 65536 デバイスが スタイルの付いた広い boerders を使って多角形を描くことができる
			///		PC_WINDPOLYGON = 64 デバイスが winding-fill のステアリング(レート計算の)多角形をサポートしている
			/// </summary>
			POLYGONALCAPS = 32 ,
			///acceptable TEXTCAPS values 
			/// <summary>
			/// テキスト機能
			///		TC_CP_STROKE = 32768 デバイスが ストローク文字をクリップブースの強さ単位の正確さにどのくらい近づけることが出来るか
			///		TC_CR_90 = 65536 デバイスが 90度回転した文字列をクリップされた精度まで近づけることが出来る
			///		TC_CR_ANY = 131072 デバイスが 任意角回転した文字列をクリップされた精度まで近づけることが出来る
			///		TC_EA_DOUBLE = 512 デバイスが double weights をシミュレートできる
			///		TC_IA_ABLE = 1024 デバイスが italics をシミュレートできる
			///		TC_OP_CHARACTER = 1 デバイスが character ごとのクリッピングをサポートしている
			///		TC_OP_STROKE = 2 デバイスが ストローク単位の正確さでのクリッピングをサポートしている
			///		TC_RA_ABLE = 64 デバイスが ラスタフォントをサポートしている
			///		TC_RESERVED = 251 TextOut機能を使用している
			///		TC_RESERVED = 256 フォントのデザイン(再定義)を使用している
			///		TC_RESERVED = 384
			///		TC_RESERVED = 4
			///		TC_RESERVED = 8
			///		TC_RESERVED = 16
			///		TC_RESERVED = 128
			///	デバイスが将来使用されるように予備か、予約
			///		TC_RESERVED 2048
			///		TC_RESERVED 4096
			///		TC_RESERVED 16384
			///		TC_SA_CONTIN デバイスが 非整数(non-integer)の文字の大きさをサポートしている
			///		TC_SA_DOUBLE デバイスが 倍の文字の大きさをサポートしている
			///		TC_SA_INTEGER デバイスが 整数の文字の大きさだけをサポートしている
			///		TC_SO_ABLE デバイスが 垂直方向にテキストを出力するとき、文字集合毎の正確さを近づけることができる
			///		TC_SF_X_YINDEP デバイスが 非正方の形のフォントを拡大縮小することができる 
			///		TC_SIMULATE = 4096 デバイスが白と黒の画面用に、グレーテクスチラインで文字をシミュレートできる 
			///		TC_SIMVERT = 2048
			///		TC_UA_ABLE = 256 
			///		TC_UNDERLINE = 16384
			///		TC_VA_ABLE = 128 
			/// </summary>
			TEXTCAPS = 34 , 
			/// <summary>クリッピング機能</summary>
			CLIPCAPS = 36,
			///acceptable RASTERCAPS values
			/// <summary>
			/// ラスター機能 
			///		RC_NONE = 0
			///		RC_BANDING = 2
			///		RC_BIGFONT = 1024
			///		RC_BITBLT = 1
			///		RC_BITMAP64 = 8
			///		RC_DEVBITS = 32768
			///		RC_DI_BITMAP = 128
			///		RC_DIBTODEV = 512
			///		RC_DIRTY = 8192
			///		RC_FLOODFILL = 4096
			///		RC_GDI20_OUTPUT = 16
			///		RC_NONE = 0
			///		RC_OP_DX_OUTPUT = 16384 
			///		RC_PALETTE = 256
			///		RC_SAVEBITMAP = 4
			///		RC_SCALING = 4
			///		RC_STRETCHBLT = 2048
			///		RC_STRETCHDIB = 8448
			///		RC_ALL = 128
			///		RC_BITBLTERR1 16
			///		RC_DEVBIT = 128
			/// </summary>
			RASTERCAPS = 38 , 
			/// <summary>ディスプレイの論理単位</summary>
			ASPECTX = 40,
			/// <summary>ディスプレイの論理単位</summary>
			ASPECTY = 42 ,
			/// <summary>ディスプレイ 論理単位の対角線</summary>
			ASPECTXY = 44 , 
			/// <summary> x論理層の解像度</summary>
			LOGPIXELSX = 88,
			/// <summary>y論理層の解像度</summary>
			LOGPIXELSY = 90 ,
			/// <summary>パレット サイズ サイズ entries RC_PALETTE = 256 の場合のみ。</summary>
			SIZEPALETTE = 104,
			/// <summary>システムパレットから予約されているエントリー数</summary>
			NUMRESERVED = 106 , 
			/// <summary>実際に実物で映し出すことができる色の個数
			/// 32ビットデバイスのcolor depthは、3字型色深度フォーマットの使用がこの値で特定することができる</summary>
			COLORRES = 108,
			/// <summary>フィジカルタブレット上のデバイスユニットの幅</summary>
			PHYSICALWIDTH = 110,
			/// <summary>フィジカルタブレット上のデバイスユニットの高さ</summary>
			PHYSICALHEIGHT = 111,
			/// <summary>印刷可能範囲の左端から物理タブレットの左端までの幅
			/// 印刷不可領域を決める場合、このユニットは印刷実領域の左端 非印刷領域の限界
			/// タブレット属の左端のx座標をPHYSICALOFFSETからそれぞれといつも得ることができる</summary>
			PHYSICALOFFSETX = 112,
			/// <summary>印刷可能範囲の上端から物理タブレットの上端までの長さ
			/// 印刷不可領域を決める場合、このユニットは印刷実領域の左端 非印刷領域の限界
			/// タブレット属の左端のx座標をPHYSICALOFFSETからそれぞれといつも得ることができる</summary>
			PHYSICALOFFSETY = 113,
			/// <summary>デバイスUnitsのHORZRISとPHYSICALWIDTH（PHYSICALOFFSETXではない）
			/// 間の間の参加
			/// 参加は、実物のページを作るとき、伝達者のスケーリングなしの使用で期待されたサイズが
			/// 得られるかどうかを定義する
			/// 参加得ることを可能にする（xのy）
			/// スケーリングされた things のためのスケーリング供給＆不可能スケーリング変分</summary>
			SCALINGFACTORX = 114,
			/// <summary>注参照のスケーリング参加X</summary>
			SCALINGFACTORY = 115,
			/// <summary>現在画面のリフレッシュレート（Hzで）</summary>
			VREFRESH = 116,
			/// <summary>表示解像度の幅(ノンゼロの場合精度が上がる)</summary>
			DESKTOPVERTRES = 117,
			/// <summary>表示解像度の幅(ノンゼロの場合精度が上がる)</summary>
			DESKTOPHORZRES = 118,
			/// <summary>デバイスのBitblt機能?</summary>
			BLTALIGNMENT = 119, 
			/// <summary>?</summary>
			SHADEBLENDCAPS = 120,
			/// <summary>色管理機能?</summary>
			COLORMGMTCAPS = 121
		}

		/// <summary>
		/// デバイスの解像度を測る方向
		/// </summary>
		public enum EnumResolutionOrient
		{
			Horizontal = 0,
			Vertical = 1,
		}
		/// <summary>
		/// スクリーンの解像度取得
		/// </summary> 
		/// <param name="hDC">取得したDCのハンドル</param>
		/// <param name="nIndex">ディスプレイデバイスのDPI EnumDeviceCapsCommandsで列挙しているパラメータが使える</param>
		/// <returns>取得した値</returns>
		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

		/// <summary>
		/// ※注意未使用
		/// ディスプレイDCを取得
		/// </summary>
		/// <param name="lpszDriver"></param>
		/// <param name="lpszDevice"></param>
		/// <param name="lpszOutput"></param>
		/// <param name="lpInitData"></param>
		/// <returns>作成したDC</returns>
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateDC(string lpszDriver,string lpszDevice,string lpszOutput,IntPtr lpInitData);

		/// <summary>
		/// DISPDCを削除
		/// </summary>
		/// <param name="hdc">DCのハンドル</param>
		/// <returns>成功かどうか</returns>
		[DllImport("gdi32.dll")]
		private static extern bool DeleteDC(IntPtr hdc);
		#endregion

		/// <summary>
		/// 管理バージョンを取得します。
		/// </summary>
		[Category("カスタム")]
		[Description("管理バージョンです。")]
		[DefaultValue(version)]
		public string Version
		{
			get{return version;}
		}

		/// <summary>
		/// デバイスのPPIを保持
		/// </summary>
		private SizeF dispDpi = GetScreenDPI();

		/// <summary>
		/// グラデーションのスタートカラーを取得・設定します。
		/// </summary>
		[Category("カスタム")]
		[Description("グラデーション開始の色です。")]
		[DefaultValue(typeof(Color),"168, 186, 212")]
		public Color StartColor
		{
			get { return startColor; }
			set
			{
				// Repaint only when the value actually changes. The setters below follow the same
				// pattern.
				if(!value.Equals(startColor))
				{
					startColor = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Must match the DefaultValue attribute above, or the designer treats the default as
		/// changed and serialises it.
		/// </summary>
		private Color startColor = Color.FromArgb(168,186,212);

		/// <summary>
		/// グラデーションのエンドカラーを取得・設定します。
		/// </summary>
		[Category("カスタム")]
		[Description("グラデーション終了の色です。")]
		[DefaultValue(typeof(Color),"White")]
		public Color EndColor
		{
			get { return endColor; }
			set
			{
				if(!value.Equals(endColor))
				{
					endColor = value;
					this.Invalidate();
				}
			}
		}
		private Color endColor = Color.White;


		/// <summary>
		/// グラデーションを描画するかを取得・設定します。
		/// </summary>
		[Category("カスタム")]
		[Description("グラデーションで描画するか判断します。")]
		[DefaultValue(true)]
		public bool GradientOn
		{
			get { return gradientOn; }
			set
			{
				if(!value.Equals(gradientOn))
				{
					gradientOn = value;
					this.Invalidate();
				}
			}
		}
		private bool gradientOn = true;


		/// <summary>
		/// グラデーションの方向を取得・設定します。
		/// 単位はint(System.Drawing.Drawing2D.LinearGradientMode列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("グラデーションの描画モードです。")]
		[DefaultValue(LinearGradientMode.BackwardDiagonal)]
		public LinearGradientMode GradientMode
		{
			get{return gradientMode;}
			set
			{
				if(!value.Equals(gradientMode))
				{
					gradientMode = value;
					this.Invalidate();
				}
			}
		}
		private LinearGradientMode gradientMode = LinearGradientMode.BackwardDiagonal;

		#region BorderStyle
		/// <summary>
		/// 境界線に使用する列挙体
		/// </summary>
		public enum EnumBorderStyles
		{
			None = 0,
			/// <summary>
			/// FixedSingle is -1 so it cannot clash with any Border3DStyle value; it is drawn as a
			/// plain rectangle.
			/// </summary>
			FixedSingle = -1,
			/// <summary>
			/// From here on, the values equal Border3DStyle's and are cast to it directly when
			/// drawing.
			/// </summary>
			RaisedOuter = 0x0001,
			SunkenOuter = 0x0002,
			RaisedInner = 0x0004,
			Raised      = (RaisedInner | RaisedOuter),
			Etched      = (RaisedInner | SunkenOuter),
			SunkenInner = 0x0008,
			Bump        = (RaisedOuter | SunkenInner),
			Sunken      = (SunkenInner | SunkenOuter),
			Adjust      = 0x2000,
			Flat        = (0x4000 | 0x000A)
		}

		/// <summary>
		/// コントロールのBorderStyleだけ隠します
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			// Assignments are ignored. The visible border comes from BorderStyleEx.
			protected set { }
		}

		/// <summary>
		/// 境界線の色を取得・設定します。
		/// </summary>
		[Category("カスタム")]
		[Description("境界線の色です。")]
		[DefaultValue(typeof(Color),"0, 0, 0")]
		public Color BorderColor
		{
			get { return borderColor; }
			set
			{
				if(!value.Equals(borderColor))
				{
					borderColor = value;
					this.Invalidate();
				}
			}
		}
		private Color borderColor = Color.FromArgb(0,0,0);

		/// <summary>
		/// 境界線の描画スタイルを取得・設定します。
		/// 単位はint(EnumBorderStyles列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("境界線の描画スタイルです。")]
		[DefaultValue(EnumBorderStyles.None)]
		public EnumBorderStyles BorderStyleEx
		{
			get { return borderStyleEx; }
			set
			{
				if(!value.Equals(borderStyleEx))
				{
					borderStyleEx = value;
					this.Invalidate();
				}
			}
		}
		private EnumBorderStyles borderStyleEx;
		#endregion

		#region LeftLine,TopLine,RightLine,BottomLine,DiagonalTB,DiagonalBT, Circle
		/// <summary>
		/// ラインに使用する列挙体
		/// </summary>
		public enum EnumLineStyle
		{
			/// <summary>
			/// None (-1) means the line is not drawn. The other values are cast to DashStyle and
			/// must keep its numbering.
			/// </summary>
			None = -1,
			Solid = 0,
			Dash = 0x00000001,
			Dot = 0x00000002,
			DashDot = 0x00000003,
			DashDotDot = 0x00000004,
		}

		/// <summary>
		/// 左ラインの出力を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("左ラインの描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle LeftLine
		{
			get { return leftLine; }
			set
			{
				if(!value.Equals(leftLine))
				{
					leftLine = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle leftLine = EnumLineStyle.None;

		/// <summary>
		/// 上ラインの出力を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("上ラインの描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle TopLine
		{
			get { return topLine; }
			set
			{
				if(!value.Equals(topLine))
				{
					topLine = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle topLine = EnumLineStyle.None;

		/// <summary>
		/// 右ラインの出力を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("右ラインの描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle RightLine
		{
			get { return rightLine; }
			set
			{
				if(!value.Equals(rightLine))
				{
					rightLine = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle rightLine = EnumLineStyle.None;

		/// <summary>
		/// 下ラインの出力を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("下ラインの描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle BottomLine
		{
			get { return bottomLine; }
			set
			{
				if(!value.Equals(bottomLine))
				{
					bottomLine = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle bottomLine = EnumLineStyle.None;

		/// <summary>
		/// 対角線1描画の描画を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("左上から右下への斜線の描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle DiagonalTB
		{
			get { return diagonalTB; }
			set
			{
				if(!value.Equals(diagonalTB))
				{
					diagonalTB = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle diagonalTB = EnumLineStyle.None;

		/// <summary>
		/// 対角線2描画の描画を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("左下から右上への斜線の描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle DiagonalBT
		{
			get { return diagonalBT; }
			set
			{
				if(!value.Equals(diagonalBT))
				{
					diagonalBT = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle diagonalBT = EnumLineStyle.None;

		/// <summary>
		/// 円の描画を取得・設定します。
		/// 単位はint(EnumLineStyle列挙体)です。
		/// </summary>
		[Category("カスタム")]
		[Description("円の描画スタイルです。")]
		[DefaultValue(EnumLineStyle.None)]
		public EnumLineStyle Circle
		{
			get { return circle; }
			set
			{
				if(!value.Equals(circle))
				{
					circle = value;
					this.Invalidate();
				}
			}
		}
		private EnumLineStyle circle = EnumLineStyle.None;

		/// <summary>
		/// 左線の描画サイズを取得・設定します。
		/// 単位はmmです。
		/// </summary>
		[Category("カスタム")]
		[Description("左線のサイズです。単位はmmです。")]
		[DefaultValue(0.25)]
		virtual public double LineSizeLeft
		{
			get { return lineSizeLeft; }
			set
			{
				if(!value.Equals(lineSizeLeft))
				{
					// Values below 0.05 mm are stored as 0.05, so a width is never zero or
					// negative.
					if(value < 0.05)
					{ lineSizeLeft = 0.05; }
					else
					{
						lineSizeLeft = value;
						this.Invalidate();
					}
				}
			}
		}
		private double lineSizeLeft = 0.25;

		/// <summary>
		/// 右線の描画サイズを取得・設定します。
		/// 単位はmmです。
		/// </summary>
		[Category("カスタム")]
		[Description("右線のサイズです。単位はmmです。")]
		[DefaultValue(0.25)]
		virtual public double LineSizeRight
		{
			get { return lineSizeRight; }
			set
			{
				if(!value.Equals(lineSizeRight))
				{
					// Same 0.05 mm floor as LineSizeLeft.
					if(value < 0.05)
					{ lineSizeRight = 0.05; }
					else
					{
						lineSizeRight = value;
						this.Invalidate();
					}
				}
			}
		}
		private double lineSizeRight = 0.25;

		/// <summary>
		/// 上線の描画サイズを取得・設定します。
		/// 単位はmmです。
		/// </summary>
		[Category("カスタム")]
		[Description("上線のサイズです。単位はmmです。")]
		[DefaultValue(0.25)]
		virtual public double LineSizeTop
		{
			get { return lineSizeTop; }
			set
			{
				if(!value.Equals(lineSizeTop))
				{
					if(value < 0.05)
					{  lineSizeTop = 0.05; }
					else
					{
						lineSizeTop = value;
						this.Invalidate();
					}
				}
			}
		}
		private double lineSizeTop = 0.25;

		/// <summary>
		/// 下線の描画サイズを取得・設定します。
		/// 単位はmmです。
		/// </summary>
		[Category("カスタム")]
		[Description("下線のサイズです。単位はmmです。")]
		[DefaultValue(0.25)]
		virtual public double LineSizeBottom
		{
			get { return lineSizeBottom; }
			set
			{
				if(!value.Equals(lineSizeBottom))
				{
					if(value < 0.05)
					{ lineSizeBottom = 0.05; }
					else
					{
						lineSizeBottom = value;
						this.Invalidate();
					}
				}
			}
		}
		private double lineSizeBottom = 0.25;

		/// <summary>
		/// 対角線の描画サイズを取得・設定します。
		/// 単位はmmです。
		/// </summary>
		[Category("カスタム")]
		[Description("対角線のサイズです。単位はmmです。")]
		[DefaultValue(0.25)]
		virtual public double LineSizeDiagonal
		{
			get { return lineSizeDiagonal; }
			set
			{
				if(!value.Equals(lineSizeDiagonal))
				{
					if(value < 0.05)
					{ lineSizeDiagonal = 0.05; }
					else
					{
						lineSizeDiagonal = value;
						this.Invalidate();
					}
				}
			}
		}
		private double lineSizeDiagonal = 0.25;

		/// <summary>
		/// 円の描画サイズを取得・設定します。
		/// 単位はmmです。
		/// </summary>
		[Category("カスタム")]
		[Description("円のサイズです。単位はmmです。")]
		[DefaultValue(0.25)]
		virtual public double LineSizeCircle
		{
			get { return lineSizeCircle; }
			set
			{
				if(!value.Equals(lineSizeCircle))
				{
					if(value < 0.05)
					{ lineSizeCircle = 0.05; }
					else
					{
						lineSizeCircle = value;
						this.Invalidate();
					}
				}
			}
		}
		private double lineSizeCircle = 0.25;

		/// <summary>
		/// ラインカラーを取得・設定します。
		/// </summary>
		[Category("カスタム")]
		[Description("線の色です。")]
		[DefaultValue(typeof(Color),"0, 0, 0")]
		public Color LineColor
		{
			get { return lineColor; }
			set
			{
				if(!value.Equals(lineColor))
				{
					lineColor = value;
					this.Invalidate();
				}
			}
		}
		private Color lineColor = Color.FromArgb(0,0,0);
		#endregion

		/// <summary>
		/// コンポーネント デザイナで必要とするデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// パネル コントロールの新しいインスタンスを初期化します。
		/// </summary>
		public RGradientPanel()
		{
			InitializeComponent();
			// UserPaint with AllPaintingInWmPaint makes OnPaint do all drawing without a separate
			// background erase. DoubleBuffer hides the gradient, text and lines being drawn in
			// stages.
			this.SetStyle(
				ControlStyles.UserPaint | 
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.DoubleBuffer, true);
			// Applies the styles just set.
			this.UpdateStyles();
			BorderStyle = BorderStyle.None;
		}

		#region override
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Graphics g = pe.Graphics;
			
			// Shrink by one so Right and Bottom are the last pixel inside the client area. A
			// 100x50 panel gives Right 99 and Bottom 49.
			Rectangle rec = ClientRectangle;
			rec.Width --;
			rec.Height --;

			// Millimetres become whole pixels using the DPI read once when the panel was created.
			// A width that rounds to 0 is raised to 1, e.g. 0.05 mm at 96 dpi gives 0.19 px, which
			// rounds to 0 and becomes 1.
			int lineSizeLeft = Mm2PixAtDpi(this.lineSizeLeft, dispDpi.Width);
			if(lineSizeLeft <= 0)
			{lineSizeLeft = 1;}
			int lineSizeRight = Mm2PixAtDpi(this.lineSizeRight, dispDpi.Width);
			if(lineSizeRight <= 0)
			{lineSizeRight = 1;}

			int lineSizeTop = Mm2PixAtDpi(this.lineSizeTop, dispDpi.Height);
			if(lineSizeTop <= 0)
			{lineSizeTop = 1;}
			int lineSizeBottom = Mm2PixAtDpi(this.lineSizeBottom, dispDpi.Height);
			if(lineSizeBottom <= 0)
			{lineSizeBottom = 1;}

			// The diagonal and circle widths use the horizontal DPI only.
			int lineSizeDiagonal = Mm2PixAtDpi(this.lineSizeDiagonal, dispDpi.Width);
			if(lineSizeDiagonal <= 0)
			{lineSizeDiagonal = 1;}

			int lineSizeCircle = Mm2PixAtDpi(this.lineSizeCircle, dispDpi.Width);
			if(lineSizeCircle <= 0)
			{lineSizeCircle = 1;}

			// Half widths are floored, so a width of 3 gives 1. The pen centre is moved inward by
			// this amount so the stroke starts at the edge instead of straddling it.
			int lineSizeLeftHalf = (int)Math.Floor(lineSizeLeft/2.0);
			int lineSizeRightHalf = (int)Math.Floor(lineSizeRight/2.0);
			int lineSizeTopHalf = (int)Math.Floor(lineSizeTop/2.0);
			int lineSizeBottomHalf = (int)Math.Floor(lineSizeBottom/2.0);
			int lineSizeCircleHalf = (int)Math.Floor(lineSizeCircle/2.0);

			// Keep the incoming clip so both the circle clip and the line clip can be restored.
			Region rct = g.Clip;

			//円の場合
			if(circle != EnumLineStyle.None)
			{
				//円で描画する領域を確保
				using(SolidBrush sbr = new SolidBrush(Color.White))
				{
					// With a circle, the whole client area is first painted white. The gradient
					// below is then clipped to the ellipse, so the corners outside it stay white.
					g.FillRectangle(sbr, ClientRectangle);
				}
				using(GraphicsPath p = new GraphicsPath())
				{
					// Same box as DrawGCircle uses, so the gradient fills up to the centre of the
					// circle's stroke.
					p.AddEllipse(rec.Left + lineSizeCircleHalf, rec.Top + lineSizeCircleHalf, rec.Width - lineSizeCircle, rec.Height - lineSizeCircle);
					Region rg = new Region(p);
					g.SetClip(rg, CombineMode.Replace);
				}
			}

			// The finally restores the clip even if background drawing throws, so the text is not
			// clipped to the ellipse.
			try
			{
				//背景描画
				RenderGradientBackground(pe);
			}
			finally
			{
				if(circle != EnumLineStyle.None)
				{ g.SetClip(rct, CombineMode.Replace); }
			}
			
			//文字の描画
			StringFormat sf;
			Brush bra;
			sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			bra = new SolidBrush(this.ForeColor);
			try
			{
				// Text is centred on the whole client area and drawn before the lines, so the
				// lines lie on top of it.
				pe.Graphics.DrawString(this.Text, this.Font, bra, ClientRectangle, sf);
			}
			finally
			{
				bra.Dispose();
			}

			// Replaces the clip with rec, which covers pixels Left..Right-1 and Top..Bottom-1. Any
			// part of a wide pen beyond that is cut off. The original clip is restored in the
			// finally.
			g.SetClip(rec) ;
			try
			{
				//線の描画
				int pos;

				// With width 3 the centre is at Left+1, so the stroke covers pixels Left..Left+2.
				pos = rec.Left + lineSizeLeftHalf;
				DrawGLine(g, this.leftLine,
					pos, rec.Top,
					pos, rec.Bottom, lineSizeLeft);

				pos = rec.Top + lineSizeTopHalf;
				DrawGLine(g, this.topLine,
					rec.Left , pos,
					rec.Right, pos, lineSizeTop);

				// rec.Right itself is outside the clip, so odd widths step one more pixel inward
				// to end on Right-1. For example, Right 99 and width 3 give centre 97 and pixels
				// 96–98; width 1 gives 98.
				pos = rec.Right - lineSizeRightHalf;
				if(lineSizeRight % 2 != 0)
				{ pos--; }
				DrawGLine(g, this.rightLine,
					pos, rec.Top,
					pos, rec.Bottom, lineSizeRight);
	
				// Same rule as the right line, applied to Bottom.
				pos = rec.Bottom - lineSizeBottomHalf;
				if(lineSizeBottom % 2 != 0)
				{ pos--; }
				DrawGLine(g, this.bottomLine,
					rec.Left , pos,
					rec.Right, pos, lineSizeBottom);

				// The diagonals run corner to corner of rec without inset; the clip trims their
				// pen ends.
				DrawGLine(g, this.diagonalTB,
					rec.Left, rec.Top,
					rec.Right, rec.Bottom, lineSizeDiagonal);
				DrawGLine(g, this.diagonalBT,
					rec.Left, rec.Bottom,
					rec.Right, rec.Top, lineSizeDiagonal);
				// The circle is drawn last, over the lines, using the same box as the clip
				// ellipse.
				DrawGCircle(g, this.circle,
					rec.Left + lineSizeCircleHalf, rec.Top + lineSizeCircleHalf,
					rec.Width - lineSizeCircle, rec.Height - lineSizeCircle,
					lineSizeCircle);
			}
			finally
			{ g.SetClip(rct, CombineMode.Replace); }
		}

		/// <summary>
		/// コントロールの再描画
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Gradient, border and lines all scale with the size, so the whole control is
			// repainted.
			this.Invalidate();
		}

		protected override void OnScroll(ScrollEventArgs e)
		{
			base.OnScroll(e);
			// The background is drawn relative to the control, not the scrolled content, so
			// everything is repainted after a scroll.
			this.Invalidate();
		}

		#endregion

		#region render
		/// <summary>
		/// 背景グラデーションの描画
		/// </summary>
		/// <param name="e"></param>
		private void RenderGradientBackground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Uses the control size rather than ClientRectangle, so the border is drawn at the
			// full outer size.
			int height = this.Height;
			int width  = this.Width;
			// A zero-sized control is skipped, because LinearGradientBrush throws for a rectangle
			// with zero width or height.
			if (width <= 0 || height <= 0)
			{
				return;
			}

			// One pixel smaller so DrawRectangle's right and bottom edges land inside the control.
			Rectangle rect = new Rectangle(0, 0, width-1, height-1);
			if(gradientOn)
			{
				// The brush spans the full size so the gradient reaches the end colour at the far
				// corner.
				using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, width, height),
					           startColor, endColor, gradientMode))
				{ g.FillRectangle(gb, rect); }
			}
			else
			{
				using (SolidBrush sb = new SolidBrush(this.BackColor))
				{
				}
				
			}

			// Drawing the border
			if(BorderStyleEx == EnumBorderStyles.FixedSingle)
			{
				using (Pen p = new Pen(borderColor))
				{
					p.DashStyle = DashStyle.Solid;
					g.DrawRectangle(p, rect);
				}
			}
			else if(BorderStyleEx != EnumBorderStyles.None)
			{
				// The cast relies on EnumBorderStyles matching Border3DStyle values. FixedSingle
				// (-1) is handled above and never reaches it.
				ControlPaint.DrawBorder3D(g, 0, 0, this.Width, this.Height, (Border3DStyle)BorderStyleEx);
			}
		}

		/// <summary>
		/// 直線描画
		/// </summary>
		/// <param name="g">描画対象</param>
		/// <param name="st">描画ライン</param>
		/// <param name="l">始点x座標</param>
		/// <param name="t">始点y座標</param>
		/// <param name="r">終点x座標</param>
		/// <param name="b">終点y座標</param>
		/// <param name="w">線幅</param>
		private void DrawGLine(Graphics g, EnumLineStyle st, int l, int t, int r, int b, int w)
		{
			using(Pen p = new Pen(lineColor))
			{
				p.Width = w;
				if(p.Width == 0)
				{p.Width = 1;}

				// Return before the cast, because None (-1) has no DashStyle counterpart.
				if(st == EnumLineStyle.None)
				{ return; }
				
				// This cast only works while EnumLineStyle keeps DashStyle's numbering: Solid 0,
				// Dash 1, Dot 2, DashDot 3, DashDotDot 4.
				p.DashStyle = (DashStyle)st;
				g.DrawLine(p, l, t, r, b);
			}
		}

		/// <summary>
		/// 円描画
		/// </summary>
		/// <param name="g">描画対象</param>
		/// <param name="st">描画するライン</param>
		/// <param name="x">原点x座標</param>
		/// <param name="y">原点y座標</param>
		/// <param name="w">幅　x軸</param>
		/// <param name="h">幅　ｙ軸</param>
		/// <param name="pw">線の幅</param>
		private void DrawGCircle(Graphics g, EnumLineStyle st, int x, int y, 
			int w, int h, int pw)
		{
			using(Pen p = new Pen(lineColor))
			{
				p.Width = pw;
				// Same None check as DrawGLine, before the DashStyle cast.
				if(st == EnumLineStyle.None)
				{ return; }
				
				p.DashStyle = (DashStyle)st;
				g.DrawEllipse(p, x, y, w, h);
			}
		}
		#endregion

		#region public static method
		/// <summary>
		/// floatからdoubleへキャスト
		/// </summary>
		/// <param name="value">キャスト変換するfolat値</param>
		/// <returns>キャスト変換後のdouble値</returns>
		public static double FloatToDouble(float value)
		{
			// The string round-trip yields the decimal the float displays, not its exact binary
			// value, e.g. 96.1f gives 96.1 rather than 96.0999984741. ToString and Parse use the
			// same current culture.
			return double.Parse(value.ToString());
		}

		/// <summary>
		/// ディスプレイのDPIを取得
		/// ※但し、誤差は若干存在する。
		/// ※horzr、vertrはDISPDCからのGetDeviceCapsで取得した結果
		/// </summary>
		/// <param name="hDC">デバイスハンドル</param>
		/// <returns></returns>
		private static SizeF GetDPIReal(IntPtr hDC)
		{
			// DPI is pixels per millimetre times 25.4, e.g. 1920 px over 508 mm gives 96. It comes
			// from the reported physical size, not LOGPIXELSX, so it can differ from the Windows
			// logical DPI. A device reporting 0 mm gives Infinity, since float division does not
			// throw.
			return new SizeF(
				(float)GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.HORZRES) / 
					GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.HORZSIZE) *
					(float)MM_PER_INCH,
				(float)GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.VERTRES) / 
					GetDeviceCaps(hDC, (int)EnumDeviceCapsCommands.VERTSIZE) *
					(float)MM_PER_INCH);
		}

		/// <summary>
		/// mmからdotに変換
		/// </summary>
		/// <param name="mm"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static int Mm2PixAtDpi(double mm, float dpi)
		{
			// Rounds half up, e.g. 1 mm at 96 dpi is 3.78 + 0.5, floored to 4.
			return (int)Math.Floor(mm * FloatToDouble(dpi) / MM_PER_INCH + 0.5);
		}
		
		/// <summary>
		/// mmからdotに変換
		/// </summary>
		/// <param name="mm"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static int Mm2PixAtDpi(float mm, float dpi)
		{
			// The float goes through FloatToDouble, so 0.1f is converted as 0.1.
			return Mm2PixAtDpi(FloatToDouble(mm), dpi);
		}

		/// <summary>
		/// デバイスからDPIを取得
		/// </summary>
		/// <returns></returns>
		private static SizeF GetScreenDPI()
		{
			// PictureBox を仲立ちにし GDI+ でまずはデバイスコンテキスト
			// ハンドルを取得し、それを GetDeviceCaps の引数として呼び出し
			using(PictureBox pb = new PictureBox())
			{
				// The PictureBox exists only to obtain a screen Graphics and its device context.
				using(Graphics g = pb.CreateGraphics())
				{
					try
					{
						// The HDC must be released before the Graphics is disposed, so ReleaseHdc
						// sits in a finally that also runs if GetDeviceCaps throws.
						return GetDPIReal(g.GetHdc());
					}
					finally
					{ g.ReleaseHdc(); }
				}
			}
		}
		#endregion

		#region その他関数
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
