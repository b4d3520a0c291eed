/*
 * A user control that gathers the settings for a numbered run (prefix text, start number, step,
 * count to add, copies and digit width) and derives the end number and total sheet count from
 * them. Editing start, step, add count or copies calls SetCalcNum through txtNum_TextChanged,
 * which writes the results into two read-only boxes. Editing the digit width resets the
 * zero-padding pattern of the start and end boxes. Callers read the settings through the
 * properties, get prefixed labels from GetStartData and GetEndData, and call VerifyInputData
 * before using them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput
{
	/// <summary>
	/// RAutoInputNum の概要の説明です。
	/// </summary>
	public class RAutoInputNum : System.Windows.Forms.UserControl
	{
		#region バージョン文字列
		private const string version = "1.00";
		#endregion
		#region コンストラクタ
		public RAutoInputNum()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}
		#endregion
		#region Privateフィールド，プロパティ
		/// <summary>
		/// Dispose checks this container for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox grpAutoCount;
		private System.Windows.Forms.Label label13;
		private CustomComponent.RNumTextBox txtFormat;
		private System.Windows.Forms.GroupBox groupBox4;
		private CustomComponent.RNumTextBox txtSumNum;
		private System.Windows.Forms.Label label12;
		private CustomComponent.RNumTextBox txtCopyNum;
		private System.Windows.Forms.Label label11;
		private CustomComponent.RNumTextBox txtAddNum;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private CustomComponent.RNumTextBox txtIncNum;
		private System.Windows.Forms.Label label8;
		private CustomComponent.RNumTextBox txtEndNum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private CustomComponent.RNumTextBox txtStartNum;
		private CustomComponent.RTextBox txtHeadStr;
		#endregion
		#region Publicプロパティ
		public string Version
		{
			get { return version; }
		}

		public string HeadStr
		{
			get {return this.txtHeadStr.Text;}
			set {this.txtHeadStr.Text = value;}
		}

		public int StartNum
		{
			get {return (int)this.txtStartNum.DataValue;}
			set {this.txtStartNum.DataValue = value;}
		}

		/// <summary>
		/// Digit width of the numbers; txtFormat limits it to 1 through 6.
		/// </summary>
		public int Format
		{
			get {return (int)this.txtFormat.DataValue;}
			set {this.txtFormat.DataValue = value;}
		}

		public int IncNum
		{
			get {return (int)this.txtIncNum.DataValue;}
			set {this.txtIncNum.DataValue = value;}
		}

		public int AddNum
		{
			get {return (int)this.txtAddNum.DataValue;}
			set {this.txtAddNum.DataValue = value;}
		}

		public int CopyNum
		{
			get {return (int)this.txtCopyNum.DataValue;}
			set {this.txtCopyNum.DataValue = value;}
		}

		public string GetStartData
		{
			get
			{
				// This joins the displayed text, so the zero padding is part of the result: "A"
				// and "0007" give "A0007".
				return (this.txtHeadStr.Text + this.txtStartNum.Text);
			}
		}

		/// <summary>
		/// The end number here is whatever SetCalcNum last wrote, shown with the same padding as
		/// the start number.
		/// </summary>
		public string GetEndData
		{
			get
			{
				return (this.txtHeadStr.Text + this.txtEndNum.Text);
			}
		}

		#endregion
		#region イベント
		//番号変更
		private void txtNum_TextChanged(object sender, System.EventArgs e)
		{
			// Start, step, add count and copies are all wired to this handler, so a change to any
			// of them refreshes the end number and the total.
			this.SetCalcNum();
		}

		//連番桁数
		private void txtFormat_TextChanged(object sender, System.EventArgs e)
		{
			// The digit count becomes a zero pattern for both number boxes: 4 gives "0000", so 7
			// shows as "0007". txtFormat allows 1 to 6.
			string formatData = new string('0', (int)this.txtFormat.DataValue);
			// Both boxes get the same pattern, so the start and end labels always have the same
			// width.
			this.txtStartNum.NumberFormat = formatData;
			this.txtEndNum.NumberFormat = formatData;
		}
		#endregion
		#region Public メソッド
		/// <summary>
		/// Total sheets = add count × copies. End number = start + step × (add count − 1). Start 5,
		/// step 2, add 4 and copies 3 give end 11 and 12 sheets.
		/// </summary>
		public void SetCalcNum()
		{
			//合計値
			this.txtSumNum.DataValue = (this.txtAddNum.DataValue * this.txtCopyNum.DataValue);
			//終了番号
			if ((int)this.txtAddNum.DataValue == 1)
			{
				// A single number ends where it starts, as the formula below would also give.
				this.txtEndNum.DataValue = this.txtStartNum.DataValue;
			}
			else
			{
				this.txtEndNum.DataValue = (this.txtStartNum.DataValue + this.txtIncNum.DataValue*(this.txtAddNum.DataValue-1));
			}
		}

		//データ整合性チェック
		public void VerifyInputData()
		{
			// This recomputes the end number and compares it with the value txtEndNum holds. Any
			// mismatch is reported as the end number exceeding its digits.
			int startNum = (int)this.txtStartNum.DataValue;
			// The step and add count are read fresh here, so the check does not depend on
			// SetCalcNum having run.
			int incNum = (int)this.txtIncNum.DataValue;
			int addNum = (int)this.txtAddNum.DataValue;
			long endNum = (startNum + (incNum*(addNum-1)));
			if ((long)this.txtEndNum.DataValue != endNum)
			{
				// Focus goes to the add count first, so the user lands on the field that shortens
				// the run.
				this.txtAddNum.Focus();
				// The caller has to catch this exception; by the time it is thrown, focus has
				// already moved.
				throw new Exception("終了番号の桁数がオーバーしているため指定されたデータを作成できません。");
			}
		}

		#endregion
		#region アンマネージ リソースの解放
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
		#endregion
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// The end and total boxes are read-only and have no tab stop, so only SetCalcNum fills
		/// them. The start value of 0 with an add count of 1 gives the initial end value of 0,
		/// which matches the formula.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpAutoCount = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFormat = new CustomComponent.RNumTextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtSumNum = new CustomComponent.RNumTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtCopyNum = new CustomComponent.RNumTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtAddNum = new CustomComponent.RNumTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtIncNum = new CustomComponent.RNumTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtEndNum = new CustomComponent.RNumTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtStartNum = new CustomComponent.RNumTextBox();
			this.txtHeadStr = new CustomComponent.RTextBox();
			this.grpAutoCount.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAutoCount
			// 
			this.grpAutoCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpAutoCount.Controls.Add(this.label13);
			this.grpAutoCount.Controls.Add(this.txtFormat);
			this.grpAutoCount.Controls.Add(this.groupBox4);
			this.grpAutoCount.Controls.Add(this.label8);
			this.grpAutoCount.Controls.Add(this.txtEndNum);
			this.grpAutoCount.Controls.Add(this.label6);
			this.grpAutoCount.Controls.Add(this.label4);
			this.grpAutoCount.Controls.Add(this.label3);
			this.grpAutoCount.Controls.Add(this.txtStartNum);
			this.grpAutoCount.Controls.Add(this.txtHeadStr);
			this.grpAutoCount.Location = new System.Drawing.Point(0, 3);
			this.grpAutoCount.Name = "grpAutoCount";
			this.grpAutoCount.Size = new System.Drawing.Size(615, 72);
			this.grpAutoCount.TabIndex = 0;
			this.grpAutoCount.TabStop = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(263, 23);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 7;
			this.label13.Text = "連番桁数";
			// 
			// txtFormat
			// 
			this.txtFormat.DataValue = 1;
			this.txtFormat.DataValueString = "1";
			this.txtFormat.DefaultValue = 1;
			this.txtFormat.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtFormat.Location = new System.Drawing.Point(265, 38);
			this.txtFormat.MaxLength = 1;
			this.txtFormat.MaxValue = 6;
			this.txtFormat.MinValue = 1;
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.NumberFormat = "##0";
			this.txtFormat.Size = new System.Drawing.Size(59, 19);
			this.txtFormat.TabIndex = 8;
			this.txtFormat.Text = "1";
			this.txtFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtSumNum);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.txtCopyNum);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.txtAddNum);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.txtIncNum);
			this.groupBox4.Location = new System.Drawing.Point(330, 10);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(273, 57);
			this.groupBox4.TabIndex = 9;
			this.groupBox4.TabStop = false;
			// 
			// txtSumNum
			// 
			this.txtSumNum.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.txtSumNum.DataValue = 1;
			this.txtSumNum.DataValueString = "1";
			this.txtSumNum.DefaultValue = 1;
			this.txtSumNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSumNum.Location = new System.Drawing.Point(205, 29);
			this.txtSumNum.MaxLength = 6;
			this.txtSumNum.MaxValue = 999999;
			this.txtSumNum.MinValue = 1;
			this.txtSumNum.Name = "txtSumNum";
			this.txtSumNum.NumberFormat = "##0";
			this.txtSumNum.ReadOnly = true;
			this.txtSumNum.Size = new System.Drawing.Size(59, 19);
			this.txtSumNum.TabIndex = 7;
			this.txtSumNum.TabStop = false;
			this.txtSumNum.Text = "1";
			this.txtSumNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(203, 14);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 6;
			this.label12.Text = "合計枚数";
			// 
			// txtCopyNum
			// 
			this.txtCopyNum.DataValue = 1;
			this.txtCopyNum.DataValueString = "1";
			this.txtCopyNum.DefaultValue = 1;
			this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtCopyNum.Location = new System.Drawing.Point(140, 29);
			this.txtCopyNum.MaxLength = 2;
			this.txtCopyNum.MaxValue = 99;
			this.txtCopyNum.MinValue = 1;
			this.txtCopyNum.Name = "txtCopyNum";
			this.txtCopyNum.NumberFormat = "##0";
			this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
			this.txtCopyNum.TabIndex = 5;
			this.txtCopyNum.Text = "1";
			this.txtCopyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCopyNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(136, 14);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 12);
			this.label11.TabIndex = 4;
			this.label11.Text = "コピー数";
			// 
			// txtAddNum
			// 
			this.txtAddNum.DataValue = 1;
			this.txtAddNum.DataValueString = "1";
			this.txtAddNum.DefaultValue = 1;
			this.txtAddNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddNum.Location = new System.Drawing.Point(75, 29);
			this.txtAddNum.MaxLength = 4;
			this.txtAddNum.MaxValue = 9999;
			this.txtAddNum.MinValue = 1;
			this.txtAddNum.Name = "txtAddNum";
			this.txtAddNum.NumberFormat = "##0";
			this.txtAddNum.Size = new System.Drawing.Size(59, 19);
			this.txtAddNum.TabIndex = 3;
			this.txtAddNum.Text = "1";
			this.txtAddNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(73, 14);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 12);
			this.label10.TabIndex = 2;
			this.label10.Text = "追加数";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 14);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(41, 12);
			this.label9.TabIndex = 0;
			this.label9.Text = "増加値";
			// 
			// txtIncNum
			// 
			this.txtIncNum.DataValue = 1;
			this.txtIncNum.DataValueString = "1";
			this.txtIncNum.DefaultValue = 1;
			this.txtIncNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtIncNum.Location = new System.Drawing.Point(10, 29);
			this.txtIncNum.MaxLength = 6;
			this.txtIncNum.MaxValue = 999999;
			this.txtIncNum.Name = "txtIncNum";
			this.txtIncNum.NumberFormat = "##0";
			this.txtIncNum.Size = new System.Drawing.Size(59, 19);
			this.txtIncNum.TabIndex = 1;
			this.txtIncNum.Text = "1";
			this.txtIncNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIncNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(177, 41);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(17, 12);
			this.label8.TabIndex = 4;
			this.label8.Text = "～";
			// 
			// txtEndNum
			// 
			this.txtEndNum.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.txtEndNum.DataValue = 0;
			this.txtEndNum.DataValueString = "0";
			this.txtEndNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtEndNum.Location = new System.Drawing.Point(200, 38);
			this.txtEndNum.MaxLength = 6;
			this.txtEndNum.MaxValue = 999999;
			this.txtEndNum.Name = "txtEndNum";
			this.txtEndNum.NumberFormat = "##0";
			this.txtEndNum.ReadOnly = true;
			this.txtEndNum.Size = new System.Drawing.Size(59, 19);
			this.txtEndNum.TabIndex = 6;
			this.txtEndNum.TabStop = false;
			this.txtEndNum.Text = "0";
			this.txtEndNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(198, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 5;
			this.label6.Text = "終了番号";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(110, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "開始番号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "先頭に付ける文字";
			// 
			// txtStartNum
			// 
			this.txtStartNum.DataValue = 0;
			this.txtStartNum.DataValueString = "0";
			this.txtStartNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtStartNum.Location = new System.Drawing.Point(112, 38);
			this.txtStartNum.MaxLength = 6;
			this.txtStartNum.MaxValue = 999999;
			this.txtStartNum.Name = "txtStartNum";
			this.txtStartNum.NumberFormat = "##0";
			this.txtStartNum.Size = new System.Drawing.Size(59, 19);
			this.txtStartNum.TabIndex = 3;
			this.txtStartNum.Text = "0";
			this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStartNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// txtHeadStr
			// 
			this.txtHeadStr.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtHeadStr.Location = new System.Drawing.Point(6, 38);
			this.txtHeadStr.Name = "txtHeadStr";
			this.txtHeadStr.Size = new System.Drawing.Size(100, 19);
			this.txtHeadStr.TabIndex = 1;
			// 
			// RAutoInputNum
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpAutoCount);
			this.Name = "RAutoInputNum";
			this.Size = new System.Drawing.Size(615, 78);
			this.grpAutoCount.ResumeLayout(false);
			this.grpAutoCount.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
