/*
 * Shows one barcode-specific input page at a time inside a group box and exposes that page's
 * settings through one shared set of properties. SetBarcode disposes any current page, builds the
 * page that matches the barcode type and option, remembers both, and docks the new page to fill
 * grpBarcode. Every property then forwards to that page through IBarcodeInput, so SetBarcode has
 * to run first. Until then, getters return fixed fallbacks and setters do nothing. CheckDigit is
 * the only property that translates values, between the shared EnumCheckDigitControl numbering and
 * each barcode's own check digit enum.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalraNor.PrineRio.BarcodeInput {
	/// <summary>
	/// バーコード入力。
	/// 各プロパティはSetBarcode()で指定したコードプロパティへのマッピングで動いているだけなので他のプロパティを直接指定する事はできない。
	/// </summary>
	public class RBarcodeInput : UserControl {
		/// <summary>
		/// The page built by SetBarcode. It is null until the first call and again after _Dispose,
		/// and every forwarding property casts it to IBarcodeInput.
		/// </summary>
		private Control actCtrl=null;
		/// <summary>
		/// Assigned together with barcodeOption only at the end of SetBarcode. Before that it holds
		/// the enum's default value, and CheckDigit and Data2 both switch on it.
		/// </summary>
		private REnum.EnumBarcode barcodeType;
		private int barcodeOption;
		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.GroupBox grpBarcode;

		private const string version="1.02";
		public string Version{get{return version;}}
	
		public virtual REnum.EnumBarcode GetBarcode{get{return barcodeType;}}
		public virtual int GetBarcodeOption{get{return barcodeOption;}}
		/// <summary>
		/// 共通プロパティ『チェックデジットタイプ』。
		/// 指定中のバーコードのチェックデジット値との対応付けを行う。
		/// </summary>
		public virtual int CheckDigit {
			// Reads the page's barcode-specific value and returns its EnumCheckDigitControl
			// counterpart, or -1 when there is no page. Branches are tested in order, so if two
			// per-barcode values share a number, the earlier mapping wins.
			get {
				if(actCtrl == null) return -1;
					
				// A page value that matches no branch below for JAN, UPC, NW7, ITF or CODE39 falls
				// through and is reported as 1.
				int rc=1;
				int cd=((IBarcodeInput)actCtrl).CheckDigit;
				switch(barcodeType) {
					case REnum.EnumBarcode.JAN:
					case REnum.EnumBarcode.UPC:
						if(cd==(int)REnum.EnumCheckDigitJAN.GENERAL){
							rc=(int)REnum.EnumCheckDigitControl.GENERAL;
						}else if(cd==(int)REnum.EnumCheckDigitUPC.GENERAL){
							rc=(int)REnum.EnumCheckDigitControl.UPC;
						}else if(cd==(int)REnum.EnumCheckDigitUPC.OFFICIAUL){
							rc=(int)REnum.EnumCheckDigitControl.OFFICIAL;
						}
						break;
					case REnum.EnumBarcode.NW7:
						if(cd==(int)REnum.EnumCheckDigitNW7.GENERAL){
							rc=(int)REnum.EnumCheckDigitControl.GENERAL;
						}else if(cd==(int)REnum.EnumCheckDigitNW7.CODE_CHECK_A){
							rc=(int)REnum.EnumCheckDigitControl.CHECK_A;
						}else if(cd==(int)REnum.EnumCheckDigitNW7.CODE_CHECK_B){
							rc=(int)REnum.EnumCheckDigitControl.CHECK_B;
						}else if(cd==(int)REnum.EnumCheckDigitNW7.CODE_CHECK_C){
							rc=(int)REnum.EnumCheckDigitControl.CHECK_C;
						}else if(cd==(int)REnum.EnumCheckDigitNW7.CODE_CHECK_D){
							rc=(int)REnum.EnumCheckDigitControl.CHECK_D;
						}else if(cd==(int)REnum.EnumCheckDigitNW7.CODE_CHECK_E){
							rc=(int)REnum.EnumCheckDigitControl.CHECK_E;
						}
						break;
					case REnum.EnumBarcode.ITF:
						if((int)REnum.EnumCheckDigitITF.GENERAL==cd){
							rc=(int)REnum.EnumCheckDigitControl.GENERAL;
						}else if((int)REnum.EnumCheckDigitITF.USER==cd){
							rc=(int)REnum.EnumCheckDigitControl.USER;
						}
						break;
					// For CODE39 the shared side uses bare numbers, not EnumCheckDigitControl
					// members: CODE_CHECK_D reads as 1 and CODE_CHECK_C as 2, matching the
					// setter's reverse mapping.
					case REnum.EnumBarcode.CODE39:
						if(cd==(int)REnum.EnumCheckDigitCode39.GENERAL){
							rc = (int)REnum.EnumCheckDigitControl.GENERAL;
						}else if(cd==(int)REnum.EnumCheckDigitCode39.CODE_CHECK_D){
							rc = 1;
						}else if(cd==(int)REnum.EnumCheckDigitCode39.CODE_CHECK_C){
							rc = 2;
						}
						break;
					case REnum.EnumBarcode.CODE128:
					case REnum.EnumBarcode.GS1_128:
					case REnum.EnumBarcode.GS1DATABAR:
					case REnum.EnumBarcode.YUBAR:
						// チェックデジットの指定なし。-1 を返却。
						rc=-1;
						break;
					// Unlisted types throw through ThrowBarcodeUncorrespondence, whose message
					// names SetBarcode even though it is raised here.
					default:
						ThrowBarcodeUncorrespondence(barcodeType,barcodeOption);
						break;
				}
				return rc;
			}
			// Translates a shared value into the page's own enum and writes it to the page; with
			// no page the value is dropped. A value with no mapping for JAN, UPC, NW7, ITF or
			// CODE39 throws before anything is written.
			set {
				if(actCtrl == null) return;
					
				int c = 1;
				switch(barcodeType) {
					case REnum.EnumBarcode.JAN:
					case REnum.EnumBarcode.UPC:
						if(value==(int)REnum.EnumCheckDigitControl.GENERAL){
							c=(int)REnum.EnumCheckDigitJAN.GENERAL;
						}else if(value==(int)REnum.EnumCheckDigitControl.UPC){
							c=(int)REnum.EnumCheckDigitUPC.GENERAL;
						}else if(value==(int)REnum.EnumCheckDigitControl.OFFICIAL){
							c=(int)REnum.EnumCheckDigitUPC.OFFICIAUL;
						}else{
							ThrowCheckDigitUncorrespondence(barcodeType,value);
						}
						break;
					case REnum.EnumBarcode.NW7:
						if(value==(int)REnum.EnumCheckDigitControl.GENERAL){
							c = (int)REnum.EnumCheckDigitNW7.GENERAL;
						}else if(value==(int)REnum.EnumCheckDigitControl.CHECK_A){
							c = (int)REnum.EnumCheckDigitNW7.CODE_CHECK_A;
						}else if(value==(int)REnum.EnumCheckDigitControl.CHECK_B){
							c = (int)REnum.EnumCheckDigitNW7.CODE_CHECK_B;
						}else if(value==(int)REnum.EnumCheckDigitControl.CHECK_C){
							c = (int)REnum.EnumCheckDigitNW7.CODE_CHECK_C;
						}else if(value==(int)REnum.EnumCheckDigitControl.CHECK_D){
							c = (int)REnum.EnumCheckDigitNW7.CODE_CHECK_D;
						}else if(value==(int)REnum.EnumCheckDigitControl.CHECK_E){
							c = (int)REnum.EnumCheckDigitNW7.CODE_CHECK_E;
						}else{
							ThrowCheckDigitUncorrespondence(barcodeType,value);
						}
						break;
					case REnum.EnumBarcode.ITF:
						if((int)REnum.EnumCheckDigitControl.GENERAL==value){
							c=(int)REnum.EnumCheckDigitITF.GENERAL;
						}else if(REnum.EnumCheckDigitControl.USER==(REnum.EnumCheckDigitControl)value){
							c=(int)REnum.EnumCheckDigitITF.USER;
						}else{
							ThrowCheckDigitUncorrespondence(barcodeType,value);
						}
						break;
					case REnum.EnumBarcode.CODE39:
						if(value==(int)REnum.EnumCheckDigitControl.GENERAL){
							c=(int)REnum.EnumCheckDigitCode39.GENERAL;
						}else if(value==1){
							c=(int)REnum.EnumCheckDigitCode39.CODE_CHECK_D;
						}else if(value==2){
							c=(int) REnum.EnumCheckDigitCode39.CODE_CHECK_C;
						}else{
							ThrowCheckDigitUncorrespondence(barcodeType,value);
						}
						break;
					// For these four types the incoming value is ignored, but c keeps its starting
					// 1, and that 1 is still written to the page below.
					case REnum.EnumBarcode.CODE128:
					case REnum.EnumBarcode.GS1_128:
					case REnum.EnumBarcode.GS1DATABAR:
					case REnum.EnumBarcode.YUBAR:
						break;
					default:
						ThrowBarcodeUncorrespondence(barcodeType,barcodeOption);
						break;
				}
				((IBarcodeInput)actCtrl).CheckDigit = c;
			}
		}

		/// <summary>
		/// 共通プロパティ『スタートコード』。
		/// 各BarcodeInputページでの入力チェックは実装していないため、妥当なコード値を設定する事。
		/// </summary>
		public int StartCode{
			// Values pass through unchanged in both directions. The getter reports -1 when no page
			// exists.
			get{
				if(actCtrl == null) return -1;
					
				return ((IBarcodeInput)actCtrl).StartCode;
			}
			set {
				if(actCtrl == null) return;
					
				((IBarcodeInput)actCtrl).StartCode=value;
			}
		}
		
		/// <summary>
		/// 共通プロパティ『ストップコード』。
		/// 各BarcodeInputページでの入力チェックは実装していないため、妥当なコード値を設定する事。
		/// </summary>
		public int StopCode{
			get {
				if(actCtrl == null) return -1;
					
				return ((IBarcodeInput)actCtrl).StopCode;
			}
				set {
				if(actCtrl == null) return;
					
				((IBarcodeInput)actCtrl).StopCode=value;
			}
		}

		/// <summary>
		/// With no page this reports 22, not the 0 that the UPC and postal pages return.
		/// </summary>
		public virtual int Seguments {
			get {
				if(actCtrl == null) return 22;
					
				return ((IBarcodeInput)actCtrl).Seguments;
			}
			set {
				if(actCtrl == null) return;
					
				((IBarcodeInput)actCtrl).Seguments=value;
			}
		} // property Seguments
	
		public virtual int DataInputLength{
			get {
				if(actCtrl == null) return 0;
					
				return ((IBarcodeInput)actCtrl).DataInputLength;
			}
			set {
				if(actCtrl == null) return;
					
				((IBarcodeInput)actCtrl).DataInputLength=value;
			}
		} // property DataInputLength

		/// <summary>
		/// データ１。
		/// </summary>
		public virtual string Data1 {
			get {
				if(actCtrl == null) return "";
					
				return ((IBarcodeInput)actCtrl).Data1;
			}
			set {
				if(actCtrl == null) return;
					
				((IBarcodeInput)actCtrl).Data1=value;
			}
		}// property Data1

		/// <summary>
		/// データ２。
		/// GS1DataBar、郵便バーコードの場合だけ使用。
		/// それ以外は空文字を返す。
		/// </summary>
		public virtual string Data2 {
			// Forwarded only when the remembered type is GS1DATABAR or YUBAR. For any other type
			// the getter returns "" and the setter discards the value, even when a page exists.
			get {
				if(barcodeType == REnum.EnumBarcode.GS1DATABAR || barcodeType == REnum.EnumBarcode.YUBAR){
					if(actCtrl == null) return "";
						
					return ((IBarcodeInput)actCtrl).Data2;
				}else{
					return "";
				}
			}
			set {
				if(barcodeType == REnum.EnumBarcode.GS1DATABAR || barcodeType == REnum.EnumBarcode.YUBAR){
					if(actCtrl == null) return;
						
					((IBarcodeInput)actCtrl).Data2=value;
				}
			}
		}// property Data2
		
		
		/// <summary>
		/// new.
		/// </summary>
		public RBarcodeInput() {
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		} // RBarcodeInput()

		/// <summary>
		/// Disposes and forgets the current page. Dispose below calls this only when components is
		/// non-null.
		/// </summary>
		protected void _Dispose(bool disposing) {
			if(disposing && actCtrl != null){
				actCtrl.Dispose();
				actCtrl=null;
			}
		}

		/// <summary>
		/// Always throws, so nothing after a call to it runs.
		/// </summary>
		private void ThrowBarcodeUncorrespondence(REnum.EnumBarcode barcode,int option){
			throw new Exception("RBarcodeInput.SetBarcode():"+"未対応のバーコード"+"[BarcodeType="+barcode.ToString()+", Option="+option.ToString()+"]");
		}

		private void ThrowCheckDigitUncorrespondence(REnum.EnumBarcode barcode,int cd){
			throw new Exception("RBarcodeInput.CheckDigitプロパティ:"+"未対応のチェックデジット"+"[BarcodeType="+barcode.ToString()+", CheckDigit="+cd.ToString()+"]");
		}

		/// <summary>
		/// 入力するバーコードを指定する。
		/// </summary>
		/// <param name="barcode">入力対象とするバーコード。</param>
		/// <param name="option">barcodeで指定したバーコードのオプション値。</param>
		public void SetBarcode(REnum.EnumBarcode barcode,int option){
			// The old page is hidden and disposed before the new one is built. If the type or
			// option is rejected below, actCtrl still refers to that disposed page, and
			// barcodeType and barcodeOption keep their previous values.
			if(actCtrl!=null){
				actCtrl.Visible=false;
				actCtrl.Dispose();
			}
			switch(barcode){
				case REnum.EnumBarcode.JAN:
					if(option==(int)REnum.EnumJanOption.JAN13){
						actCtrl=new RBarcodeInputJan13();
					}else if(option==(int)REnum.EnumJanOption.JAN13ADDON){
						actCtrl=new RBarcodeInputJan13Addon5();
					}else if(option==(int)REnum.EnumJanOption.JAN8){
						actCtrl=new RBarcodeInputJan8();
					}else{
						ThrowBarcodeUncorrespondence(barcode,option);
					}
					break;
				case REnum.EnumBarcode.UPC:
					if(option==(int)REnum.EnumUpcOption.UPC_A){
						actCtrl=new RBarcodeInputUpcA();
					}else if(option==(int)REnum.EnumUpcOption.UPC_E){
						actCtrl=new RBarcodeInputUpcE();
					}else{
						ThrowBarcodeUncorrespondence(barcode,option);
					}
					break;
				case REnum.EnumBarcode.ITF:
					if(option==(int)REnum.EnumItfOption.ITF){
						actCtrl=new RBarcodeInputITF();
					}else if(option==(int)REnum.EnumItfOption.ITF14){
						actCtrl=new RBarcodeInputITF14();
					}else{
						ThrowBarcodeUncorrespondence(barcode,option);
					}
					break;
				case REnum.EnumBarcode.NW7:
					actCtrl=new RBarcodeInputNW7();
					break;
				case REnum.EnumBarcode.CODE39:
					actCtrl=new RBarcodeInputCode39();
					break;
				case REnum.EnumBarcode.CODE128:
					actCtrl=new RBarcodeInputCode128();
					break;
				case REnum.EnumBarcode.GS1_128:
					// Medical and Auto both build RBarcodeInputMedical128 and differ only in the
					// BarcodeOption written to it: VER2 for Medical, VER3 for Auto. Convenience
					// and Sscc get their own pages with no option set.
					if(option == (int)REnum.EnumGS1_128Option.Medical){
						actCtrl=new RBarcodeInputMedical128();
						((IBarcodeInput)actCtrl).BarcodeOption=(int)REnum.EnumMedical128Ops.VER2;
					}else if(option == (int)REnum.EnumGS1_128Option.Convenience){
						actCtrl=new RBarcodeInputConvenience();
					}else if(option == (int)REnum.EnumGS1_128Option.Sscc){
						actCtrl=new RBarcodeInputSSCC();
					}else if(option == (int)REnum.EnumGS1_128Option.Auto){
						actCtrl=new RBarcodeInputMedical128();
						((IBarcodeInput)actCtrl).BarcodeOption=(int)REnum.EnumMedical128Ops.VER3;
					}else{
						ThrowBarcodeUncorrespondence(barcode,option);
					}
					break;
				case REnum.EnumBarcode.GS1DATABAR:
					// The five non-expanded DataBar variants share one page, which receives the
					// raw option. Expanded and ExpandedStacked share RBarcodeInputExpanded, which
					// is given no option.
					if(option == (int)REnum.EnumGS1DataBarOption.Omnidirectional || option == (int)REnum.EnumGS1DataBarOption.Stacked ||
					   option == (int)REnum.EnumGS1DataBarOption.Truncated ||
					   option == (int)REnum.EnumGS1DataBarOption.StackedOmnidirectional || option == (int)REnum.EnumGS1DataBarOption.Limited ){
						actCtrl=new RBarcodeInputGS1DataBar();
						((IBarcodeInput)actCtrl).BarcodeOption=option;
					}else if(option == (int)REnum.EnumGS1DataBarOption.ExpandedStacked || option == (int)REnum.EnumGS1DataBarOption.Expanded){
						actCtrl=new RBarcodeInputExpanded();
					}else{
						ThrowBarcodeUncorrespondence(barcode,option);
					}
					break;
				case REnum.EnumBarcode.YUBAR:
					actCtrl=new RBarcodeYuBar();
					break;

				default:
					ThrowBarcodeUncorrespondence(barcode,option);
					break;
			}
			// Reached only after a page was created, because every unsupported combination throws
			// above. The type and option are therefore stored only on success.
			barcodeType=barcode;
			barcodeOption=option;
			// Docking the page with Fill inside grpBarcode, which itself fills this control, makes
			// the page take the whole control area.
			grpBarcode.Controls.Add(actCtrl);
			actCtrl.Dock=DockStyle.Fill;
		}

		/// <summary>
		/// 入力データ、およびコードタイプを簡易チェックする。
		/// エラー時は例外を発生させる。
		/// </summary>
		public void VerifyInputData()	{
			// Without a page there is nothing to check, so the call fails with a generic exception
			// instead of passing silently.
			if(actCtrl == null) throw new Exception("RBarcodeInput.VerifyInputData():"+"予期せぬエラーが発生しました。");
			((IBarcodeInput)actCtrl).VerifyInputData();
		}

		/// <summary>
		/// 後始末.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// _Dispose, which releases the page, runs only when components is non-null. components
			// starts null and InitializeComponent here does not assign it.
			if( disposing ){
				if(components != null){
					_Dispose(disposing);	// 個別の後処理.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // Dispose()

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.grpBarcode = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// grpBarcode
			// 
			this.grpBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBarcode.Location = new System.Drawing.Point(0, 0);
			this.grpBarcode.Name = "grpBarcode";
			this.grpBarcode.Size = new System.Drawing.Size(563, 155);
			this.grpBarcode.TabIndex = 0;
			this.grpBarcode.TabStop = false;
			// 
			// RBarcodeInput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpBarcode);
			this.Name = "RBarcodeInput";
			this.Size = new System.Drawing.Size(563, 155);
			this.ResumeLayout(false);
		}
		#endregion
	} // class
} 
