/*
 * Models a barcode placed on the graph-paper panel as a shape object. It holds the barcode kind,
 * option, check-digit, start/stop, data and under-text settings, plus one size record per barcode
 * kind in a 22-slot array. GetBarcodeType turns kind and option into the EnumBarcodes value that
 * selects the current size record, and the Sakura properties translate the external settings into
 * internal codes. Assign, Equals, GetHashCode, SaveData and LoadData each walk the same fields,
 * with LoadData reading them in SaveData's order and skipping items that older file versions lack.
 * Paint draws the barcode through RPrineRio or RYuBar, or plain text in Layout mode.
 */
using CustomClass;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalraNor.PrineRio.GraphPaper;
using static DalraNor.PrineRio.REnum;

namespace DalraNor.PrineRio.GraphPaper {
	/// <summary>
	/// Equality, hashing, copying and serialization all walk the same set of fields. A new field
	/// has to be added to Equals, GetHashCode, Assign, SaveData and LoadData together, and LoadData
	/// must read it at the position where SaveData writes it.
	/// </summary>
	public class RObjBarcode : RObjShape, IEquatable<RObjBarcode> {
		/// <summary>
		/// このラベル製本のバージョンです
		/// </summary>
		private const String version = "1.04";

		#region 元のクラス名「BarcodeDefault」の代わり
		/// <summary>
		/// バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_JAN = 0.33;
		/// <summary>
		/// （UPC用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_UPC = 0.33;
		/// <summary>
		/// （ITF用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_ITF = 0.254;
		/// <summary>
		/// （ITF-14用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_ITF14 = 1.016;
		/// <summary>
		/// （NW-7用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_NW7 = 0.254;
		/// <summary>
		/// （CODE39用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_CODE39 = 0.254;
		/// <summary>
		/// （CODE128用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_CODE128 = 0.254;
		/// <summary>
		/// （医療機関用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_MEDICAL128 = 0.254;
		/// <summary>
		/// （流通システム用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_CVS128 = 0.169;
		/// <summary>
		/// （RSS用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_GS1DATABAR = 0.254;
		/// <summary>
		/// （CC用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_GS1LIMITED = 0.254;
		/// <summary>
		/// （ゆうバー用）バーコードのデフォルトバーの太さ
		/// </summary>
		public const Double MODULE_WIDTH_YUBAR = 0.6;

		/// <summary>
		/// （JAN用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_JAN = 22.83;
		/// <summary>
		/// （JANアドオン5桁）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_JAN_ADDON5 = 15.0;
		/// <summary>
		/// （JAN8用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_JAN8 = 18.23;
		/// <summary>
		/// （UPC用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_UPC = 22.83;
		/// <summary>
		/// （ITF用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_ITF = 15.0;
		/// <summary>
		/// （ITF-14用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_ITF14 = 31.8;
		/// <summary>
		/// （NW-7用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_NW7 = 15.0;
		/// <summary>
		/// （CODE39用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_CODE39 = 15.0;
		/// <summary>
		/// （CODE128用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_CODE128 = 15.0;
		/// <summary>
		/// （医療機関用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_MEDICAL128 = 20.0;
		/// <summary>
		/// （流通システム用）バーコードのデフォルトのバーの高さ（二次元シンボル含まず）
		/// </summary>
		public const Double MODULE_HEIGHT_CVS128 = 10.0;
		#endregion

		#region 定数定義

		/// <summary>
		/// Holds one size record per EnumBarcodes value. The constructor's loop makes slot i the
		/// record for the kind whose integer value is i, and GetBarcodeSize and SetBarcodeSize
		/// index the array with the same cast. The count 22 is repeated in the constructor, Equals,
		/// GetHashCode, Assign, SaveData and LoadData, so changing it means changing all of them.
		/// </summary>
		private RObjBarcodeSize[]	barcodeSize = new RObjBarcodeSize[22];
		private REnum.EnumBarcode	barcode;					//バーコード種類
		/// <summary>
		/// The meaning of the value depends on barcode. GetBarcodeType turns the pair into one
		/// EnumBarcodes value, and any option it does not list falls back to JAN13.
		/// </summary>
		private int					barcodeOption;				// 例　JAN：JAN13,（アドオン），JAN8
		//										UPC：UPC-A,UPC-E
		//										ITF：ITF,ITF-14
		//										GS1-128：JAN128（医療機関用）,流通システム用,SSCC用,AutoCode128
		//										GS1データバー：Databar,Databar省略形,Stacked(分割困難),ｲﾝｸﾙｰﾌﾞﾘﾝｸ(一体化)
		//										　　　　　　　　Stacked(Omni-Directional),CC（Composite Component）
		//										　　　　　　　　ｲﾝｸﾙｰﾌﾞﾘﾝｸ(Expanded),ｲﾝｸﾙｰﾌﾞﾘﾝｸ(Expanded形積みかさね)
		private int					checkDigit;					// 0:2,1:11,2:10.1:2 / 0:1,1:3, 2:5, 3:6 4:7 5:8/ 0:1,1:4 2: 9
		/// <summary>
		/// The value -1 means no code is chosen. SakuraStartCode passes this value through only for
		/// CODE39 and CODE128. For NW7 without start/stop characters in the data,
		/// SakuraStartCodeString uses it as an index into its character table.
		/// </summary>
		private int					startCode	= -1;			// スタートコード
		private int					stopCode	= -1;			// ストップコード
		private bool				isSSInData;					// フォーマットにスタート・ストップ文字付属か？
		private bool				isFullData;					// フォーマットALLデータ
		/// <summary>
		/// Defaults to the single identifier "01". The AI getter returns a clone, so edits to the
		/// returned array never reach this field. The setter keeps the array it is given.
		/// </summary>
		private string[]			ai			= { "01" };		// コード128、GS1-128、GS１データバー用アプリケーション識別子
		private string				data2		= "";			// GS1データバー、ゆうバー用第二データ
		/// <summary>
		/// Files of version 1.00 or 1.01 carry no value for this field, and LoadData sets it to 5
		/// for them.
		/// </summary>
		private int					dataInputLength;			// データ入力制限長さ（オートナンバー指定時）
		private string				autoNumberData2 = "";		// オートナンバー用（GS1データバー、ゆうバー用第二データ）

		private EnumRotation		rotate = EnumRotation.None;	// バーコードの回転
		private ContentAlignment	barcodeAlign = ContentAlignment.TopLeft;		// バーコードの位置（左右上下中央揃え）

		/// <summary>
		/// Kept as an int rather than a bool. SaveData writes it right after checkDigit and before
		/// the start and stop codes, not next to the other under-text settings.
		/// </summary>
		private int underString;								// 0:下に文字を配置しない,1:下に文字を配置する
		private Font				underStringFont;			// 下のUnderString用フォント
		private int					underStringAlign;			// 文字の位置　0:左寄せ,1:中央
		/// <summary>
		/// SetDefaultUnderString resets this to 0.5.
		/// </summary>
		private double				underStringPosY = 0.5;		// 上から文字開始位置までの距離
		private bool				isDispUnderStringSS = true;	// スタートコード、ストップコードの表示有り無し
		private bool				isFlatBarcode;				// フラット型バーコードかどうか
		#endregion

