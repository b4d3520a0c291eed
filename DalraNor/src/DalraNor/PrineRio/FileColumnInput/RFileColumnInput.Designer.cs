namespace DalraNor.PrineRio.FileColumnInput
{
    partial class RFileColumnInput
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
            this.grpFile = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // grpFile
            // 
            this.grpFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFile.Location = new System.Drawing.Point(0, 0);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new System.Drawing.Size(797, 150);
            this.grpFile.TabIndex = 7;
            this.grpFile.TabStop = false;
            // 
            // RFileColumnInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpFile);
            this.Name = "RFileColumnInput";
            this.Size = new System.Drawing.Size(797, 150);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpFile;
    }
}
