/*
 * A WinForms user control that hosts one barcode-specific input panel at a time inside a group box
 * and passes settings through to it via the IAutoInputBarcode interface. SetBarcode disposes any
 * earlier panel, creates a new one chosen by barcode type and option, stores the type and option,
 * and docks the panel into the group box. The pass-through properties then read and write that
 * panel, returning fixed defaults or ignoring writes while no panel exists. CheckDigit alone
 * translates between a small per-type index shown here and the panel's own check-digit code.
 * SetCalcNum and VerifyInputData need SetBarcode to have run first and throw otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomComponent;

namespace DalraNor.PrineRio.AutoInput{
	public class RAutoInputBarcode : System.Windows.Forms.UserControl {
		#region バージョン
		private const string version = "1.02";
		#endregion

		#region インスタンスメンバ
		/// <summary>印字させたいコントロールのインスタンス</summary>
		private Control actCtrl;
		
		/// <summary>
		/// バーコードの種類
		/// </summary>
		private REnum.EnumBarcode barcodeType;

		/// <summary>バーコードのオプション</summary>
		private int barcodeOption;

		#endregion

		#region Designer生成コード
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Parent for the hosted panel; SetBarcode adds each new panel here and docks it to fill.
		/// </summary>
		private System.Windows.Forms.GroupBox grpAutoCount;
		#endregion
		
		#region プロパティ
		#region string Version
		public string Version{
			get{ return version; }
		}
		#endregion

		#region EnumBarcode GetBarcode
		/// <summary>
		/// Reflects the last type passed to SetBarcode; CheckDigit switches on this value.
		/// </summary>
		public virtual REnum.EnumBarcode GetBarcode {
			get{ return this.barcodeType; }
		}
		#endregion

		#region EnumBarcode GetBarcodeOption
		public virtual int GetBarcodeOption {
			get{ return this.barcodeOption; }
		}
		#endregion
		#endregion
		#region プロパティ - 内部Controlプロパティ

		#region CheckDigit
		/// <summary>
		/// The getter turns the panel's check-digit code into a zero-based index for the current
		/// barcode type, and the setter does the reverse. With no panel the getter returns -1 and
		/// the setter does nothing. For example, on JAN the panel code 11 reads as index 1, and
		/// writing index 1 stores 11 again.
		/// </summary>
		public int CheckDigit {
			get{
				if(this.actCtrl == null) return -1;
				// Fallback when the panel code matches no branch, so an unknown code reads as
				// index 1 rather than failing.
				int colCD = 1;
				int actCD = ((IAutoInputBarcode)actCtrl).CheckDigit;
				switch( this.barcodeType ){
					#region JAN,UPC
					case REnum.EnumBarcode.JAN:
					case REnum.EnumBarcode.UPC: {
						// JAN/UPC codes 2, 11 and 10 map to indexes 0, 1 and 2; any other code
						// keeps the fallback 1.
						if		( actCD == 2 ) colCD = 0;
						else if ( actCD == 11 ) colCD = 1;
						else if ( actCD == 10 ) colCD = 2;
						break;
					}
					#endregion
			
					#region NW-7
					case REnum.EnumBarcode.NW7: {
						// NW-7 has six choices: codes 1, 3, 5, 6, 7 and 8 map to indexes 0 through
						// 5.
						if		( actCD == 1 ) colCD = 0;
						else if ( actCD == 3 ) colCD = 1;
						else if ( actCD == 5 ) colCD = 2;
						else if ( actCD == 6 ) colCD = 3;
						else if ( actCD == 7 ) colCD = 4;
						else if ( actCD == 8 ) colCD = 5;
						break;
					}
					#endregion
			
					#region ITF
					case REnum.EnumBarcode.ITF: {
						if		( actCD == 1 ) colCD = 0;
						else if ( actCD == 2 ) colCD = 1;
						break;
					}
					#endregion

					#region CODE39
					case REnum.EnumBarcode.CODE39: {
						if		( actCD == 1 ) colCD = 0;
						else if ( actCD == 4 ) colCD = 1;
						else if ( actCD == 9 ) colCD = 2;
						break;
					}
					#endregion
			
					#region CODE128-GS1_128-GS1DATABAR-YUBAR(未使用)
					case REnum.EnumBarcode.CODE128: 
					case REnum.EnumBarcode.GS1_128: 
					case REnum.EnumBarcode.GS1DATABAR:
					case REnum.EnumBarcode.YUBAR:{
						// These types report -1 whatever the panel holds, so no index is offered
						// for them.
						colCD = -1;
						break;
					}
					#endregion

					#region default
					// A type with no mapping throws here, so the return below is never reached for
					// it.
					default: {
						ThrowBarcodeUncorrespondence(barcodeType, barcodeOption);
						break;
					}
					#endregion
				}
				return colCD;
			}
			// The setter checks the index before touching the panel: an index outside a type's
			// range throws, and the panel keeps its old code. Example: NW-7 with value 3 stores
			// code 6, which the getter maps back to 3.
			set{
				if(this.actCtrl == null) return;
				int actCD = 1;		//内部設定チェクデジット
				switch( this.barcodeType ){
					#region JAN,UPC
					case REnum.EnumBarcode.JAN:
					case REnum.EnumBarcode.UPC: {
						if		( value == 0 ) actCD = 2;
						else if ( value == 1 ) actCD = 11;
						else if ( value == 2 ) actCD = 10;
						else ThrowCheckDigitUncorrespondence(barcodeType, value);
						break;
					}
					#endregion
			
					#region NW-7
					case REnum.EnumBarcode.NW7: {
						if		( value == 0 ) actCD = 1;
						else if ( value == 1 ) actCD = 3;
						else if ( value == 2 ) actCD = 5;
						else if ( value == 3 ) actCD = 6;
						else if ( value == 4 ) actCD = 7;
						else if ( value == 5 ) actCD = 8;
						else ThrowCheckDigitUncorrespondence(barcodeType, value);
						break;
					}
					#endregion
			
					#region ITF
					case REnum.EnumBarcode.ITF: {
						if		( value == 0 ) actCD = 1;
						else if ( value == 1 ) actCD = 2;
						else ThrowCheckDigitUncorrespondence(barcodeType, value);
						break;
					}
					#endregion

					#region CODE39
					case REnum.EnumBarcode.CODE39: {
						if		( value == 0 ) actCD = 1;
						else if ( value == 1 ) actCD = 4;
						else if ( value == 2 ) actCD = 9;
						else ThrowCheckDigitUncorrespondence(barcodeType, value);
						break;
					}
					#endregion
			
					#region CODE128-GS1_128-GS1DATABAR-YUBAR(未使用)
					case REnum.EnumBarcode.CODE128: 
					case REnum.EnumBarcode.GS1_128: 
					case REnum.EnumBarcode.GS1DATABAR:
					case REnum.EnumBarcode.YUBAR:{
						// For these types the incoming index is ignored and the panel always
						// receives code 1.
						actCD = 1;
						break;
					}
					#endregion

					#region default
					default: {
						ThrowBarcodeUncorrespondence(barcodeType, barcodeOption);
						break;
					}
					#endregion
				}
				//部分Controlにセットする
				((IAutoInputBarcode)actCtrl).CheckDigit = actCD;
			}
		}
		#endregion

		#region StartCode
		/// <summary>
		/// This and the following pass-through properties all use the same pattern: with no panel
		/// they return a fixed default (-1, empty string, 1 or 22 depending on the property) and
		/// drop writes; otherwise they read or write the panel.
		/// </summary>
		public int StartCode {
			get{
				if(this.actCtrl == null) return -1;
				return ((IAutoInputBarcode)actCtrl).StartCode;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).StartCode = value;
			}
		}
		#endregion

		#region StopCode
		public int StopCode {
			get{
				if(this.actCtrl == null) return -1;
				return ((IAutoInputBarcode)actCtrl).StopCode;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).StopCode = value;
			}
		}
		#endregion

		#region HeadStr
		public string HeadStr {
			get{
				if(this.actCtrl == null) return "";
				return ((IAutoInputBarcode)actCtrl).HeadStr;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).HeadStr = value;
			}
		}
		#endregion

		#region StartNum
		public int StartNum {
			get{
				if(this.actCtrl == null) return 1;
				return ((IAutoInputBarcode)actCtrl).StartNum;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).StartNum = value;
			}
		}
		#endregion

		#region Format
		public int Format {
			get{
				if(this.actCtrl == null) return 1;
				return ((IAutoInputBarcode)actCtrl).Format;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).Format = value;
			}
		}
		#endregion

		#region IncNum
		public int IncNum {
			get{
				if(this.actCtrl == null) return 1;
				return ((IAutoInputBarcode)actCtrl).IncNum;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).IncNum = value;
			}
		}
		#endregion

		#region AddNum
		public int AddNum {
			get{
				if(this.actCtrl == null) return 1;
				return ((IAutoInputBarcode)actCtrl).AddNum;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).AddNum = value;
			}
		}
		#endregion

		#region CopyNum
		public int CopyNum {
			get{
				if(this.actCtrl == null) return 1;
				return ((IAutoInputBarcode)actCtrl).CopyNum;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).CopyNum = value;
			}
		}
		#endregion

		#region Seguments
		public virtual int Seguments {
			get{
				if(this.actCtrl == null) return 22;
				return ((IAutoInputBarcode)actCtrl).Seguments;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).Seguments = value;
			}
		}
		#endregion

		#region Data2
		public virtual string Data2 {
			get{
				if(this.actCtrl == null) return "" ;
				return ((IAutoInputBarcode)actCtrl).Data2;
			}
			set{
				if(this.actCtrl == null) return;
				((IAutoInputBarcode)actCtrl).Data2 = value;
			}
		}
		#endregion
		#endregion


		#region コンストラクタ
		public RAutoInputBarcode() {
			InitializeComponent();
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// Disposes the hosted panel and clears the reference, so later property calls take the
		/// no-panel path.
		/// </summary>
		protected void _Dispose( bool disposing ){
			if( disposing && actCtrl!=null ){
				actCtrl.Dispose();
				actCtrl = null;
			}
		}

		/// <summary>
		/// Always throws; callers in switch cases rely on this to stop before any value is stored.
		/// </summary>
		private void ThrowBarcodeUncorrespondence(REnum.EnumBarcode barcode, int option){
			throw new Exception("RBarcodeInput.SetBarcode():"
				+ "未対応のバーコード[BarcodeType=" + barcode.ToString() 
				+ ", Option=" + option.ToString() + "]");
		}

		private void ThrowCheckDigitUncorrespondence(REnum.EnumBarcode barcode, int cd) {
			throw new Exception("RBarcodeInput.CheckDigitプロパティ:"
				+ "未対応のチェックデジット[BarcodeType=" + barcode.ToString()
				+ ", CheckDigit=" + cd.ToString() + "]");
		}
		#endregion

		#region パブリックメソッド
		#region void SetBarcode(EnumBarcode barcode, int option)
		/// <summary>
		/// 印字させたいバーコードが違うときにインスタンスを生成して登録します。
		/// </summary>
		/// <param name="barcode">登録するバーコードの種類</param>
		/// <param name="option">バーコードの種類によって、オプションを指定できます。<br></br>
		/// <code>
		/// UPC-A/Eは使用しません。<br></br>
		/// JAN-13は以下です。
		/// 0:標準<br></br>
		/// 1:2桁アドオン<br></br>
		/// 2:5桁アドオン<br></br>
		/// JAN-8は以下です。
		/// 0:標準<br></br>
		/// ITFは以下です。
		/// 0:標準<br></br>
		/// 1:14桁ハーフピッチ
		/// </code>
		/// </param>
		public void SetBarcode(REnum.EnumBarcode barcode, int option) {
			#region 選択したバーコードのコントロールを設定バーにセット
			// Disposing the old panel also removes it from the group box, so only the panel
			// created below stays visible.
			if(this.actCtrl != null){
				//設定バーのインスタンスがあったら隠して削除する
				actCtrl.Visible = false;
				actCtrl.Dispose();
			}
			#region 場合分け
			// The option selects the panel within a type. For example, JAN with option 1 creates
			// RAutoInputJan13Addon5, and option 2 creates RAutoInputJan8; any option other than 0
			// to 2 throws.
			switch (barcode){
				#region JAN
				case REnum.EnumBarcode.JAN:{
					if(option == 0) {
						actCtrl	= new RAutoInputJan13();
					}
					else if (option == 1){
						actCtrl	= new RAutoInputJan13Addon5();
					}
					else if (option == 2){
						actCtrl	= new RAutoInputJan8();
					}
					else {
						ThrowBarcodeUncorrespondence(barcode, option);
					}
					break;
				}
				#endregion
				#region UPC
				case REnum.EnumBarcode.UPC:{
					if(option == 0) {
						actCtrl	= new RAutoInputUpcA();
					}
					else if (option == 1){
						actCtrl	= new RAutoInputUpcE();
					}
					else {
						ThrowBarcodeUncorrespondence(barcode, option);
					}
					break;
				}
				#endregion
				#region ITF
				case REnum.EnumBarcode.ITF:{
					if(option == 0) {
						actCtrl	= new RAutoInputITF();
					}
					else if (option == 1){
						actCtrl	= new RAutoInputITF14();
					}
					else {
						ThrowBarcodeUncorrespondence(barcode, option);
					}
					break;
				}
				#endregion
				#region NW-7
				case REnum.EnumBarcode.NW7:{
					actCtrl	= new RAutoInputNW7();
					break;
				}
				#endregion
				#region CODE39
				case REnum.EnumBarcode.CODE39:{
					actCtrl	= new RAutoInputCode39();
					break;
				}
				#endregion
				#region CODE128
				case REnum.EnumBarcode.CODE128:{
					actCtrl	= new RAutoInputCode128();
					break;
				}
				#endregion
				#region GS1-128
				case REnum.EnumBarcode.GS1_128:{
					// Options 0 and 3 create the same panel type; the option passed on below is
					// what lets that panel tell the two apart.
					if(option == 0) {
						actCtrl	= new RAutoInputMedical128();
					}
					else if (option == 1){
						actCtrl	= new RAutoInputConvenience();
					}
					else if (option == 2){
						actCtrl	= new RAutoInputSSCC();
					}
					else if (option == 3){
						actCtrl	= new RAutoInputMedical128();
					}
					else {
						ThrowBarcodeUncorrespondence(barcode, option);
					}
					break;
				}
				#endregion
				#region GS1DataBar
				case REnum.EnumBarcode.GS1DATABAR:{
					// Options 0 to 4 share one panel class and options 5 and 6 share another; the
					// forwarded option again tells them apart.
					if(option == 0 || option == 1 || option == 2 || option == 3 || option == 4 ) {
						actCtrl	= new RAutoInputGS1DataBar();
					}
					else if(option == 5 || option == 6 ) {
						actCtrl	= new RAutoInputExpanded();
					}
					else {
						ThrowBarcodeUncorrespondence(barcode, option);
					}
					break;
				}
				#endregion
				#region YuBar
				case REnum.EnumBarcode.YUBAR:{
					actCtrl	= new RAutoInputYuBar();
					break;
				}
				#endregion

				#region default
				// An unlisted type throws before barcodeType and barcodeOption change, so the
				// stored values stay as they were.
				default:{
					//バーコードの種類がおかしかったら、ここでThrowする。
					ThrowBarcodeUncorrespondence(barcode, option);
					break;
				}
				#endregion
			}
			#endregion
			
			//プロパティをセット
			barcodeType		= barcode;
			// The type and option are stored only after a panel has been created, and the option
			// is then passed to the panel.
			barcodeOption	= option;
			((IAutoInputBarcode)actCtrl).BarcodeOption = this.barcodeOption;

			//バーを作る
			grpAutoCount.Controls.Add(actCtrl);
			// Docking after the panel joins the group box makes it fill the box's client area.
			actCtrl.Dock		= DockStyle.Fill;
			#endregion
		}
		#endregion
		
		#region void SetCalcNum()
		/// <summary>
		/// CalcNumのディスプレイを置き換えます。
		/// </summary>
		public void SetCalcNum() {
			// Needs a panel from SetBarcode first; the call is then passed straight to it.
			if(actCtrl == null) {
				throw new Exception("RAutoInputBarcode.SetCalcNum():予期せぬエラーが発生しました。");
			}
			((IAutoInputBarcode)actCtrl).SetCalcNum();
		}
		#endregion

		#region void VerifyInputData()
		/// <summary>
		/// 入力データのベリファイを行います。
		/// パスしなかった場合は例外がThrowされます
		/// </summary>
		public void VerifyInputData() {
			// Verification is left to the hosted panel, which throws when the input is rejected;
			// this method only guards against a missing panel.
			if(actCtrl == null){
				throw new Exception("RAutoInputBarcode.VerifyInputData():予期せぬエラーが発生しました。");
			}
			((IAutoInputBarcode)actCtrl).VerifyInputData();
		}
		#endregion
		#endregion

		#region 継承メソッド
		#region void Dispose()
		/// <summary>
		/// _Dispose runs only when components is non-null. base.Dispose then disposes the child
		/// controls, including grpAutoCount and any panel still inside it.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					_Dispose(disposing);
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region コードデザイナが生成したコード
		/// <summary>
		/// Builds only the empty group box sized to the control; SetBarcode adds a barcode panel
		/// later.
		/// </summary>
		private void InitializeComponent() {
			this.grpAutoCount = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// grpAutoCount
			// 
			this.grpAutoCount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpAutoCount.Location = new System.Drawing.Point(0, 0);
			this.grpAutoCount.Name = "grpAutoCount";
			this.grpAutoCount.Size = new System.Drawing.Size(537, 150);
			this.grpAutoCount.TabIndex = 1;
			this.grpAutoCount.TabStop = false;
			// 
			// RAutoInputBarcode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpAutoCount);
			this.Name = "RAutoInputBarcode";
			this.Size = new System.Drawing.Size(537, 150);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