		#region プロパティ
		/// <summary>
		/// バージョンを取得します
		/// </summary>
		public String Version {
			get {
				return version;
			}
		}
		/// <summary>
		/// オブジェクトのIdを取得／設定
		/// </summary>
		public override int Id {
			set { base.Id = value; }
			get { return base.Id; }
		}

		/// <summary>
		/// オブジェクトの種類名称
		/// </summary>
		public override string KindName { get { return "B"; } }

		/// <summary>
		/// バーコード種類を取得／設定
		/// </summary>
		public virtual REnum.EnumBarcode Barcode {
			get { return this.barcode; }
			set { this.barcode = value; }
		}

		/// <summary>
		/// バーコードオプションを取得／設定
		/// 例　JAN：JAN13,（アドオン），JAN8
		/// 　　UPC：UPC-A,UPC-E
		/// 　　ITF：ITF,ITF-14
		/// 　　GS1-128：JAN128（医療機関用）,流通システム用,SSCC用,AutoCode128
		/// 　　GS1データバー：Databar,Databar省略形,Stacked(分割困難),ｲﾝｸﾙｰﾌﾞﾘﾝｸ(一体化),
		/// 　　　　　　　　Stacked(Omni-Directional),CC（Composite Component）,
		/// 　　　　　　　　ｲﾝｸﾙｰﾌﾞﾘﾝｸ(Expanded),ｲﾝｸﾙｰﾌﾞﾘﾝｸ(Expanded形積みかさね)
		/// </summary>
		public virtual int BarcodeOption {
			set { this.barcodeOption = value; }
			get { return this.barcodeOption; }
		}

		/// <summary>
		/// 現在のバーコード種類を取得
		/// </summary>
		public virtual REnum.EnumBarcodes GetBarcodeType {
			// Combines barcode and barcodeOption into the kind used to index barcodeSize. For
			// example, GS1DATABAR with option 4 gives GS1LIMITED, and GS1_128 with option 2 gives
			// SSCC. NW7, CODE39, CODE128 and YUBAR ignore the option. Any pair that is not matched
			// leaves the starting value JAN13, so a stray option selects the JAN13 size record.
			get {
				REnum.EnumBarcodes barcodeKind = REnum.EnumBarcodes.JAN13;
				switch(this.barcode) {
					case REnum.EnumBarcode.JAN:
						switch(this.barcodeOption) {
							case 0: barcodeKind = REnum.EnumBarcodes.JAN13; break;
							case 1: barcodeKind = REnum.EnumBarcodes.JAN13ADDON; break;
							case 2: barcodeKind = REnum.EnumBarcodes.JAN8; break;
						}
						break;
					case REnum.EnumBarcode.UPC:
						switch(this.barcodeOption) {
							case 0: barcodeKind = REnum.EnumBarcodes.UPC_A; break;
							case 1: barcodeKind = REnum.EnumBarcodes.UPC_E; break;
						}
						break;
					case REnum.EnumBarcode.ITF:
						switch(this.barcodeOption) {
							case 0: barcodeKind = REnum.EnumBarcodes.ITF; break;
							case 1: barcodeKind = REnum.EnumBarcodes.ITF14; break;
						}
						break;
					case REnum.EnumBarcode.NW7:
						barcodeKind = REnum.EnumBarcodes.NW7; break;
					case REnum.EnumBarcode.CODE39:
						barcodeKind = REnum.EnumBarcodes.CODE39; break;
					case REnum.EnumBarcode.CODE128:
						barcodeKind = REnum.EnumBarcodes.CODE128; break;
					case REnum.EnumBarcode.GS1_128:
						switch(this.barcodeOption) {
							case 0: barcodeKind = REnum.EnumBarcodes.MEDICAL128; break;
							case 1: barcodeKind = REnum.EnumBarcodes.CONVENIENCE128; break;
							case 2: barcodeKind = REnum.EnumBarcodes.SSCC; break;
							case 3: barcodeKind = REnum.EnumBarcodes.AUTO128; break;
						}
						break;
					case REnum.EnumBarcode.GS1DATABAR:
						switch(this.barcodeOption) {
							case 0: barcodeKind = REnum.EnumBarcodes.GS1DATABAR; break;
							case 1: barcodeKind = REnum.EnumBarcodes.GS1TRUNCATED; break;
							case 2: barcodeKind = REnum.EnumBarcodes.GS1STACKED; break;
							case 3: barcodeKind = REnum.EnumBarcodes.GS1OMNISTACKED; break;
							case 4: barcodeKind = REnum.EnumBarcodes.GS1LIMITED; break;
							case 5: barcodeKind = REnum.EnumBarcodes.GS1EXPANDED; break;
							case 6: barcodeKind = REnum.EnumBarcodes.GS1EXPSTACKED; break;
						}
						break;
					case REnum.EnumBarcode.YUBAR:
						barcodeKind = REnum.EnumBarcodes.YUBAR; break;
				}
				return barcodeKind;
			}
		}

		/// <summary>
		/// 【外部設定値】チェックデジットを取得／設定
		/// JAN：2,　11,　10
		/// UPC：2,　11,　10
		/// ITF：有り,　無し
		/// NW7：有り,　CheckDigit<1>, CheckDigit<2>, CheckDigit<3>, CheckDigit<4>
		/// CODE39：有り,　CheckDigit<10>, CheckDigit<11>
		/// GS1-128：1　
		/// GS１データバー：1　
		/// ゆうバー：1　
		/// </summary>
		public virtual int CheckDigit {
			set { this.checkDigit = value; }
			get { return this.checkDigit; }
		}

		/// <summary>
		/// 【内部処理用】サクラのチェックデジットを取得
		/// </summary>
		public virtual int SakuraCheckDigit {
			// Maps the externally set checkDigit to the internal number, starting from 1. For JAN
			// and UPC, 0 gives 2, 1 gives 11 and anything else gives 10. For ITF, 0 gives 1 and 1
			// gives 2. For NW7, 0 to 5 give 1, 3, 5, 6, 7 and 8. For CODE39, 0 gives 1, 1 gives 4
			// and 2 gives 9. Any unlisted value for ITF, NW7 or CODE39, and every other barcode
			// kind, yields 1.
			get {
				int CheckDigit = 1;
				switch(this.barcode) {
					case REnum.EnumBarcode.JAN:
					case REnum.EnumBarcode.UPC:
						switch(this.checkDigit) {
							case 0: CheckDigit = 2; break;
							case 1: CheckDigit = 11; break;
							default: CheckDigit = 10; break;
						}
						break;
					case REnum.EnumBarcode.ITF:
						switch(this.checkDigit) {
							case 0: CheckDigit = 1; break;
							case 1: CheckDigit = 2; break;
						}
						break;
					case REnum.EnumBarcode.NW7:
						switch(this.checkDigit) {
							case 0: CheckDigit = 1; break;
							case 1: CheckDigit = 3; break;
							case 2: CheckDigit = 5; break;
							case 3: CheckDigit = 6; break;
							case 4: CheckDigit = 7; break;
							case 5: CheckDigit = 8; break;
						}
						break;
					case REnum.EnumBarcode.CODE39:
						switch(this.checkDigit) {
							case 0: CheckDigit = 1; break;
							case 1: CheckDigit = 4; break;
							case 2: CheckDigit = 9; break;
						}
						break;
				}
				return CheckDigit;
			}
		}

