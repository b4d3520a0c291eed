/*
 * A numeric label that pops up a ListBox under itself when pressed. Clicking an entry sets the
 * label's DataValue, which RNumLabel then clamps and formats.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomComponent
{
	/// <summary>
	/// RNumDropDownLabel の概要の説明です。
	/// </summary>
	public class RNumDropDownLabel : RNumLabel
	{
		/// <summary>
		/// 管理バージョン
		/// </summary>
		private const string version = "1.00";

		/// <summary>
		/// 管理バージョンを取得します。
		/// </summary>
		public string Version
		{
			get{return version;}
		}

		/// <summary>
		/// Callers fill the drop-down through this collection; each item's text must parse as an
		/// int when it is clicked.
		/// </summary>
		public ListBox.ObjectCollection Items{ get {return lstbox.Items;} }

		ListBox lstbox = new ListBox();
		ToolStripDropDown tsDropDown = new ToolStripDropDown();

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public RNumDropDownLabel()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			lstbox.MouseClick += new MouseEventHandler(lstbox_MouseClick);

			// The host wraps the ListBox so the ToolStripDropDown can show it as its only item,
			// with no margin or padding.
			ToolStripControlHost tsControlHost = new ToolStripControlHost(lstbox);
			tsControlHost.AutoSize = true;
			tsControlHost.Margin = new Padding(0);

			tsDropDown.DropShadowEnabled = false;
			tsDropDown.AutoSize = true;
			tsDropDown.Padding = new Padding(0);
			tsDropDown.Items.Add(tsControlHost);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			
			// The height fits every item plus one pixel each; for example, 5 items of height 13
			// give 70, and an empty list gives 0.
			lstbox.Height = lstbox.Items.Count * (lstbox.ItemHeight + 1);

			// The offset is in this label's coordinates: 2 pixels to the left, and overlapping its
			// bottom edge by 3.
			tsDropDown.Show(this, -2, this.Height - 3);
		}

		private void lstbox_MouseClick(object sender, MouseEventArgs e)
		{
			DataValue = int.Parse(lstbox.SelectedItem.ToString());
			tsDropDown.Hide();
		}
		#region その他の関数
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
