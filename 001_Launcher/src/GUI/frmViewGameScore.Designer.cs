namespace Launcher.GUI
{
    partial class frmViewGameScore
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
            this.gridViewGameScore = new System.Windows.Forms.DataGridView();
            this.cboxGameNames = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGameScore)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewGameScore
            // 
            this.gridViewGameScore.AllowUserToAddRows = false;
            this.gridViewGameScore.AllowUserToDeleteRows = false;
            this.gridViewGameScore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewGameScore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewGameScore.EnableHeadersVisualStyles = false;
            this.gridViewGameScore.Location = new System.Drawing.Point(12, 48);
            this.gridViewGameScore.MultiSelect = false;
            this.gridViewGameScore.Name = "gridViewGameScore";
            this.gridViewGameScore.ReadOnly = true;
            this.gridViewGameScore.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridViewGameScore.RowHeadersVisible = false;
            this.gridViewGameScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewGameScore.Size = new System.Drawing.Size(754, 389);
            this.gridViewGameScore.TabIndex = 0;
            // 
            // cboxGameNames
            // 
            this.cboxGameNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxGameNames.FormattingEnabled = true;
            this.cboxGameNames.Location = new System.Drawing.Point(143, 17);
            this.cboxGameNames.Name = "cboxGameNames";
            this.cboxGameNames.Size = new System.Drawing.Size(175, 21);
            this.cboxGameNames.TabIndex = 1;
            this.cboxGameNames.SelectedValueChanged += new System.EventHandler(this.cboxGameNames_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Покажи статистика за:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.DarkGray;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClose.Location = new System.Drawing.Point(670, 443);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 25);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "Затвори";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmViewGameScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(778, 479);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboxGameNames);
            this.Controls.Add(this.gridViewGameScore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmViewGameScore";
            this.Text = "Игрова статистика";
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGameScore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gridViewGameScore;
        private System.Windows.Forms.ComboBox cboxGameNames;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
    }
}