		/// <summary>
		/// 【外部設定値】スタートコードを取得／設定
		/// </summary>
		public virtual int StartCode {
			set { this.startCode = value; }
			get { return this.startCode; }
		}

		/// <summary>
		/// 【内部処理用】サクラのスタートコードを取得
		/// </summary>
		public virtual int SakuraStartCode {
			// Only CODE39 and CODE128 forward startCode. Every other kind reports -1, whatever was
			// set.
			get {
				int StartCode = - 1;
				switch(this.barcode) {
					case REnum.EnumBarcode.CODE39:
					case REnum.EnumBarcode.CODE128:
						StartCode = this.startCode;
						break;
				}
				return StartCode;
			}
		}
		public virtual string SakuraStartCodeString {
			// For NW7 when the start/stop characters are not already part of the data, returns one
			// character picked by using startCode as an index into the literal table; for example,
			// startCode 2 gives "c". In every other case the result is empty, so callers can
			// prepend it unconditionally.
			get {
				if(this.barcode == REnum.EnumBarcode.NW7 && !this.isSSInData) {
					return "abcdtn*eABCDTNE"[this.startCode].ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// 【外部設定値】ストップコードを取得／設定
		/// </summary>
		public virtual int StopCode {
			set { this.stopCode = value; }
			get { return this.stopCode; }
		}
		public virtual string SakuraStopCodeString {
			// Follows the same rule as SakuraStartCodeString but is indexed by stopCode; for
			// example, stopCode 8 gives "A".
			get {
				if(this.barcode == REnum.EnumBarcode.NW7 && !this.isSSInData) {
					return "abcdtn*eABCDTNE"[this.stopCode].ToString();
				}
				return "";
			}
		}


		/// <summary>
		/// フォーマットにスタート・ストップ文字付属か？
		/// </summary>
		public virtual bool IsSSInData {
			set { this.isSSInData = value; }
			get { return this.isSSInData; }
		}

		/// <summary>
		/// フォーマットALLデータ
		/// </summary>
		public virtual bool IsFullData {
			set { this.isFullData = value; }
			get { return this.isFullData; }
		}

		/// <summary>
		/// アプリケーション識別子を取得／設定
		/// ex) 00ならシリアルＮＯ等の決まった数字以外のデータ
		/// </summary>
		public virtual string[] AI {
			set { this.ai = value; }
			// Because a copy is returned, Equals and Assign, which read other.AI, can never alter
			// the other object's array through this getter.
			get { return (string[])this.ai.Clone(); }
		}

		public override string GetData {
			// For GS1DATABAR, the second data is appended after a "|" separator only when it is
			// non-empty; for example, Data "0123" and data2 "ABC" give "0123|ABC". With data2
			// empty, or for any other kind, Data is returned unchanged. The YUBAR second data goes
			// out through GetData2 instead.
			get {
				string BarcodeData = this.Data;
				if(this.barcode == REnum.EnumBarcode.GS1DATABAR) {
					if(this.data2.Length > 0) {
						BarcodeData += "|" + this.data2;
					}
				}
				return BarcodeData;
			}
		}
		public override string GetData2 {
			// Only YUBAR exposes data2 here. GS1DATABAR carries its second data inside GetData, so
			// the two properties never both return it.
			get {
				if(this.barcode == REnum.EnumBarcode.YUBAR) {
					return this.data2;
				} else {
					return "";
				}
			}
		}

		/// <summary>
		/// GS1データバー、ゆうバー用第二データを取得／設定
		/// </summary>
		public virtual string Data2 {
			set { this.data2 = value; }
			get { return this.data2; }
		}

		/// <summary>
		/// データ入力制限長さを取得／設定
		/// </summary>
		public virtual int DataInputLength {
			set { this.dataInputLength = value; }
			get { return this.dataInputLength; }
		}

		/// <summary>
		/// オートナンバー用（GS1データバー、ゆうバー用第二データ）を取得／設定
		/// </summary>
		public virtual string AutoNumberData2 {
			set { this.autoNumberData2 = value; }
			get { return this.autoNumberData2; }
		}

		public override string GetAutoNumberData2 {
			// Unlike GetData, this adds the "|" separator even when autoNumberData2 is empty, so a
			// GS1DATABAR object always yields at least "|".
			get {
				if(this.barcode == REnum.EnumBarcode.GS1DATABAR) {
					return "|" + this.autoNumberData2;
				} else {
					return "";
				}
			}
		}
		public override string GetAutoNumberAdress2 {
			// The YUBAR counterpart of GetAutoNumberData2. It returns the auto-number second data
			// without a separator, and an empty string for every other kind.
			get {
				if(this.barcode == REnum.EnumBarcode.YUBAR) {
					return this.autoNumberData2;
				} else {
					return "";
				}
			}
		}
		/// <summary>
		/// バーコードの回転を取得／設定
		/// 　None  : 回転無し
		/// 　R90   : 右90度回転
		/// 　R180  : 右180度回転
		/// 　R270 : 右270度回転
		/// </summary>
		public virtual RObjBarcode.EnumRotation Rotate {
			set { this.rotate = value; }
			get { return this.rotate; }
		}

		/// <summary>
		/// バーコードの位置（上下左右中央化を取得／設定
		/// </summary>
		public virtual ContentAlignment BarcodeAlign {
			set { this.barcodeAlign = value; }
			get { return this.barcodeAlign; }
		}

		/// <summary>
		/// 下に文字を配置するかどうかを取得／設定
		/// 0:下に文字を配置しない,1:下に文字を配置する
		/// </summary>
		public virtual int UnderString {
			set { this.underString = value; }
			get { return this.underString; }
		}

		/// <summary>
		/// 下のUnderString用フォントを取得／設定
		/// </summary>
		public virtual Font UnderStringFont {
			set {
				// The current font is disposed and replaced by a new Font built from value. This
				// object therefore owns its own instance, and the caller keeps ownership of the
				// one passed in. Assign relies on this copy so that two objects never hold the
				// same Font.
				this.underStringFont.Dispose();
				this.underStringFont = new Font(value, value.Style);
			}
			get { return this.underStringFont; }
		}

		/// <summary>
		/// 文字の位置を取得／設定
		/// 0:左寄せ,1:中央
		/// </summary>
		public virtual int UnderStringAlign {
			set { this.underStringAlign = value; }
			get { return this.underStringAlign; }
		}

		/// <summary>
		/// 上から文字開始位置までの距離を取得／設定
		/// </summary>
		public virtual Double UnderStringPosY {
			set { this.underStringPosY = value; }
			get { return this.underStringPosY; }
		}

		/// <summary>
		/// スタートコード、ストップコードの表示有り無しを取得／設定
		/// </summary>
		public virtual bool IsDispUnderStringSS {
			set { this.isDispUnderStringSS = value; }
			get { return this.isDispUnderStringSS; }
		}

		/// <summary>
		/// UPC-E短縮印刷時のフラット型を取得／設定
		/// </summary>
		public virtual bool IsFlatBarcode {
			set { this.isFlatBarcode = value; }
			get { return this.isFlatBarcode; }
		}

		/// <summary>
		/// 表示文字列を取得／設定
		/// </summary>
		public override string DrawData {
			set { base.DrawData = value; }
			get {
				// For CODE39 with start/stop characters in the data, one leading and one trailing
				// '*' are stripped from the shown text. For example, "*ABC*" becomes "ABC", and a
				// lone "*" becomes empty; the length checks keep the empty string from being
				// indexed. For GS1_128 option 2, which GetBarcodeType maps to SSCC, "(00)" is
				// prefixed, so "123" shows as "(00)123". The stored base value is never changed.
				string DrawData = base.DrawData;
				if(this.barcode == REnum.EnumBarcode.CODE39 && this.isSSInData) {
					if(DrawData.Length > 0 && DrawData[0] == '*') {
						DrawData = DrawData.Substring(1, DrawData.Length - 1);
					}
					if(DrawData.Length > 0 && DrawData[DrawData.Length - 1] == '*') {
						DrawData = DrawData.Substring(0, DrawData.Length - 1);
					}
				} else if(this.barcode == REnum.EnumBarcode.GS1_128 && this.barcodeOption == 2) {
					DrawData = "(00)" + DrawData;
				}

				return DrawData;
			}
		}
		#endregion

		/// <summary>
		/// コンストラクタ (初期化は、RGraphPaper クラスにまかせる）
		/// </summary>
		public RObjBarcode(RGraphPaperPanel p)
			: base(p) {
				// The font is created before any other setup. The UnderStringFont setter and
				// LoadData dispose the current font, so one must always exist.
				this.Kind = RObjBase.EnumObjectKind.Barcode;

				//下に表示する文字のOFFをデフォルトに
				this.underStringFont = new Font("ＭＳ ゴシック", 9F);

				//バーコードサイズの初期値を設定
				for(int i = 0; i < 22; i++) {
					// Each record is created before SetDefaultBarcodeSize writes into it, because
					// that method only fills an existing slot. The cast makes slot i the record
					// for the EnumBarcodes value i.
					barcodeSize[i] = new RObjBarcodeSize();
					this.SetDefaultBarcodeSize((REnum.EnumBarcodes)i);
				}

				//初期化では枠線無し
				base.LeftLine = EnumLineStyle.None;
				base.TopLine = EnumLineStyle.None;
				base.RightLine = EnumLineStyle.None;
				base.BottomLine = EnumLineStyle.None;
				base.DiagonalTB = EnumLineStyle.None;
				base.DiagonalBT = EnumLineStyle.None;
				base.Circle = EnumLineStyle.None;
		}

		#region インターフェース　IEquatable<RObjBarcode>
		/// <summary>
		/// Returns false for null or when the base shape differs, then chains every barcode
		/// comparison with &amp;&amp;, so once one fails the rest are skipped. An AI array of a
		/// different length returns false at once, while same-length arrays are compared element by
		/// element. The 22 size records are compared through other.GetBarcodeSize, and the fonts
		/// through Font.Equals. The version constant is not part of equality.
		/// </summary>
		public bool Equals(RObjBarcode other) {
			if(other == null) return false;
			if(!base.Equals((RObjShape)other)) return false;

			bool result = true;
			result = result && other.Barcode.Equals(this.barcode);
			result = result && other.BarcodeOption.Equals(this.barcodeOption);
			result = result && other.CheckDigit.Equals(this.checkDigit);
			result = result && other.StartCode.Equals(this.startCode);
			result = result && other.StopCode.Equals(this.stopCode);
			result = result && other.IsSSInData.Equals(this.isSSInData);
			result = result && other.IsFullData.Equals(this.isFullData);
			if(other.AI.Length == ai.Length) {
				for(int i = 0; i < ai.Length; i++) {
					result = result && other.AI[i].Equals(this.ai[i]);
				}
			} else {
				return false;
			}
			result = result && other.Data2.Equals(this.data2);
			result = result && other.AutoNumberData2.Equals(this.autoNumberData2);
			result = result && other.DataInputLength.Equals(this.dataInputLength);
			result = result && other.Rotate.Equals(this.rotate);
			result = result && other.BarcodeAlign.Equals(this.barcodeAlign);
			result = result && other.UnderString.Equals(this.underString);
			for(int i = 0; i < 22; i++) {
				result = result && other.GetBarcodeSize((REnum.EnumBarcodes)i).Equals(this.barcodeSize[i]);
			}
			result = result && other.UnderStringFont.Equals(this.underStringFont);
			result = result && other.UnderStringAlign.Equals(this.underStringAlign);
			result = result && other.UnderStringPosY.Equals(this.underStringPosY);
			result = result && other.IsDispUnderStringSS.Equals(this.isDispUnderStringSS);
			result = result && other.IsFlatBarcode.Equals(this.isFlatBarcode);

			return result;
		}
		#endregion

		#region object の Equals と Hashコード　再定義
		/// <summary>
		/// Requires the exact same runtime type, so a subclass instance never equals a plain
		/// RObjBarcode, even with identical fields.
		/// </summary>
		public override bool Equals(object obj) {
			if(obj == null || GetType() != obj.GetType()) return false;
			return Equals((RObjBarcode)obj);
		}
		/// <summary>
		/// XORs the hashes of the fields Equals compares, plus each AI entry and each size record.
		/// Because XOR cancels pairs, two identical AI entries such as "01" and "01" contribute
		/// nothing together. The order of the entries does not affect the result either.
		/// </summary>
		public override int GetHashCode() {
			int result
				= base.GetHashCode()
				^ barcode.GetHashCode()
				^ barcodeOption.GetHashCode()
				^ checkDigit.GetHashCode()
				^ startCode.GetHashCode()
				^ stopCode.GetHashCode()
				^ isSSInData.GetHashCode()
				^ isFullData.GetHashCode()
				^ data2.GetHashCode()
				^ autoNumberData2.GetHashCode()
				^ dataInputLength.GetHashCode()
				^ rotate.GetHashCode()
				^ barcodeAlign.GetHashCode()
				^ underString.GetHashCode()
				^ underStringFont.GetHashCode()
				^ underStringAlign.GetHashCode()
				^ underStringPosY.GetHashCode()
				^ isDispUnderStringSS.GetHashCode()
				^ isFlatBarcode.GetHashCode();
			for(int i = 0; i < ai.Length; i++) {
				result ^= ai[i].GetHashCode();
			}
			for(int i = 0; i < 22; i++) {
				result ^= barcodeSize[i].GetHashCode();
			}

			return result;
		}
		#endregion

		#region バーコードのデフォルトのサイズ值を定義 ========================================================================
		/// <summary>
		/// Writes the defaults for one kind into its existing record. Fields a case does not assign
		/// keep whatever the record already holds; for example, the ITF, ITF14, NW7, CODE39 and GS1
		/// cases leave SettingKind as it was. Correct and QuietZone are zeroed after the switch for
		/// every kind, including a kind that is not named in it.
		/// </summary>
		private void SetDefaultBarcodeSize(REnum.EnumBarcodes index) {
			int ind = (int)index;
			switch(index) {
				case REnum.EnumBarcodes.JAN13:
					#region JAN13
					barcodeSize[ind].SettingKind		= RObjBarcodeSize.EnumSettingKind.Easy;
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_JAN;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_JAN;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.JAN13ADDON:
					#region JAN13ADDON
					// This is the only case set to Details; the other JAN and UPC cases use Easy.
					// It pairs the JAN module width with the shorter add-on height of 15.0.
					barcodeSize[ind].SettingKind		= RObjBarcodeSize.EnumSettingKind.Details;
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_JAN;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_JAN_ADDON5;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.JAN8:
					#region JAN8
					barcodeSize[ind].SettingKind		= RObjBarcodeSize.EnumSettingKind.Easy;
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_JAN;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_JAN8;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.UPC_A:
				case REnum.EnumBarcodes.UPC_E:
					#region UPC
					barcodeSize[ind].SettingKind		= RObjBarcodeSize.EnumSettingKind.Easy;
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_UPC;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_UPC;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.ITF:
					#region ITF
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_ITF;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_ITF;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.ITF14:
					#region ITF14
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_ITF14;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_ITF14;
					// The EasySize values here match the preset index whose values in
					// GetModuleWidth and GetBarcodeHeight equal these defaults. For example,
					// ITF14's 3 selects 1.016 and 31.8 there, and JAN13's 1 selects 0.33 and
					// 22.83.
					barcodeSize[ind].EasySize			= 3;
					#endregion
					break;
				case REnum.EnumBarcodes.NW7:
					#region NW7
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_NW7;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_NW7;
					barcodeSize[ind].NW					= 2.5;
					barcodeSize[ind].Gap				= 0.254;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.CODE39:
					#region CODE39
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_CODE39;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_CODE39;
					barcodeSize[ind].NW					= 2.5;
					barcodeSize[ind].Gap				= 0.254;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.CODE128:
					#region CODE128
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_CODE128;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_CODE128;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.MEDICAL128:
				case REnum.EnumBarcodes.AUTO128:
				case REnum.EnumBarcodes.SSCC:
					#region GS1_128_JAN128,_AUTO,_SSCC
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_MEDICAL128;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_MEDICAL128;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.CONVENIENCE128:
					#region GS1_128_SYSTEM
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_CVS128;
					barcodeSize[ind].BacodeHeight		= RObjBarcode.MODULE_HEIGHT_CVS128;
					barcodeSize[ind].EasySize			= 0;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1DATABAR:
					#region  DATABAR
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					// DataBar heights are multiples of the module width: 33 × 0.254 gives 8.382,
					// and the 2D part is 2 × 0.254 = 0.508.
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(33.0);
					barcodeSize[ind].StackSeparatorHeight = RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1TRUNCATED:
					#region DATABAR_TRUNCATED
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					// Uses 13 × 0.254, which gives 3.302.
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(13.0);
					barcodeSize[ind].StackSeparatorHeight = RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1STACKED:
					#region DATABAR_STACKED
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					// For the stacked form, the row height is 5 × 0.254 = 1.27 and the stack
					// height is 7 × 0.254 = 1.778.
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(5.0);
					barcodeSize[ind].StackSeparatorHeight = RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].StackHeight		= CalcHeightGs1DataBar(7.0);
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1OMNISTACKED:
					#region DATABAR_STACKED_TALL
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(33.0);
					barcodeSize[ind].StackSeparatorHeight = RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].StackHeight		= CalcHeightGs1DataBar(33.0);
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1LIMITED:
					#region DATABAR_LIMITED
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					// The CVS128 height constant 10.0 serves here as a rate, giving 10 × 0.254 =
					// 2.54.
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(RObjBarcode.MODULE_HEIGHT_CVS128);
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1EXPANDED:
					#region DATABAR_EXPANDED
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					// Uses 34 × 0.254, which gives 8.636. Seguments is set to 22 only in the two
					// Expanded cases.
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(34.0);
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].Seguments			= 22;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1EXPSTACKED:
					#region DATABAR_EXPANDEED_STACK
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].BacodeHeight		= CalcHeightGs1DataBar(34.0);
					barcodeSize[ind].StackSeparatorHeight = RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].SeparatorHeight	= RObjBarcode.MODULE_WIDTH_GS1DATABAR;
					barcodeSize[ind].Bacode2DHeight		= CalcHeightGs1DataBar(2.0);
					barcodeSize[ind].Seguments			= 22;
					barcodeSize[ind].EasySize			= 1;
					#endregion
					break;
				case REnum.EnumBarcodes.YUBAR:
					#region YUBAR
					// No bar height is set for YUBAR; its size is given by WholeSize.
					barcodeSize[ind].ModuleWidth		= RObjBarcode.MODULE_WIDTH_YUBAR;
					barcodeSize[ind].EasySize			= 1;
					barcodeSize[ind].WholeSize			= 79.8;
					#endregion
					break;
			}//  switch END
			barcodeSize[ind].Correct = 0;
			barcodeSize[ind].QuietZone = 0.0;
		}

		private Double CalcHeightGs1DataBar(Double rate) {
			// Multiplies the DataBar module width by rate and rounds to three decimals by
			// formatting with "0.000" and parsing back, which trims floating-point noise from the
			// product. Both steps use the current culture, so the text also round-trips where the
			// decimal separator is a comma.
			return Double.Parse((RObjBarcode.MODULE_WIDTH_GS1DATABAR * rate).ToString("0.000"));
		}
		#endregion

		#region 下に表示する文字列サイズのデフォルト値 ================================================================
		/// <summary>
		/// Restores the under-text layout defaults: a new font, left alignment, position 0.5 and
		/// showing the start/stop codes. The on/off flag underString is left alone. Flat mode is
		/// turned on only for UPC with option 1, which GetBarcodeType maps to UPC_E, so barcode and
		/// barcodeOption must already hold the new kind.
		/// </summary>
		private void SetDefaultUnderString() {

			//underStringFont定義
			this.underStringFont = new Font("ＭＳ ゴシック", 9F);

			this.underStringAlign				= 0;
			this.underStringPosY				= 0.5;
			this.isDispUnderStringSS			= true;

			#region フラット型有効か否か
			if(this.barcode == EnumBarcode.UPC && this.barcodeOption == 1) {
				this.isFlatBarcode = true;
			} else {
				this.isFlatBarcode = false;
			}
			#endregion

		}
		#endregion

		/////////////////////////////////////////////////////////////////////////////////
		// 以下サクラコントロールらしき物
		/////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// バーコードのサイズ設定/取得、初期化を行う　現在のバーコード情報を初期化する。
		/// </summary>
		public virtual void ClearBarcodeSize() {
			// Only the record for the current kind is reset, and the other 21 keep their values.
			// Set Barcode and BarcodeOption before calling, because both the record choice and the
			// flat-barcode default depend on them.
			SetDefaultBarcodeSize(this.GetBarcodeType);
			SetDefaultUnderString();
		}

		/// <summary>
		/// 現在のバーコードの種類に対応したバーコード詳細情報を取得する
		/// </summary>
		public virtual RObjBarcodeSize GetBarcodeSize() {
			// Picks the record through GetBarcodeType, so it follows any later change of Barcode
			// or BarcodeOption.
			return barcodeSize[(int)this.GetBarcodeType];
		}

		/// <summary>
		/// バーコードの種類を指定して、バーコードの詳細情報を取得
		/// </summary>
		public virtual RObjBarcodeSize GetBarcodeSize(REnum.EnumBarcodes index) {
			return barcodeSize[(int)index];
		}

		/// <summary>
		/// 現在のバーコードの種類にバーコードの詳細情報（外部指定値）を設定する。
		/// </summary>
		public virtual void SetBarcodeSize(RObjBarcodeSize barSize) {
			// The work is done by barSize.Assign, with the current kind's stored record as its
			// argument.
			barSize.Assign(barcodeSize[(int)this.GetBarcodeType]);
		}

		/// <summary>
		/// バーコードの種類を指定して、バーコードの詳細情報（外部指定値）を設定する。
		/// </summary>
		public virtual void SetBarcodeSize(REnum.EnumBarcodes index, RObjBarcodeSize barSize) {
			// Assign below calls this overload with its own records as barSize and the target's
			// slots as the argument. The index is cast to int without a range check, so a value
			// outside 0 to 21 throws IndexOutOfRangeException.
			barSize.Assign(barcodeSize[(int)index]);
		}

		/// <summary>
		/// オブジェクトのコピーを行う
		/// </summary>
		public override void Assign(RObjBase obj) {
			// Copies from this object into obj, not the other way round: base fields first, then
			// every barcode field through the target's setters. obj must be an RObjBarcode, or the
			// cast throws InvalidCastException. AI is cloned, and the font goes through the
			// UnderStringFont setter, which builds a fresh Font, so the two objects share neither
			// the array nor the font afterwards. The size records are copied slot by slot, and the
			// version constant is not copied.
			base.Assign(obj);

			RObjBarcode
			temp = (RObjBarcode)obj;
			temp.Barcode = this.barcode;
			temp.BarcodeOption = this.barcodeOption;
			temp.CheckDigit = this.checkDigit;
			temp.StartCode = this.startCode;
			temp.StopCode = this.stopCode;
			temp.IsSSInData = this.isSSInData;
			temp.IsFullData = this.isFullData;
			temp.AI = (string[])this.ai.Clone();
			temp.Data2 = this.data2;
			temp.DataInputLength	= this.dataInputLength;
			temp.AutoNumberData2	= this.autoNumberData2;
			temp.Rotate				= this.rotate;
			temp.BarcodeAlign		= this.barcodeAlign;
			for(int i = 0; i < 22; i++) {
				temp.SetBarcodeSize((REnum.EnumBarcodes)i, this.barcodeSize[i]);
			}
			temp.UnderStringFont		= this.underStringFont;
			temp.UnderStringAlign		= this.underStringAlign;		// 文字の位置　0:左寄せ,1:中央
			temp.UnderString			= this.underString;
			temp.UnderStringPosY		= this.underStringPosY;
			temp.IsDispUnderStringSS	= this.isDispUnderStringSS;		// UnderStringのスタートコード、ストップコードを表示するか
			temp.IsFlatBarcode			= this.isFlatBarcode;			// UPC-E短縮印刷時のフラット型を有効にするか
		}

		/// <summary>
		/// オブジェクト情報をArrayListにして返す
		/// </summary>
		public override System.Collections.ArrayList SaveData() {
			// Appends to the base list in a fixed order that LoadData reads back one for one. The
			// order is: kind, option, check digit, under-text flag, start/stop codes, the two
			// flags, AI, second data, input length, auto-number data, rotation, alignment, 22
			// nested size lists, then the under-text font and layout values. The AI array and the
			// Font are added as the objects themselves, not as copies.
			System.Collections.ArrayList
			result = base.SaveData();
			result.Add(this.barcode);
			result.Add(this.barcodeOption);
			result.Add(this.checkDigit);
			result.Add(this.underString);
			result.Add(this.startCode);
			result.Add(this.stopCode);
			result.Add(this.isSSInData);
			result.Add(this.isFullData);
			result.Add(this.ai);
			result.Add(this.data2);
			result.Add(this.dataInputLength);
			result.Add(this.autoNumberData2);
			result.Add(this.rotate);
			result.Add(this.barcodeAlign);
			for(int i = 0; i < 22; i++) {
				result.Add(this.barcodeSize[i].SaveData());
			}
			result.Add(this.underStringFont);
			result.Add(this.underStringAlign);		// 文字の位置　0:左寄せ,1:中央
			result.Add(this.underStringPosY);
			result.Add(this.isDispUnderStringSS);	// UnderStringのスタートコード、ストップコードを表示するか
			result.Add(this.isFlatBarcode);			// UPC-E短縮印刷時のフラット型を有効にするか

			return result;
		}

		/// <summary>
		/// ArrayListのオブジェクト情報をオブジェクトにセットする。
		/// </summary>
		/// <param name="filever">ファイルのバージョン</param>
		/// <param name="al">セット元の配列</param>
		public override int LoadData(string filever, System.Collections.ArrayList al) {
			// Reads the items after those the base consumed, in SaveData's order. It returns the
			// index just past the last item read, so the caller can continue from there. Older
			// file versions lack some items, and each version check below skips the matching read
			// so the index stays aligned.
			int i = base.LoadData(filever, al);
			barcode = (REnum.EnumBarcode)al[i++];
			barcodeOption = (int)al[i++];
			checkDigit = (int)al[i++];
			underString = (int)al[i++];
			startCode = (int)al[i++];
			stopCode = (int)al[i++];
			// Files of version 1.00 and 1.01 have no start/stop flag, so it is set to false
			// without consuming an item.
			if(filever == "1.00" || filever == "1.01") {
				isSSInData = false;		// T:Start,Stop文字有り F:Start,Stop文字無し
			} else {
				isSSInData = (bool)al[i++];
			}
			isFullData = (bool)al[i++];
			ai = (string[])al[i++];
			data2 = (string)al[i++];
			// The same old versions also lack the input length and the auto-number data, so the
			// defaults 5 and an empty string are used.
			if(filever == "1.00" || filever == "1.01") {
				dataInputLength		= 5;
				autoNumberData2		= "";
			} else {
				dataInputLength		= (int)al[i++];
				autoNumberData2		= (string)al[i++];
			}
			this.rotate = (RObjBarcode.EnumRotation)al[i++];
			this.barcodeAlign = (ContentAlignment)al[i++];

			// The number of stored size records grew with the file version: 1.00 and 1.01 hold 11,
			// below 3.00 hold 19, below 6.00 hold 20, below 7.00 hold 21, and any other version
			// holds 22. Versions are compared as strings, so "2.05" gives 19 and "6.10" gives 21.
			// Slots beyond the stored count keep their current values, which for a fresh object
			// are the constructor's defaults.
			int BcodeSize = 22;
			if(filever == "1.00" || filever == "1.01") {
				BcodeSize = 11;
			} else if(filever.CompareTo("3.00") < 0) {
				BcodeSize = 19;
			} else if(filever.CompareTo("6.00") < 0) {
				BcodeSize = 20;
			} else if(filever.CompareTo("7.00") < 0) {
				BcodeSize = 21;
			}
			for(int j = 0; j < BcodeSize; j++) {
				barcodeSize[j].LoadData(filever, (ArrayList)al[i++]);
			}

			//Fontの変換処理
			Font font;
			// Version 1.00 stored only an integer point size, so the font is rebuilt at that size
			// with the current font's name and style.
			if(filever == "1.00") {
				int pt = (int)al[i++];
				font = new Font(this.underStringFont.Name, pt, this.underStringFont.Style);
			} else {
				font = (Font)al[i++];
			}
			// The old under-text font is disposed before being replaced by a copy of the loaded or
			// rebuilt font. The Font read from al is then disposed in the finally block, so it
			// must not be used from the list after this call.
			try {
				this.underStringFont.Dispose();
				this.underStringFont = new Font(font, font.Style);
			} finally {
				font.Dispose();
			}
			this.underStringAlign	 = (int)al[i++];		// 文字の位置　0:左寄せ,1:中央
			this.underStringPosY	  = (double)al[i++];
			this.isDispUnderStringSS = (bool)al[i++];		// UnderStringのスタートコード、ストップコードを表示するか
			this.isFlatBarcode		= (bool)al[i++];		// UPC-E短縮印刷時のフラット型を有効にするか

			return i;
		}

		/// <summary>
		/// 画面及びプリンタに描画する
		/// </summary>
		public override void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode) {

			// Draws in a fixed layering order: background, then content, then shape lines, frame
			// and focus marks on top. In Layout mode, the object's text is drawn in place of the
			// barcode.
			DrawBackGround(g, dpi ,mode);
			if(mode == RGraphPaperPanel.EnumDispMode.Layout) {
				DrawText(g, dpi, mode);
			} else {

				DrawBarcode(g, dpi, printerDpi, mode);
			}
			DrawShape(g, dpi, mode);
			DrawFrame(g, dpi, mode);
			DrawObjectFocus( g, dpi, mode);
		}

		/// <summary>
		/// バーコードの描画 
		/// Called by Object Paint.
		/// </summary>
		/// <param name="g">ターゲットGraphicオブジェクト</param>
		/// <param name="dpi">DPI値</param>
		/// <param name="mode">描画モード</param>
		public virtual void DrawBarcode(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode) {
			// Returns at once in Layout mode. The screen modes draw into the client rectangle,
			// while Print mode works from millimetre coordinates. YUBAR is rendered by RYuBar, and
			// every other kind by RPrineRio.
			if (mode == RGraphPaperPanel.EnumDispMode.Layout) {
				return;
			}
			Rectangle rc;
			if (mode != RGraphPaperPanel.EnumDispMode.Print) {
				rc = ClientRectangle;
				CalcRectangleAtLine(ref rc, dpi, mode);
				RectangleF orgClip = g.ClipBounds;
					try {
						// The clip is narrowed to the barcode rectangle so the bars stay inside
						// it. The original clip is restored in the finally block even if drawing
						// throws, so the later steps of Paint are not clipped to the barcode.
						g.SetClip(RectangleF.Intersect(g.ClipBounds, rc));
						if (barcode == REnum.EnumBarcode.YUBAR) {
							RYuBar.DrawPreview(g, rc, dpi, printerDpi , this);
						} else {
							RPrineRio.DrawPreview(g, rc, dpi, printerDpi, this);
						}
					} finally {
						g.SetClip(orgClip, System.Drawing.Drawing2D.CombineMode.Replace);
					}
			}
			else {
				// Left and top are converted to pixels. Width and height are the differences
				// between the converted right/bottom edges and the converted left/top, so the
				// pixel rectangle ends exactly where the converted edge lies. The pixel offsets
				// are added afterwards, to the position only.
				Int32
				dpimmX_l = CustomClass.RResolution.Mm2PixAtDpi(MMLeft, dpi.Width),
					dpimmY_t = CustomClass.RResolution.Mm2PixAtDpi(MMTop, dpi.Height),
					width = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Right, dpi.Width) - dpimmX_l,
					height = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Bottom, dpi.Height) - dpimmY_t;
				Rectangle rect = new Rectangle(dpimmX_l + OffsetX, dpimmY_t + OffsetY, width, height);

				// A millimetre copy of the rectangle, shifted by the millimetre offsets, is passed
				// to the printer renderer along with the pixel one. printerDpi is not used on this
				// path.
				RectangleF orgMMRectangle = new RectangleF((Single)(MMLeft + OffsetMMX), (Single)(MMTop + OffsetMMY), (Single)MMWidth, (Single)MMHeight);

				CalcRectangleAtLine(ref rect, dpi, mode);
				RectangleF orgClip = g.ClipBounds;
				try {
					g.SetClip(RectangleF.Intersect(g.ClipBounds, rect));
					if (barcode == REnum.EnumBarcode.YUBAR) {
						RYuBar.DrawPrinter(g, rect, orgMMRectangle, dpi, this);
					} else {
						RPrineRio.DrawPrinter(g, rect, orgMMRectangle, dpi, this);
					}

				} finally {
						g.SetClip(orgClip, System.Drawing.Drawing2D.CombineMode.Replace);
				}
			}

		}

		/// <summary>EnumBarcodes 型からモジュール幅を取得</summary>
		public static double GetModuleWidth(REnum.EnumBarcodes barcode, int index) {
			// Maps a kind and a size-preset index to a module width. Unlisted indexes fall back to
			// the kind's standard value, which equals the matching MODULE_WIDTH constant; for
			// example, JAN13 with index 9 gives 0.33. For JAN and UPC the presets are 0.8, 1, 1.5
			// and 2 times 0.33 (0.264, 0.33, 0.495, 0.66). CONVENIENCE128 ignores the index, and a
			// kind not named in the switch gives 0.0.
			double result = 0.0;
			switch(barcode) {
				case REnum.EnumBarcodes.JAN13:
				case REnum.EnumBarcodes.JAN13ADDON:
				case REnum.EnumBarcodes.JAN8:
					#region JAN13 - JAN8
					switch(index) {
						case 0: result = 0.264; break;
						case 1: result = 0.33; break;
						case 2: result = 0.495; break;
						case 3: result = 0.66; break;
						default: result = 0.33; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.UPC_A:
				case REnum.EnumBarcodes.UPC_E:
					#region UPC_A - UPC_E
					switch(index) {
						case 0: result = 0.264; break;
						case 1: result = 0.33; break;
						case 2: result = 0.495; break;
						case 3: result = 0.66; break;
						default: result = 0.33; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.ITF:
					#region ITF
					switch(index) {
						case 0: result = 0.169; break;
						case 1: result = 0.254; break;
						case 2: result = 0.33; break;
						default: result = 0.254; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.ITF14:
					#region ITF14
					switch(index) {
						case 0: result = 0.254; break;
						case 1: result = 0.508; break;
						// This is 0.8 × 1.016 written as the full floating-point product. The
						// ITF14 presets are 0.25, 0.5, 0.8, 1 and 1.2 times 1.016.
						case 2: result = 0.8128000000000001; break;
						case 3: result = 1.016; break;
						case 4: result = 1.2192; break;
						default: result = 1.016; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.NW7:
					#region   NW7
					switch(index) {
						case 0: result = 0.169; break;
						case 1: result = 0.254; break;
						case 2: result = 0.33; break;
						default: result = 0.254; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.CODE39:
					#region CODE39
					switch(index) {
						case 0: result = 0.169; break;
						case 1: result = 0.254; break;
						case 2: result = 0.33; break;
						default: result = 0.254; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.CODE128:
					#region CODE128
					switch(index) {
						case 0: result = 0.169; break;
						case 1: result = 0.254; break;
						case 2: result = 0.33; break;
						default: result = 0.254; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.MEDICAL128:
				case REnum.EnumBarcodes.AUTO128:
				case REnum.EnumBarcodes.SSCC:
					#region MEDICAL128 - SSCC
					switch(index) {
						case 0: result = 0.169; break;
						case 1: result = 0.254; break;
						case 2: result = 0.33; break;
						default: result = 0.254; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.CONVENIENCE128:
					#region CONVENIENCE128
					result = 0.169;
					#endregion
					break;
				case REnum.EnumBarcodes.GS1DATABAR:
				case REnum.EnumBarcodes.GS1TRUNCATED:
				case REnum.EnumBarcodes.GS1STACKED:
				case REnum.EnumBarcodes.GS1OMNISTACKED:
				case REnum.EnumBarcodes.GS1LIMITED:
				case REnum.EnumBarcodes.GS1EXPANDED:
				case REnum.EnumBarcodes.GS1EXPSTACKED:
					#region GS1DATABAR - GS1EXPSTACKED
					switch(index) {
						case 0: result = 0.169; break;
						case 1: result = 0.254; break;
						case 2: result = 0.33; break;
						default: result = 0.254; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.YUBAR:
					#region YUBAR
					switch(index) {
						case 0: result = 0.5; break;
						case 1: result = 0.6; break;
						case 2: result = 0.7; break;
						default: result = 0.6; break;
					}
					#endregion
					break;
			}
			return result;
		}

		/// <summary>EnumBarcodes 型からバーコードの高さを取得</summary>
		public static double GetBarcodeHeight(REnum.EnumBarcodes barcode, int index) {
			// The height presets follow the same pattern as GetModuleWidth. JAN13 and UPC give
			// 0.8, 1, 1.5 and 2 times 22.83, JAN8 uses the same factors of 18.23, and ITF14 uses
			// 0.25 to 1.2 times 31.8. CONVENIENCE128 ignores the index. The GS1 DataBar kinds and
			// YUBAR are not listed and give 0.0; their default heights are computed in
			// SetDefaultBarcodeSize.
			double result = 0.0;
			switch(barcode) {
				case REnum.EnumBarcodes.JAN13:
				case REnum.EnumBarcodes.JAN13ADDON:
					#region JAN13 - JAN_ADDON_5
					switch(index) {
						case 0: result = 18.264; break;
						case 1: result = 22.83; break;
						case 2: result = 34.245; break;
						case 3: result = 45.66; break;
						default: result = 22.83; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.JAN8:
					#region JAN8
					switch(index) {
						case 0: result = 14.584000000000001; break;
						case 1: result = 18.23; break;
						case 2: result = 27.345; break;
						case 3: result = 36.46; break;
						default: result = 18.23; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.UPC_A:
				case REnum.EnumBarcodes.UPC_E:
					#region UPC_A - UPC_E
					switch(index) {
						case 0: result = 18.264; break;
						case 1: result = 22.83; break;
						case 2: result = 34.245; break;
						case 3: result = 45.66; break;
						default: result = 22.83; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.ITF:
					#region ITF
					switch(index) {
						case 0: result = 10.0; break;
						case 1: result = 15.0; break;
						case 2: result = 20.0; break;
						default: result = 15.0; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.ITF14:
					#region ITF14
					switch(index) {
						case 0: result = 7.95; break;
						case 1: result = 15.9; break;
						case 2: result = 25.44; break;
						case 3: result = 31.8; break;
						case 4: result = 38.16; break;
						default: result = 31.8; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.NW7:
					#region NW7
					switch(index) {
						case 0: result = 10.0; break;
						case 1: result = 15.0; break;
						case 2: result = 20.0; break;
						default: result = 15.0; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.CODE39:
					#region CODE39
					switch(index) {
						case 0: result = 10.0; break;
						case 1: result = 15.0; break;
						case 2: result = 20.0; break;
						default: result = 15.0; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.CODE128:
					#region CODE128
					switch(index) {
						case 0: result = 10.0; break;
						case 1: result = 15.0; break;
						case 2: result = 20.0; break;
						default: result = 15.0; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.MEDICAL128:
				case REnum.EnumBarcodes.AUTO128:
				case REnum.EnumBarcodes.SSCC:
					#region MEDICAL128 - SSCC
					switch(index) {
						case 0: result = 15.0; break;
						case 1: result = 20.0; break;
						case 2: result = 25.0; break;
						default: result = 20.0; break;
					}
					#endregion
					break;
				case REnum.EnumBarcodes.CONVENIENCE128:
					#region CONVENIENCE128
					result = 10.0;
					#endregion
					break;
			}
			return result;
		}


		/// <summary>バーコードの回転</summary>
		public enum EnumRotation {
			/// <summary>回転無し</summary>
			None = 1,
			/// <summary>右 90 度回転</summary>
			R90 = 2,
			/// <summary>右 180 度回転</summary>
			R180 = 3,
			/// <summary>右 270 度回転</summary>
			R270 = 4
		}
	}
}
