namespace DalraNor.PrineRio.BarcodeInput
{
    partial class RBarcodeInputCode128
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
            _Dispose(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.txtData = new CustomComponent.RTextBox();
            this.btnCode = new CustomComponent.RGradientButton();
            this.btnClear = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.Location = new System.Drawing.Point(13, 5);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(497, 19);
            this.txtData.TabIndex = 0;
            this.txtData.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // btnCode
            // 
            this.btnCode.AutoSize = true;
            this.btnCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCode.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnCode.Location = new System.Drawing.Point(13, 30);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(90, 23);
            this.btnCode.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnCode.TabIndex = 2;
            this.btnCode.Text = "特殊コード挿入";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(516, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RBarcodeInputCode128
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputCode128";
            this.Size = new System.Drawing.Size(558, 107);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomComponent.RTextBox txtData;
        private CustomComponent.RGradientButton btnClear;
        private CustomComponent.RGradientButton btnCode;
    }
}
