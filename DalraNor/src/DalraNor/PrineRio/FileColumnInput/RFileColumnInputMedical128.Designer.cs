namespace DalraNor.PrineRio.FileColumnInput
{
    public partial class RFileColumnInputMedical128
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkFullData = new System.Windows.Forms.CheckBox();
            this.txtColumn7 = new CustomComponent.RNumTextBox();
            this.cmbAI7 = new CustomComponent.RNumComboBox();
            this.txtColumn6 = new CustomComponent.RNumTextBox();
            this.cmbAI6 = new CustomComponent.RNumComboBox();
            this.cmbAI1 = new CustomComponent.RNumComboBox();
            this.txtColumn5 = new CustomComponent.RNumTextBox();
            this.cmbAI5 = new CustomComponent.RNumComboBox();
            this.txtColumn4 = new CustomComponent.RNumTextBox();
            this.cmbAI4 = new CustomComponent.RNumComboBox();
            this.txtColumn3 = new CustomComponent.RNumTextBox();
            this.cmbAI3 = new CustomComponent.RNumComboBox();
            this.txtColumn2 = new CustomComponent.RNumTextBox();
            this.cmbAI2 = new CustomComponent.RNumComboBox();
            this.txtColumn1 = new CustomComponent.RNumTextBox();
            this.btnFileClear = new CustomComponent.RGradientButton();
            this.grdData = new CustomComponent.RDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "列番号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "AI";
            // 
            // chkFullData
            // 
            this.chkFullData.AutoSize = true;
            this.chkFullData.Location = new System.Drawing.Point(487, 2);
            this.chkFullData.Name = "chkFullData";
            this.chkFullData.Size = new System.Drawing.Size(84, 16);
            this.chkFullData.TabIndex = 16;
            this.chkFullData.Text = "AI付きデータ";
            this.chkFullData.UseVisualStyleBackColor = true;
            this.chkFullData.CheckedChanged += new System.EventHandler(this.chkFullData_CheckedChanged);
            // 
            // txtColumn7
            // 
            this.txtColumn7.DataValue = 7D;
            this.txtColumn7.DataValueString = "7";
            this.txtColumn7.DefaultValue = 1D;
            this.txtColumn7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn7.Location = new System.Drawing.Point(393, 25);
            this.txtColumn7.MaxLength = 3;
            this.txtColumn7.MaxValue = 999D;
            this.txtColumn7.MinValue = 1D;
            this.txtColumn7.Name = "txtColumn7";
            this.txtColumn7.NumberFormat = "##0";
            this.txtColumn7.Size = new System.Drawing.Size(32, 19);
            this.txtColumn7.TabIndex = 15;
            this.txtColumn7.Text = "7";
            this.txtColumn7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn7.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn7.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // cmbAI7
            // 
            this.cmbAI7.DataValue = 10D;
            this.cmbAI7.DefaultValue = 10D;
            this.cmbAI7.FormattingEnabled = true;
            this.cmbAI7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI7.IsEmptyPermit = true;
            this.cmbAI7.IsMinus = false;
            this.cmbAI7.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI7.Location = new System.Drawing.Point(393, 0);
            this.cmbAI7.MaxLength = 4;
            this.cmbAI7.MaxValue = 9999D;
            this.cmbAI7.MinValue = 0D;
            this.cmbAI7.Name = "cmbAI7";
            this.cmbAI7.NumberFormat = "00";
            this.cmbAI7.Size = new System.Drawing.Size(52, 20);
            this.cmbAI7.TabIndex = 14;
            this.cmbAI7.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // txtColumn6
            // 
            this.txtColumn6.DataValue = 6D;
            this.txtColumn6.DataValueString = "6";
            this.txtColumn6.DefaultValue = 1D;
            this.txtColumn6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn6.Location = new System.Drawing.Point(335, 25);
            this.txtColumn6.MaxLength = 3;
            this.txtColumn6.MaxValue = 999D;
            this.txtColumn6.MinValue = 1D;
            this.txtColumn6.Name = "txtColumn6";
            this.txtColumn6.NumberFormat = "##0";
            this.txtColumn6.Size = new System.Drawing.Size(32, 19);
            this.txtColumn6.TabIndex = 13;
            this.txtColumn6.Text = "6";
            this.txtColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn6.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn6.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // cmbAI6
            // 
            this.cmbAI6.DataValue = 10D;
            this.cmbAI6.DefaultValue = 10D;
            this.cmbAI6.FormattingEnabled = true;
            this.cmbAI6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI6.IsEmptyPermit = true;
            this.cmbAI6.IsMinus = false;
            this.cmbAI6.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI6.Location = new System.Drawing.Point(335, 0);
            this.cmbAI6.MaxLength = 4;
            this.cmbAI6.MaxValue = 9999D;
            this.cmbAI6.MinValue = 0D;
            this.cmbAI6.Name = "cmbAI6";
            this.cmbAI6.NumberFormat = "00";
            this.cmbAI6.Size = new System.Drawing.Size(52, 20);
            this.cmbAI6.TabIndex = 12;
            this.cmbAI6.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // cmbAI1
            // 
            this.cmbAI1.DataValue = 1D;
            this.cmbAI1.DefaultValue = 10D;
            this.cmbAI1.FormattingEnabled = true;
            this.cmbAI1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI1.IsEmptyPermit = true;
            this.cmbAI1.IsMinus = false;
            this.cmbAI1.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI1.Location = new System.Drawing.Point(45, 0);
            this.cmbAI1.MaxLength = 4;
            this.cmbAI1.MaxValue = 9999D;
            this.cmbAI1.MinValue = 0D;
            this.cmbAI1.Name = "cmbAI1";
            this.cmbAI1.NumberFormat = "00";
            this.cmbAI1.Size = new System.Drawing.Size(52, 20);
            this.cmbAI1.TabIndex = 2;
            this.cmbAI1.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // txtColumn5
            // 
            this.txtColumn5.DataValue = 5D;
            this.txtColumn5.DataValueString = "5";
            this.txtColumn5.DefaultValue = 1D;
            this.txtColumn5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn5.Location = new System.Drawing.Point(277, 25);
            this.txtColumn5.MaxLength = 3;
            this.txtColumn5.MaxValue = 999D;
            this.txtColumn5.MinValue = 1D;
            this.txtColumn5.Name = "txtColumn5";
            this.txtColumn5.NumberFormat = "##0";
            this.txtColumn5.Size = new System.Drawing.Size(32, 19);
            this.txtColumn5.TabIndex = 11;
            this.txtColumn5.Text = "5";
            this.txtColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn5.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn5.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // cmbAI5
            // 
            this.cmbAI5.DataValue = 10D;
            this.cmbAI5.DefaultValue = 10D;
            this.cmbAI5.FormattingEnabled = true;
            this.cmbAI5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI5.IsEmptyPermit = true;
            this.cmbAI5.IsMinus = false;
            this.cmbAI5.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI5.Location = new System.Drawing.Point(277, 0);
            this.cmbAI5.MaxLength = 4;
            this.cmbAI5.MaxValue = 9999D;
            this.cmbAI5.MinValue = 0D;
            this.cmbAI5.Name = "cmbAI5";
            this.cmbAI5.NumberFormat = "00";
            this.cmbAI5.Size = new System.Drawing.Size(52, 20);
            this.cmbAI5.TabIndex = 10;
            this.cmbAI5.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // txtColumn4
            // 
            this.txtColumn4.DataValue = 4D;
            this.txtColumn4.DataValueString = "4";
            this.txtColumn4.DefaultValue = 1D;
            this.txtColumn4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn4.Location = new System.Drawing.Point(219, 25);
            this.txtColumn4.MaxLength = 3;
            this.txtColumn4.MaxValue = 999D;
            this.txtColumn4.MinValue = 1D;
            this.txtColumn4.Name = "txtColumn4";
            this.txtColumn4.NumberFormat = "##0";
            this.txtColumn4.Size = new System.Drawing.Size(32, 19);
            this.txtColumn4.TabIndex = 9;
            this.txtColumn4.Text = "4";
            this.txtColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn4.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn4.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // cmbAI4
            // 
            this.cmbAI4.DataValue = 10D;
            this.cmbAI4.DefaultValue = 10D;
            this.cmbAI4.FormattingEnabled = true;
            this.cmbAI4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI4.IsEmptyPermit = true;
            this.cmbAI4.IsMinus = false;
            this.cmbAI4.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI4.Location = new System.Drawing.Point(219, 0);
            this.cmbAI4.MaxLength = 4;
            this.cmbAI4.MaxValue = 9999D;
            this.cmbAI4.MinValue = 0D;
            this.cmbAI4.Name = "cmbAI4";
            this.cmbAI4.NumberFormat = "00";
            this.cmbAI4.Size = new System.Drawing.Size(52, 20);
            this.cmbAI4.TabIndex = 8;
            this.cmbAI4.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // txtColumn3
            // 
            this.txtColumn3.DataValue = 3D;
            this.txtColumn3.DataValueString = "3";
            this.txtColumn3.DefaultValue = 1D;
            this.txtColumn3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn3.Location = new System.Drawing.Point(161, 25);
            this.txtColumn3.MaxLength = 3;
            this.txtColumn3.MaxValue = 999D;
            this.txtColumn3.MinValue = 1D;
            this.txtColumn3.Name = "txtColumn3";
            this.txtColumn3.NumberFormat = "##0";
            this.txtColumn3.Size = new System.Drawing.Size(32, 19);
            this.txtColumn3.TabIndex = 7;
            this.txtColumn3.Text = "3";
            this.txtColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn3.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn3.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // cmbAI3
            // 
            this.cmbAI3.DataValue = 10D;
            this.cmbAI3.DefaultValue = 10D;
            this.cmbAI3.FormattingEnabled = true;
            this.cmbAI3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI3.IsEmptyPermit = true;
            this.cmbAI3.IsMinus = false;
            this.cmbAI3.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI3.Location = new System.Drawing.Point(161, 0);
            this.cmbAI3.MaxLength = 4;
            this.cmbAI3.MaxValue = 9999D;
            this.cmbAI3.MinValue = 0D;
            this.cmbAI3.Name = "cmbAI3";
            this.cmbAI3.NumberFormat = "00";
            this.cmbAI3.Size = new System.Drawing.Size(52, 20);
            this.cmbAI3.TabIndex = 6;
            this.cmbAI3.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // txtColumn2
            // 
            this.txtColumn2.DataValue = 2D;
            this.txtColumn2.DataValueString = "2";
            this.txtColumn2.DefaultValue = 1D;
            this.txtColumn2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn2.Location = new System.Drawing.Point(103, 25);
            this.txtColumn2.MaxLength = 3;
            this.txtColumn2.MaxValue = 999D;
            this.txtColumn2.MinValue = 1D;
            this.txtColumn2.Name = "txtColumn2";
            this.txtColumn2.NumberFormat = "##0";
            this.txtColumn2.Size = new System.Drawing.Size(32, 19);
            this.txtColumn2.TabIndex = 5;
            this.txtColumn2.Text = "2";
            this.txtColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn2.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn2.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // cmbAI2
            // 
            this.cmbAI2.DataValue = 10D;
            this.cmbAI2.DefaultValue = 10D;
            this.cmbAI2.FormattingEnabled = true;
            this.cmbAI2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAI2.IsEmptyPermit = true;
            this.cmbAI2.IsMinus = false;
            this.cmbAI2.Items.AddRange(new object[] {
            "",
            "01",
            "17",
            "10",
            "21"});
            this.cmbAI2.Location = new System.Drawing.Point(103, 0);
            this.cmbAI2.MaxLength = 4;
            this.cmbAI2.MaxValue = 9999D;
            this.cmbAI2.MinValue = 0D;
            this.cmbAI2.Name = "cmbAI2";
            this.cmbAI2.NumberFormat = "00";
            this.cmbAI2.Size = new System.Drawing.Size(52, 20);
            this.cmbAI2.TabIndex = 4;
            this.cmbAI2.Enter += new System.EventHandler(this.cmbAI_Enter);
            // 
            // txtColumn1
            // 
            this.txtColumn1.DataValue = 1D;
            this.txtColumn1.DataValueString = "1";
            this.txtColumn1.DefaultValue = 1D;
            this.txtColumn1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn1.Location = new System.Drawing.Point(49, 25);
            this.txtColumn1.MaxLength = 3;
            this.txtColumn1.MaxValue = 999D;
            this.txtColumn1.MinValue = 1D;
            this.txtColumn1.Name = "txtColumn1";
            this.txtColumn1.NumberFormat = "##0";
            this.txtColumn1.Size = new System.Drawing.Size(32, 19);
            this.txtColumn1.TabIndex = 3;
            this.txtColumn1.Text = "1";
            this.txtColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn1.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn1.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // btnFileClear
            // 
            this.btnFileClear.AutoSize = true;
            this.btnFileClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnFileClear.Location = new System.Drawing.Point(532, 23);
            this.btnFileClear.Name = "btnFileClear";
            this.btnFileClear.Size = new System.Drawing.Size(39, 23);
            this.btnFileClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFileClear.TabIndex = 17;
            this.btnFileClear.Text = "クリア";
            this.btnFileClear.UseVisualStyleBackColor = true;
            this.btnFileClear.Click += new System.EventHandler(this.btnFileClear_Click);
            // 
            // grdData
            // 
            this.grdData.AllowUserToAddRows = false;
            this.grdData.AllowUserToDeleteRows = false;
            this.grdData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.grdData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdData.Location = new System.Drawing.Point(0, 52);
            this.grdData.MouseHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.grdData.MultiSelect = false;
            this.grdData.Name = "grdData";
            this.grdData.ReadOnly = true;
            this.grdData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdData.RowTemplate.Height = 21;
            this.grdData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdData.Size = new System.Drawing.Size(577, 52);
            this.grdData.TabIndex = 18;
            this.grdData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdData_CellDoubleClick);
            // 
            // RFileColumnInputMedical128
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtColumn7);
            this.Controls.Add(this.cmbAI7);
            this.Controls.Add(this.txtColumn6);
            this.Controls.Add(this.cmbAI6);
            this.Controls.Add(this.chkFullData);
            this.Controls.Add(this.cmbAI1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtColumn5);
            this.Controls.Add(this.cmbAI5);
            this.Controls.Add(this.txtColumn4);
            this.Controls.Add(this.cmbAI4);
            this.Controls.Add(this.txtColumn3);
            this.Controls.Add(this.cmbAI3);
            this.Controls.Add(this.txtColumn2);
            this.Controls.Add(this.cmbAI2);
            this.Controls.Add(this.txtColumn1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFileClear);
            this.Controls.Add(this.grdData);
            this.Name = "RFileColumnInputMedical128";
            this.Size = new System.Drawing.Size(577, 104);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomComponent.RDataGridView grdData;
        private CustomComponent.RNumTextBox txtColumn1;
        private System.Windows.Forms.Label label1;
        private CustomComponent.RGradientButton btnFileClear;
        private CustomComponent.RNumComboBox cmbAI2;
        private CustomComponent.RNumTextBox txtColumn2;
        private CustomComponent.RNumTextBox txtColumn3;
        private CustomComponent.RNumComboBox cmbAI3;
        private CustomComponent.RNumTextBox txtColumn4;
        private CustomComponent.RNumComboBox cmbAI4;
        private CustomComponent.RNumTextBox txtColumn5;
        private CustomComponent.RNumComboBox cmbAI5;
        private System.Windows.Forms.Label label3;
        private CustomComponent.RNumComboBox cmbAI1;
        private System.Windows.Forms.CheckBox chkFullData;
        private CustomComponent.RNumTextBox txtColumn7;
        private CustomComponent.RNumComboBox cmbAI7;
        private CustomComponent.RNumTextBox txtColumn6;
        private CustomComponent.RNumComboBox cmbAI6;
    }
}
