namespace Launcher.GUI
{
    partial class frmShowGameScore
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridViewGameScore = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShareScore = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGameScore)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewGameScore
            // 
            this.gridViewGameScore.AllowUserToAddRows = false;
            this.gridViewGameScore.AllowUserToDeleteRows = false;
            this.gridViewGameScore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewGameScore.EnableHeadersVisualStyles = false;
            this.gridViewGameScore.Location = new System.Drawing.Point(12, 12);
            this.gridViewGameScore.Name = "gridViewGameScore";
            this.gridViewGameScore.ReadOnly = true;
            this.gridViewGameScore.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridViewGameScore.RowHeadersVisible = false;
            this.gridViewGameScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewGameScore.Size = new System.Drawing.Size(579, 67);
            this.gridViewGameScore.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkGray;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClose.Location = new System.Drawing.Point(495, 88);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 25);
            this.btnClose.TabIndex = 37;
            this.btnClose.Text = "Затвори";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShareScore
            // 
            this.btnShareScore.BackColor = System.Drawing.Color.DarkGray;
            this.btnShareScore.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnShareScore.FlatAppearance.BorderSize = 0;
            this.btnShareScore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnShareScore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShareScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnShareScore.Location = new System.Drawing.Point(12, 88);
            this.btnShareScore.Name = "btnShareScore";
            this.btnShareScore.Size = new System.Drawing.Size(96, 25);
            this.btnShareScore.TabIndex = 38;
            this.btnShareScore.Text = "Сподели";
            this.btnShareScore.UseVisualStyleBackColor = false;
            this.btnShareScore.Click += new System.EventHandler(this.btnShareScore_Click);
            // 
            // frmShowGameScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(604, 121);
            this.Controls.Add(this.btnShareScore);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gridViewGameScore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmShowGameScore";
            this.Text = "Резултат";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGameScore)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridViewGameScore;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShareScore;
    }
}
