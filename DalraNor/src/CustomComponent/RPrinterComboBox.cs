/*
 * A combo box filled with the names of installed printers, with the default printer selected on
 * construction. SetPrinterName and SelectDefaultPrinter can be called again to refresh the list
 * and the selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace CustomComponent
{
	/// <summary>RPrinterComboBox クラスの概要説明です。</summary>
	public class RPrinterComboBox : ComboBox
	{
		#region IDisposable メンバ
		#endregion

		#region　型／デリゲートの宣言
		#endregion

		#region　イベントの宣言
		#endregion

		#region 列挙値（かつてのCONST値）/VBでいうEnum構造体
		#endregion

		#region　構造体
		#endregion

		#region プロパティ
		#region メモリテーブル
		#endregion
		private const string version = "1.00";

		/// <summary>管理バージョンです。</summary>
		public string Version
		{
			get { return version; }
		}
		#endregion

		#region コンストラクタ
		public RPrinterComboBox() : base()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			SetPrinterName();
			SelectDefaultPrinter();
		}
		#endregion

		#region オーバーライドメソッド
		#endregion

		#region その他メソッド

		/// <summary>プリンター名を取得し、コンボボックスにセットします。</summary>
		public void SetPrinterName()
		{
			// Clearing first keeps a refresh from duplicating entries.
			Items.Clear();
			foreach (String printer in PrinterSettings.InstalledPrinters)
			{
				Items.Add(printer);
			}
		}

		/// <summary>既定のプリンター名に合致するアイテムを選択状態にします。</summary>
		public void SelectDefaultPrinter()
		{
			if (Items.Count < 0) { return; }

			using (PrintDocument doc = new PrintDocument())
			{
				// A new PrintDocument starts with the default printer's settings, so its
				// PrinterName is the default; if that name is not in the list, IndexOf gives -1
				// and the selection is cleared.
				int i = Items.IndexOf(doc.PrinterSettings.PrinterName);
				SelectedIndex = i;
			}
		}
		#endregion

		#region メインフォーム定義
		#endregion

		#region フォーム初期化
		private System.ComponentModel.IContainer components;
		/// <summary>使用されているすべてのリソースをクリーンアップします。</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>デザイナに必要なメソッドです。コードエディタでこのメソッドを実行するときは、修正してはいけません。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion

		#region デストラクタ
		#endregion
	}
}
