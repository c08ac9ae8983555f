namespace CalroVex.Mercury.TmaUI.CalibrationDocuments.CTECal
{
    partial class CteCalTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CteCalTab));
            this.triosHeaderControl1 = new CalroVex.InstrumentGeneralUI.TriosHeaderControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // triosHeaderControl1
            // 
            this.triosHeaderControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triosHeaderControl1.BackgroundImage")));
            this.triosHeaderControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.triosHeaderControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.triosHeaderControl1.HeaderImage = ((System.Drawing.Image)(resources.GetObject("triosHeaderControl1.HeaderImage")));
            this.triosHeaderControl1.HeaderText = "CTE Calibration";
            this.triosHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.triosHeaderControl1.Margin = new System.Windows.Forms.Padding(0);
            this.triosHeaderControl1.Name = "triosHeaderControl1";
            this.triosHeaderControl1.Size = new System.Drawing.Size(570, 63);
            this.triosHeaderControl1.TabIndex = 4;
            // 
            // elementHost1
            // 
            this.elementHost1.AutoSize = true;
            this.elementHost1.BackColor = System.Drawing.SystemColors.Window;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 63);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(570, 354);
            this.elementHost1.TabIndex = 5;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // CteCalTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Controls.Add(this.triosHeaderControl1);
            this.Name = "CteCalTab";
            this.Size = new System.Drawing.Size(570, 417);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CalroVex.InstrumentGeneralUI.TriosHeaderControl triosHeaderControl1;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
    }
}
