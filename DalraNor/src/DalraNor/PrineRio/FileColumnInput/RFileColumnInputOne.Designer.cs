namespace DalraNor.PrineRio.FileColumnInput
{
    partial class RFileColumnInputOne
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.chkSS = new System.Windows.Forms.CheckBox();
            this.grdData = new CustomComponent.RDataGridView();
            this.txtColumn = new CustomComponent.RNumTextBox();
            this.btnFileClear = new CustomComponent.RGradientButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "列番号";
            // 
            // chkSS
            // 
            this.chkSS.AutoSize = true;
            this.chkSS.Location = new System.Drawing.Point(204, 7);
            this.chkSS.Name = "chkSS";
            this.chkSS.Size = new System.Drawing.Size(243, 16);
            this.chkSS.TabIndex = 3;
            this.chkSS.Text = "スタート・ストップコードはデータに付加されている";
            this.chkSS.UseVisualStyleBackColor = true;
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
            this.grdData.Location = new System.Drawing.Point(0, 32);
            this.grdData.MouseHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.grdData.MultiSelect = false;
            this.grdData.Name = "grdData";
            this.grdData.ReadOnly = true;
            this.grdData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdData.RowTemplate.Height = 21;
            this.grdData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdData.Size = new System.Drawing.Size(609, 75);
            this.grdData.TabIndex = 4;
            this.grdData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdData_CellDoubleClick);
            // 
            // txtColumn
            // 
            this.txtColumn.DataValue = 1D;
            this.txtColumn.DataValueString = "1";
            this.txtColumn.DefaultValue = 1D;
            this.txtColumn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtColumn.Location = new System.Drawing.Point(53, 5);
            this.txtColumn.MaxLength = 3;
            this.txtColumn.MaxValue = 999D;
            this.txtColumn.MinValue = 1D;
            this.txtColumn.Name = "txtColumn";
            this.txtColumn.NumberFormat = "##0";
            this.txtColumn.Size = new System.Drawing.Size(59, 19);
            this.txtColumn.TabIndex = 1;
            this.txtColumn.Text = "1";
            this.txtColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtColumn.TextChanged += new System.EventHandler(this.txtColumn_TextChanged);
            this.txtColumn.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // btnFileClear
            // 
            this.btnFileClear.AutoSize = true;
            this.btnFileClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnFileClear.Location = new System.Drawing.Point(118, 3);
            this.btnFileClear.Name = "btnFileClear";
            this.btnFileClear.Size = new System.Drawing.Size(39, 23);
            this.btnFileClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFileClear.TabIndex = 2;
            this.btnFileClear.Text = "クリア";
            this.btnFileClear.UseVisualStyleBackColor = true;
            this.btnFileClear.Click += new System.EventHandler(this.btnFileClear_Click);
            // 
            // RFileColumnInputOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkSS);
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.txtColumn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFileClear);
            this.Name = "RFileColumnInputOne";
            this.Size = new System.Drawing.Size(609, 107);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomComponent.RDataGridView grdData;
        private CustomComponent.RNumTextBox txtColumn;
        private System.Windows.Forms.Label label1;
        private CustomComponent.RGradientButton btnFileClear;
        private System.Windows.Forms.CheckBox chkSS;
    }
}
