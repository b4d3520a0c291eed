namespace DalraNor.PrineRio.FileColumnInput
{
    public partial class RFileColumnNoItem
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
            this.lblNo = new System.Windows.Forms.Label();
            this.txtFieldNo = new CustomComponent.RNumTextBox();
            this.SuspendLayout();
            // 
            // lblNo
            // 
            this.lblNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNo.Location = new System.Drawing.Point(0, 0);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(32, 12);
            this.lblNo.TabIndex = 6;
            this.lblNo.Text = "1";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFieldNo
            // 
            this.txtFieldNo.DataValue = 1D;
            this.txtFieldNo.DataValueString = "1";
            this.txtFieldNo.DefaultValue = 1D;
            this.txtFieldNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFieldNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFieldNo.IsEmptyPermit = true;
            this.txtFieldNo.Location = new System.Drawing.Point(0, 12);
            this.txtFieldNo.MaxLength = 3;
            this.txtFieldNo.MaxValue = 999D;
            this.txtFieldNo.MinValue = 1D;
            this.txtFieldNo.Name = "txtFieldNo";
            this.txtFieldNo.NumberFormat = "##0";
            this.txtFieldNo.Size = new System.Drawing.Size(32, 19);
            this.txtFieldNo.TabIndex = 5;
            this.txtFieldNo.Text = "1";
            this.txtFieldNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFieldNo.TextChanged += new System.EventHandler(this.txtFieldNo_TextChanged);
            // 
            // RFileColumnNoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFieldNo);
            this.Controls.Add(this.lblNo);
            this.Name = "RFileColumnNoItem";
            this.Size = new System.Drawing.Size(32, 34);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomComponent.RNumTextBox txtFieldNo;
        private System.Windows.Forms.Label lblNo;
    }
}
