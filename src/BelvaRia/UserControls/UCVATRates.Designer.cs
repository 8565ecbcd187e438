namespace BelvaRia.UserControls
{
    partial class UCVATRates
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labDisplayName = new System.Windows.Forms.Label();
            this.cbSourceVAT = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labDisplayName
            // 
            this.labDisplayName.Location = new System.Drawing.Point(3, 6);
            this.labDisplayName.Name = "labDisplayName";
            this.labDisplayName.Size = new System.Drawing.Size(90, 13);
            this.labDisplayName.TabIndex = 0;
            this.labDisplayName.Text = "Stawka";
            // 
            // cbSourceVAT
            // 
            this.cbSourceVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceVAT.FormattingEnabled = true;
            this.cbSourceVAT.Location = new System.Drawing.Point(99, 3);
            this.cbSourceVAT.Name = "cbSourceVAT";
            this.cbSourceVAT.Size = new System.Drawing.Size(150, 21);
            this.cbSourceVAT.TabIndex = 1;
            // 
            // UCVATRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbSourceVAT);
            this.Controls.Add(this.labDisplayName);
            this.Name = "UCVATRates";
            this.Size = new System.Drawing.Size(255, 27);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labDisplayName;
        private System.Windows.Forms.ComboBox cbSourceVAT;
    }
}
