/*
 * Shows a small pop-up where the user enters a horizontal and a vertical count, each 1 to 10, then
 * confirms or dismisses it. OK, cancel and loss of focus each clear IsDisp and hide the control.
 * Only OK copies the two field values into GetSize and sets IsOk. A caller waits for IsDisp to
 * turn false, then reads IsOk and GetSize for the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CustomComponent;
using CustomClass;

namespace DalraNor.PrineRio.GraphPaper
{
	/// <summary>
	/// テーブル関連クラス
	/// </summary>
	public class RTableSeparateNum : UserControl
	{
		/// <summary>
		/// Set to false on every way the pop-up closes, so the caller can tell when it is done.
		/// </summary>
		private bool isDisp = true;
		/// <summary>
		/// Set to true only by OK. Cancel and loss of focus leave it unchanged.
		/// </summary>
		private bool isOk = false;

		/// <summary>
		/// Returned unchanged unless OK is pressed. Width is the horizontal count and Height the
		/// vertical.
		/// </summary>
		private Size size = new Size(2,2);

		/// <summary>必要なデザイナ変数</summary>
		private IContainer components = null;
		private RGradientPanel rGradientPanel1;
		private RGradientButton btnCancel;
		private RGradientButton btnOk;
		private Label label2;
		private RNumTextBox txtV;
		private Label label1;
		private RNumTextBox txtH;


		#region [プロパティ]
		/// <summary>表示中かを返す</summary>
		public bool IsDisp
		{
			get { return isDisp; }
		}
		/// <summary>画面遷移方法（OKかどうか）を返す</summary>
		public bool IsOk
		{
			get { return isOk; }
		}
		/// <summary>行・列の数</summary>
		public Size GetSize
		{
			get { return size; }
		}
		#endregion

		#region [コンストラクタ]
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RTableSeparateNum()
		{
			InitializeComponent();
		}
		#endregion

		#region [イベントハンドラ]
		/// <summary>
		/// Losing focus closes the pop-up as a cancel: size and isOk are left as they were.
		/// </summary>
		private void RTableSeparateNum_Leave(object sender, EventArgs e)
		{
			isDisp = false;
			this.Hide();
		}

		// エンターでタブ移動
		private void txt_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter moves to the next control and Shift+Enter to the previous one.
				this.ProcessTabKey(!e.Shift);
				// Marks the key as handled, so the text box does not process Enter any further.
				e.Handled = true;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The designer limits both fields to 1–10 and forbids empty input. The cast drops any
			// fraction.
			size = new Size((int)txtH.DataValue, (int)txtV.DataValue);

			// The size is stored before isDisp is cleared, so a caller that sees IsDisp turn false
			// after OK already reads the new size.
			isOk = true;

			isDisp = false;
			this.Hide();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			isDisp = false;
			this.Hide();
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both fields start at 2, which matches the initial size of 2 by 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.rGradientPanel1 = new RGradientPanel();
			this.btnCancel = new RGradientButton();
			this.btnOk = new RGradientButton();
			this.label2 = new Label();
			this.txtV = new RNumTextBox();
			this.label1 = new Label();
			this.txtH = new RNumTextBox();
			this.rGradientPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rGradientPanel1
			// 
			this.rGradientPanel1.BorderColor = Color.FromArgb(0, 0, 0);
			this.rGradientPanel1.BorderStyleEx = RGradientPanel.EnumBorderStyles.FixedSingle;
			this.rGradientPanel1.BottomLine = RGradientPanel.EnumLineStyle.None;
			this.rGradientPanel1.Circle = RGradientPanel.EnumLineStyle.None;
			this.rGradientPanel1.Controls.Add(this.btnCancel);
			this.rGradientPanel1.Controls.Add(this.btnOk);
			this.rGradientPanel1.Controls.Add(this.label2);
			this.rGradientPanel1.Controls.Add(this.txtV);
			this.rGradientPanel1.Controls.Add(this.label1);
			this.rGradientPanel1.Controls.Add(this.txtH);
			this.rGradientPanel1.DiagonalBT = RGradientPanel.EnumLineStyle.None;
			this.rGradientPanel1.DiagonalTB = RGradientPanel.EnumLineStyle.None;
			this.rGradientPanel1.Dock = DockStyle.Fill;
			this.rGradientPanel1.EndColor = Color.White;
			this.rGradientPanel1.GradientMode = LinearGradientMode.ForwardDiagonal;
			this.rGradientPanel1.GradientOn = true;
			this.rGradientPanel1.LeftLine = RGradientPanel.EnumLineStyle.None;
			this.rGradientPanel1.LineColor = Color.FromArgb(0, 0, 0);
			this.rGradientPanel1.Location = new Point(0, 0);
			this.rGradientPanel1.Name = "rGradientPanel1";
			this.rGradientPanel1.RightLine = RGradientPanel.EnumLineStyle.None;
			this.rGradientPanel1.Size = new Size(235, 25);
			this.rGradientPanel1.StartColor = Color.FromArgb(255, 230, 230);
			this.rGradientPanel1.TabIndex = 0;
			this.rGradientPanel1.TopLine = RGradientPanel.EnumLineStyle.None;
			// 
			// btnCancel
			// 
			this.btnCancel.BGStretch = false;
			this.btnCancel.DisabledForeColor = Color.Gray;
			this.btnCancel.EndColor = Color.White;
			this.btnCancel.EndDisabledColor = Color.White;
			this.btnCancel.ForeColor = Color.Black;
			this.btnCancel.GradientMode = LinearGradientMode.Horizontal;
			this.btnCancel.Location = new Point(180, 3);
			this.btnCancel.MouseEnterColor = Color.FromArgb(200, 255, 208, 144);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(49, 19);
			this.btnCancel.StartColor = Color.FromArgb(208, 255, 255);
			this.btnCancel.StartDisabledColor = Color.FromArgb(224, 224, 224);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.BGStretch = false;
			this.btnOk.DisabledForeColor = Color.Gray;
			this.btnOk.EndColor = Color.White;
			this.btnOk.EndDisabledColor = Color.White;
			this.btnOk.ForeColor = Color.Black;
			this.btnOk.GradientMode = LinearGradientMode.Horizontal;
			this.btnOk.Location = new Point(135, 3);
			this.btnOk.MouseEnterColor = Color.FromArgb(200, 255, 208, 144);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(39, 19);
			this.btnOk.StartColor = Color.FromArgb(208, 255, 255);
			this.btnOk.StartDisabledColor = Color.FromArgb(224, 224, 224);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.ForeColor = Color.Black;
			this.label2.Location = new Point(71, 6);
			this.label2.Name = "label2";
			this.label2.Size = new Size(17, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "縦";
			// 
			// txtV
			// 
			this.txtV.DataValue = 2D;
			this.txtV.DefaultValue = 1D;
			this.txtV.ForeColor = Color.Black;
			this.txtV.ImeMode = ImeMode.Disable;
			this.txtV.IsEmptyPermit = false;
			this.txtV.Location = new Point(94, 3);
			this.txtV.MaxLength = 2;
			this.txtV.MaxValue = 10D;
			this.txtV.MinValue = 1D;
			this.txtV.Name = "txtV";
			this.txtV.NumberFormat = "##0";
			this.txtV.Size = new Size(35, 19);
			this.txtV.TabIndex = 3;
			this.txtV.Text = "2";
			this.txtV.KeyDown += new KeyEventHandler(this.txt_KeyDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new Point(7, 6);
			this.label1.Name = "label1";
			this.label1.Size = new Size(17, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "横";
			// 
			// txtH
			// 
			this.txtH.DataValue = 2D;
			this.txtH.DefaultValue = 1D;
			this.txtH.ForeColor = Color.Black;
			this.txtH.ImeMode = ImeMode.Disable;
			this.txtH.IsEmptyPermit = false;
			this.txtH.Location = new Point(30, 3);
			this.txtH.MaxLength = 2;
			this.txtH.MaxValue = 10D;
			this.txtH.MinValue = 1D;
			this.txtH.Name = "txtH";
			this.txtH.NumberFormat = "##0";
			this.txtH.Size = new Size(35, 19);
			this.txtH.TabIndex = 1;
			this.txtH.Text = "2";
			this.txtH.KeyDown += new KeyEventHandler(this.txt_KeyDown);
			// 
			// RTableSeparateNum
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.rGradientPanel1);
			this.Name = "RTableSeparateNum";
			this.Size = new Size(235, 25);
			this.Leave += new EventHandler(this.RTableSeparateNum_Leave);
			this.rGradientPanel1.ResumeLayout(false);
			this.rGradientPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
