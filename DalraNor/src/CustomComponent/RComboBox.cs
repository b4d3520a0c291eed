/*
 * A ComboBox that can be told to ignore mouse-wheel input: when IsDesabledMouseWheel is true,
 * WndProc drops wheel messages before the base control sees them, so scrolling over it leaves the
 * selection unchanged.
 */
using System;
using System.Windows.Forms;

namespace CustomComponent
{
	/// <summary>
	/// RComboBox の概要の説明です。
	/// </summary>
	public class RComboBox : System.Windows.Forms.ComboBox
	{
		#region バージョン文字列
		private const string version = "1.00";
		#endregion
		#region コンストラクタ
		public RComboBox()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}
		public RComboBox ( System.ComponentModel.IContainer container )
		{
			// Adds the control to the given container so it is disposed along with it; a null
			// container throws here.
			container.Add ( this );
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		#endregion
		#region Privateフィールド，プロパティ
		private System.ComponentModel.IContainer components;
		private bool isDesabledMouseWheel = false;
		#endregion
		#region Publicプロパティ
		public string Version
		{
			get { return version; }
		}

		public bool IsDesabledMouseWheel
		{
			set {isDesabledMouseWheel = value;}
			get {return isDesabledMouseWheel;}
		}

		#endregion
		#region メッセージ処理
		//定数
		private const int WM_MOUSEWHEEL = 0x020A;
		protected override void WndProc(ref Message m)
		{
			//マウスホイール回し
			if (isDesabledMouseWheel && m.Msg == WM_MOUSEWHEEL)
			{
				// Returning without calling base.WndProc discards the message, so the selection
				// does not change.
				return;
			}
			base.WndProc (ref m);
		}
		#endregion
		#region アンマネージ リソースの解放
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
