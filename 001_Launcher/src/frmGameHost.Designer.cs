namespace Launcher
{
    partial class frmGameHost
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlViewPort = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlViewPort
            // 
            this.pnlViewPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlViewPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlViewPort.Location = new System.Drawing.Point(0, 0);
            this.pnlViewPort.Name = "pnlViewPort";
            this.pnlViewPort.Size = new System.Drawing.Size(257, 198);
            this.pnlViewPort.TabIndex = 2;
            // 
            // frmGameHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 198);
            this.Controls.Add(this.pnlViewPort);
            this.Name = "frmGameHost";
            this.Text = "Form1";
            this.Resize += new System.EventHandler(this.frmGameHost_Resize);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGameHost_FormClosed);
            this.ResizeEnd += new System.EventHandler(this.frmGameHost_ResizeEnd);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlViewPort;
    }
}
