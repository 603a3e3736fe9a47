namespace DORTATEC.Integration
{
    partial class ControlViewPoint
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelViewPointName;
        private System.Windows.Forms.Panel panelImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The icon is made for this tile alone; the shared background images stay.
            if (disposing && (this.panelImage.BackgroundImage != null))
            {
                this.panelImage.BackgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlViewPoint));
            this.labelViewPointName = new System.Windows.Forms.Label();
            this.panelImage = new System.Windows.Forms.Panel();
            this.panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelViewPointName
            // 
            this.labelViewPointName.BackColor = System.Drawing.Color.DimGray;
            this.labelViewPointName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelViewPointName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelViewPointName.ForeColor = System.Drawing.Color.White;
            this.labelViewPointName.Location = new System.Drawing.Point(0, 45);
            this.labelViewPointName.Name = "labelViewPointName";
            this.labelViewPointName.Size = new System.Drawing.Size(70, 21);
            this.labelViewPointName.TabIndex = 0;
            this.labelViewPointName.Text = "初始点";
            this.labelViewPointName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelViewPointName.Click += new System.EventHandler(this.labelViewPointName_Click);
            // 
            // panelImage
            // 
            this.panelImage.BackColor = System.Drawing.Color.Gray;
            this.panelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelImage.Controls.Add(this.labelViewPointName);
            this.panelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImage.Location = new System.Drawing.Point(13, 17);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(70, 66);
            this.panelImage.TabIndex = 1;
            this.panelImage.Click += new System.EventHandler(this.panelImage_Click);
            // 
            // ControlViewPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panelImage);
            this.DoubleBuffered = true;
            this.Name = "ControlViewPoint";
            this.Padding = new System.Windows.Forms.Padding(13, 17, 17, 17);
            this.Size = new System.Drawing.Size(100, 100);
            this.Load += new System.EventHandler(this.ControlViewPoint_Load);
            this.panelImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
