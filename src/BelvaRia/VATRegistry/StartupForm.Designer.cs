namespace BelvaRia.VATRegistry
{
    partial class StartupForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labOperator = new System.Windows.Forms.Label();
            this.tbOperator = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.butGetCompanies = new System.Windows.Forms.Button();
            this.labCompany = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.butOpenCompany = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labOperator
            // 
            this.labOperator.AutoSize = true;
            this.labOperator.Location = new System.Drawing.Point(12, 15);
            this.labOperator.Name = "labOperator";
            this.labOperator.Size = new System.Drawing.Size(51, 13);
            this.labOperator.TabIndex = 0;
            this.labOperator.Text = "Operator:";
            // 
            // tbOperator
            // 
            this.tbOperator.Location = new System.Drawing.Point(90, 12);
            this.tbOperator.Name = "tbOperator";
            this.tbOperator.Size = new System.Drawing.Size(200, 20);
            this.tbOperator.TabIndex = 1;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new System.Drawing.Point(12, 41);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(39, 13);
            this.labPassword.TabIndex = 2;
            this.labPassword.Text = "Hasło:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(90, 38);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(200, 20);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // butGetCompanies
            // 
            this.butGetCompanies.Location = new System.Drawing.Point(90, 64);
            this.butGetCompanies.Name = "butGetCompanies";
            this.butGetCompanies.Size = new System.Drawing.Size(200, 23);
            this.butGetCompanies.TabIndex = 4;
            this.butGetCompanies.Text = "Zaloguj i pobierz listę firm";
            this.butGetCompanies.UseVisualStyleBackColor = true;
            this.butGetCompanies.Click += new System.EventHandler(this.butGetCompanies_Click);
            // 
            // labCompany
            // 
            this.labCompany.AutoSize = true;
            this.labCompany.Location = new System.Drawing.Point(12, 96);
            this.labCompany.Name = "labCompany";
            this.labCompany.Size = new System.Drawing.Size(35, 13);
            this.labCompany.TabIndex = 5;
            this.labCompany.Text = "Firma:";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(90, 93);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(200, 21);
            this.cbCompany.TabIndex = 6;
            // 
            // butOpenCompany
            // 
            this.butOpenCompany.Location = new System.Drawing.Point(90, 120);
            this.butOpenCompany.Name = "butOpenCompany";
            this.butOpenCompany.Size = new System.Drawing.Size(200, 23);
            this.butOpenCompany.TabIndex = 7;
            this.butOpenCompany.Text = "Otwórz firmę";
            this.butOpenCompany.UseVisualStyleBackColor = true;
            this.butOpenCompany.Click += new System.EventHandler(this.butOpenCompany_Click);
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 157);
            this.Controls.Add(this.butOpenCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.labCompany);
            this.Controls.Add(this.butGetCompanies);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.tbOperator);
            this.Controls.Add(this.labOperator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "StartupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rejestr VAT - logowanie";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartupForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labOperator;
        private System.Windows.Forms.TextBox tbOperator;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Button butGetCompanies;
        private System.Windows.Forms.Label labCompany;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Button butOpenCompany;
    }
}
