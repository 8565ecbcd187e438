namespace BelvaRia.VATRegistry
{
    partial class MainForm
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
            this.labSeparator = new System.Windows.Forms.Label();
            this.tbSeparator = new System.Windows.Forms.TextBox();
            this.labHeadersRowIndex = new System.Windows.Forms.Label();
            this.nudHeadersRowIndex = new System.Windows.Forms.NumericUpDown();
            this.labRowsToSkip = new System.Windows.Forms.Label();
            this.nudRowsToSkip = new System.Windows.Forms.NumericUpDown();
            this.butReadFile = new System.Windows.Forms.Button();
            this.labTemplates = new System.Windows.Forms.Label();
            this.cbTemplates = new System.Windows.Forms.ComboBox();
            this.butDeleteTemplate = new System.Windows.Forms.Button();
            this.labTemplateName = new System.Windows.Forms.Label();
            this.tbTemplateName = new System.Windows.Forms.TextBox();
            this.butSaveTemplate = new System.Windows.Forms.Button();
            this.gbRequired = new System.Windows.Forms.GroupBox();
            this.labNIPKontrahenta = new System.Windows.Forms.Label();
            this.cbNIPKontrahenta = new System.Windows.Forms.ComboBox();
            this.labDokument = new System.Windows.Forms.Label();
            this.cbDokument = new System.Windows.Forms.ComboBox();
            this.labDataZap = new System.Windows.Forms.Label();
            this.cbDataZap = new System.Windows.Forms.ComboBox();
            this.labDataOpe = new System.Windows.Forms.Label();
            this.cbDataOpe = new System.Windows.Forms.ComboBox();
            this.labTermin = new System.Windows.Forms.Label();
            this.cbTermin = new System.Windows.Forms.ComboBox();
            this.labFormaPlat = new System.Windows.Forms.Label();
            this.cbFormaPlat = new System.Windows.Forms.ComboBox();
            this.labStawkaVAT = new System.Windows.Forms.Label();
            this.cbStawkaVAT = new System.Windows.Forms.ComboBox();
            this.labNetto = new System.Windows.Forms.Label();
            this.cbNetto = new System.Windows.Forms.ComboBox();
            this.labBrutto = new System.Windows.Forms.Label();
            this.cbBrutto = new System.Windows.Forms.ComboBox();
            this.labUCVATRates = new System.Windows.Forms.Label();
            this.panUCVATRates = new System.Windows.Forms.Panel();
            this.labUCFPs = new System.Windows.Forms.Label();
            this.panUCFPs = new System.Windows.Forms.Panel();
            this.butCheckAll = new System.Windows.Forms.Button();
            this.butUncheckAll = new System.Windows.Forms.Button();
            this.butReverseCheck = new System.Windows.Forms.Button();
            this.cbDocCat = new System.Windows.Forms.ComboBox();
            this.butAssignDocCat = new System.Windows.Forms.Button();
            this.cbKat = new System.Windows.Forms.ComboBox();
            this.butAssignKat = new System.Windows.Forms.Button();
            this.cbVATRate = new System.Windows.Forms.ComboBox();
            this.butAssignVATRate = new System.Windows.Forms.Button();
            this.cbFP = new System.Windows.Forms.ComboBox();
            this.butAssignFP = new System.Windows.Forms.Button();
            this.labRegType = new System.Windows.Forms.Label();
            this.cbRegType = new System.Windows.Forms.ComboBox();
            this.labRegName = new System.Windows.Forms.Label();
            this.tbRegName = new System.Windows.Forms.TextBox();
            this.butImport = new System.Windows.Forms.Button();
            this.pbImport = new System.Windows.Forms.ProgressBar();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.ofdReadFile = new System.Windows.Forms.OpenFileDialog();
            this.gbRequired.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeadersRowIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowsToSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.SuspendLayout();
            // 
            // labSeparator
            // 
            this.labSeparator.AutoSize = true;
            this.labSeparator.Location = new System.Drawing.Point(12, 15);
            this.labSeparator.Name = "labSeparator";
            this.labSeparator.TabIndex = 0;
            this.labSeparator.Text = "Separator (; lub TAB):";
            // 
            // tbSeparator
            // 
            this.tbSeparator.Location = new System.Drawing.Point(130, 12);
            this.tbSeparator.Name = "tbSeparator";
            this.tbSeparator.Size = new System.Drawing.Size(40, 20);
            this.tbSeparator.TabIndex = 1;
            this.tbSeparator.Text = ";";
            // 
            // labHeadersRowIndex
            // 
            this.labHeadersRowIndex.AutoSize = true;
            this.labHeadersRowIndex.Location = new System.Drawing.Point(185, 15);
            this.labHeadersRowIndex.Name = "labHeadersRowIndex";
            this.labHeadersRowIndex.TabIndex = 2;
            this.labHeadersRowIndex.Text = "Wiersz nagłówków (0 - brak):";
            // 
            // nudHeadersRowIndex
            // 
            this.nudHeadersRowIndex.Location = new System.Drawing.Point(340, 12);
            this.nudHeadersRowIndex.Name = "nudHeadersRowIndex";
            this.nudHeadersRowIndex.Size = new System.Drawing.Size(50, 20);
            this.nudHeadersRowIndex.TabIndex = 3;
            this.nudHeadersRowIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labRowsToSkip
            // 
            this.labRowsToSkip.AutoSize = true;
            this.labRowsToSkip.Location = new System.Drawing.Point(405, 15);
            this.labRowsToSkip.Name = "labRowsToSkip";
            this.labRowsToSkip.TabIndex = 4;
            this.labRowsToSkip.Text = "Pomiń wierszy:";
            // 
            // nudRowsToSkip
            // 
            this.nudRowsToSkip.Location = new System.Drawing.Point(490, 12);
            this.nudRowsToSkip.Name = "nudRowsToSkip";
            this.nudRowsToSkip.Size = new System.Drawing.Size(50, 20);
            this.nudRowsToSkip.TabIndex = 5;
            this.nudRowsToSkip.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // butReadFile
            // 
            this.butReadFile.Location = new System.Drawing.Point(555, 10);
            this.butReadFile.Name = "butReadFile";
            this.butReadFile.Size = new System.Drawing.Size(120, 23);
            this.butReadFile.TabIndex = 6;
            this.butReadFile.Text = "Wczytaj plik...";
            this.butReadFile.UseVisualStyleBackColor = true;
            this.butReadFile.Click += new System.EventHandler(this.butReadFile_Click);
            // 
            // labTemplates
            // 
            this.labTemplates.AutoSize = true;
            this.labTemplates.Location = new System.Drawing.Point(700, 15);
            this.labTemplates.Name = "labTemplates";
            this.labTemplates.TabIndex = 7;
            this.labTemplates.Text = "Szablon:";
            // 
            // cbTemplates
            // 
            this.cbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplates.FormattingEnabled = true;
            this.cbTemplates.Location = new System.Drawing.Point(755, 12);
            this.cbTemplates.Name = "cbTemplates";
            this.cbTemplates.Size = new System.Drawing.Size(180, 21);
            this.cbTemplates.TabIndex = 8;
            this.cbTemplates.SelectedIndexChanged += new System.EventHandler(this.cbTemplates_SelectedIndexChanged);
            // 
            // butDeleteTemplate
            // 
            this.butDeleteTemplate.Location = new System.Drawing.Point(945, 10);
            this.butDeleteTemplate.Name = "butDeleteTemplate";
            this.butDeleteTemplate.Size = new System.Drawing.Size(110, 23);
            this.butDeleteTemplate.TabIndex = 9;
            this.butDeleteTemplate.Text = "Usuń szablon";
            this.butDeleteTemplate.UseVisualStyleBackColor = true;
            this.butDeleteTemplate.Click += new System.EventHandler(this.butDeleteTemplate_Click);
            // 
            // labTemplateName
            // 
            this.labTemplateName.AutoSize = true;
            this.labTemplateName.Location = new System.Drawing.Point(700, 44);
            this.labTemplateName.Name = "labTemplateName";
            this.labTemplateName.TabIndex = 10;
            this.labTemplateName.Text = "Nazwa szablonu:";
            // 
            // tbTemplateName
            // 
            this.tbTemplateName.Location = new System.Drawing.Point(795, 41);
            this.tbTemplateName.Name = "tbTemplateName";
            this.tbTemplateName.Size = new System.Drawing.Size(140, 20);
            this.tbTemplateName.TabIndex = 11;
            // 
            // butSaveTemplate
            // 
            this.butSaveTemplate.Location = new System.Drawing.Point(945, 39);
            this.butSaveTemplate.Name = "butSaveTemplate";
            this.butSaveTemplate.Size = new System.Drawing.Size(110, 23);
            this.butSaveTemplate.TabIndex = 12;
            this.butSaveTemplate.Text = "Zapisz szablon";
            this.butSaveTemplate.UseVisualStyleBackColor = true;
            this.butSaveTemplate.Click += new System.EventHandler(this.butSaveTemplate_Click);
            // 
            // gbRequired
            // 
            this.gbRequired.Controls.Add(this.cbBrutto);
            this.gbRequired.Controls.Add(this.labBrutto);
            this.gbRequired.Controls.Add(this.cbNetto);
            this.gbRequired.Controls.Add(this.labNetto);
            this.gbRequired.Controls.Add(this.cbStawkaVAT);
            this.gbRequired.Controls.Add(this.labStawkaVAT);
            this.gbRequired.Controls.Add(this.cbFormaPlat);
            this.gbRequired.Controls.Add(this.labFormaPlat);
            this.gbRequired.Controls.Add(this.cbTermin);
            this.gbRequired.Controls.Add(this.labTermin);
            this.gbRequired.Controls.Add(this.cbDataOpe);
            this.gbRequired.Controls.Add(this.labDataOpe);
            this.gbRequired.Controls.Add(this.cbDataZap);
            this.gbRequired.Controls.Add(this.labDataZap);
            this.gbRequired.Controls.Add(this.cbDokument);
            this.gbRequired.Controls.Add(this.labDokument);
            this.gbRequired.Controls.Add(this.cbNIPKontrahenta);
            this.gbRequired.Controls.Add(this.labNIPKontrahenta);
            this.gbRequired.Location = new System.Drawing.Point(12, 44);
            this.gbRequired.Name = "gbRequired";
            this.gbRequired.Size = new System.Drawing.Size(300, 275);
            this.gbRequired.TabIndex = 13;
            this.gbRequired.TabStop = false;
            this.gbRequired.Text = "Kolumny pliku";
            // 
            // labNIPKontrahenta
            // 
            this.labNIPKontrahenta.AutoSize = true;
            this.labNIPKontrahenta.Location = new System.Drawing.Point(8, 25);
            this.labNIPKontrahenta.Name = "labNIPKontrahenta";
            this.labNIPKontrahenta.TabIndex = 0;
            this.labNIPKontrahenta.Text = "NIP kontrahenta:";
            // 
            // cbNIPKontrahenta
            // 
            this.cbNIPKontrahenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNIPKontrahenta.FormattingEnabled = true;
            this.cbNIPKontrahenta.Location = new System.Drawing.Point(115, 22);
            this.cbNIPKontrahenta.Name = "cbNIPKontrahenta";
            this.cbNIPKontrahenta.Size = new System.Drawing.Size(175, 21);
            this.cbNIPKontrahenta.TabIndex = 1;
            this.cbNIPKontrahenta.SelectedIndexChanged += new System.EventHandler(this.cbNIPKontrahenta_SelectedIndexChanged);
            // 
            // labDokument
            // 
            this.labDokument.AutoSize = true;
            this.labDokument.Location = new System.Drawing.Point(8, 52);
            this.labDokument.Name = "labDokument";
            this.labDokument.TabIndex = 2;
            this.labDokument.Text = "Numer dokumentu:";
            // 
            // cbDokument
            // 
            this.cbDokument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDokument.FormattingEnabled = true;
            this.cbDokument.Location = new System.Drawing.Point(115, 49);
            this.cbDokument.Name = "cbDokument";
            this.cbDokument.Size = new System.Drawing.Size(175, 21);
            this.cbDokument.TabIndex = 3;
            this.cbDokument.SelectedIndexChanged += new System.EventHandler(this.cbDokument_SelectedIndexChanged);
            // 
            // labDataZap
            // 
            this.labDataZap.AutoSize = true;
            this.labDataZap.Location = new System.Drawing.Point(8, 79);
            this.labDataZap.Name = "labDataZap";
            this.labDataZap.TabIndex = 4;
            this.labDataZap.Text = "Data wystawienia:";
            // 
            // cbDataZap
            // 
            this.cbDataZap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataZap.FormattingEnabled = true;
            this.cbDataZap.Location = new System.Drawing.Point(115, 76);
            this.cbDataZap.Name = "cbDataZap";
            this.cbDataZap.Size = new System.Drawing.Size(175, 21);
            this.cbDataZap.TabIndex = 5;
            this.cbDataZap.SelectedIndexChanged += new System.EventHandler(this.cbDataZap_SelectedIndexChanged);
            // 
            // labDataOpe
            // 
            this.labDataOpe.AutoSize = true;
            this.labDataOpe.Location = new System.Drawing.Point(8, 106);
            this.labDataOpe.Name = "labDataOpe";
            this.labDataOpe.TabIndex = 6;
            this.labDataOpe.Text = "Data sprzedaży:";
            // 
            // cbDataOpe
            // 
            this.cbDataOpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataOpe.FormattingEnabled = true;
            this.cbDataOpe.Location = new System.Drawing.Point(115, 103);
            this.cbDataOpe.Name = "cbDataOpe";
            this.cbDataOpe.Size = new System.Drawing.Size(175, 21);
            this.cbDataOpe.TabIndex = 7;
            this.cbDataOpe.SelectedIndexChanged += new System.EventHandler(this.cbDataOpe_SelectedIndexChanged);
            // 
            // labTermin
            // 
            this.labTermin.AutoSize = true;
            this.labTermin.Location = new System.Drawing.Point(8, 133);
            this.labTermin.Name = "labTermin";
            this.labTermin.TabIndex = 8;
            this.labTermin.Text = "Termin płatności:";
            // 
            // cbTermin
            // 
            this.cbTermin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTermin.FormattingEnabled = true;
            this.cbTermin.Location = new System.Drawing.Point(115, 130);
            this.cbTermin.Name = "cbTermin";
            this.cbTermin.Size = new System.Drawing.Size(175, 21);
            this.cbTermin.TabIndex = 9;
            this.cbTermin.SelectedIndexChanged += new System.EventHandler(this.cbTermin_SelectedIndexChanged);
            // 
            // labFormaPlat
            // 
            this.labFormaPlat.AutoSize = true;
            this.labFormaPlat.Location = new System.Drawing.Point(8, 160);
            this.labFormaPlat.Name = "labFormaPlat";
            this.labFormaPlat.TabIndex = 10;
            this.labFormaPlat.Text = "Forma płatności:";
            // 
            // cbFormaPlat
            // 
            this.cbFormaPlat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormaPlat.FormattingEnabled = true;
            this.cbFormaPlat.Location = new System.Drawing.Point(115, 157);
            this.cbFormaPlat.Name = "cbFormaPlat";
            this.cbFormaPlat.Size = new System.Drawing.Size(175, 21);
            this.cbFormaPlat.TabIndex = 11;
            this.cbFormaPlat.SelectedIndexChanged += new System.EventHandler(this.cbFormaPlat_SelectedIndexChanged);
            // 
            // labStawkaVAT
            // 
            this.labStawkaVAT.AutoSize = true;
            this.labStawkaVAT.Location = new System.Drawing.Point(8, 187);
            this.labStawkaVAT.Name = "labStawkaVAT";
            this.labStawkaVAT.TabIndex = 12;
            this.labStawkaVAT.Text = "Stawka VAT:";
            // 
            // cbStawkaVAT
            // 
            this.cbStawkaVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStawkaVAT.FormattingEnabled = true;
            this.cbStawkaVAT.Location = new System.Drawing.Point(115, 184);
            this.cbStawkaVAT.Name = "cbStawkaVAT";
            this.cbStawkaVAT.Size = new System.Drawing.Size(175, 21);
            this.cbStawkaVAT.TabIndex = 13;
            this.cbStawkaVAT.SelectedIndexChanged += new System.EventHandler(this.cbStawkaVAT_SelectedIndexChanged);
            // 
            // labNetto
            // 
            this.labNetto.AutoSize = true;
            this.labNetto.Location = new System.Drawing.Point(8, 214);
            this.labNetto.Name = "labNetto";
            this.labNetto.TabIndex = 14;
            this.labNetto.Text = "Kwota netto:";
            // 
            // cbNetto
            // 
            this.cbNetto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetto.FormattingEnabled = true;
            this.cbNetto.Location = new System.Drawing.Point(115, 211);
            this.cbNetto.Name = "cbNetto";
            this.cbNetto.Size = new System.Drawing.Size(175, 21);
            this.cbNetto.TabIndex = 15;
            this.cbNetto.SelectedIndexChanged += new System.EventHandler(this.cbNetto_SelectedIndexChanged);
            // 
            // labBrutto
            // 
            this.labBrutto.AutoSize = true;
            this.labBrutto.Location = new System.Drawing.Point(8, 241);
            this.labBrutto.Name = "labBrutto";
            this.labBrutto.TabIndex = 16;
            this.labBrutto.Text = "Kwota brutto:";
            // 
            // cbBrutto
            // 
            this.cbBrutto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrutto.FormattingEnabled = true;
            this.cbBrutto.Location = new System.Drawing.Point(115, 238);
            this.cbBrutto.Name = "cbBrutto";
            this.cbBrutto.Size = new System.Drawing.Size(175, 21);
            this.cbBrutto.TabIndex = 17;
            this.cbBrutto.SelectedIndexChanged += new System.EventHandler(this.cbBrutto_SelectedIndexChanged);
            // 
            // labUCVATRates
            // 
            this.labUCVATRates.AutoSize = true;
            this.labUCVATRates.Location = new System.Drawing.Point(320, 50);
            this.labUCVATRates.Name = "labUCVATRates";
            this.labUCVATRates.TabIndex = 14;
            this.labUCVATRates.Text = "Stawki VAT z pliku:";
            // 
            // panUCVATRates
            // 
            this.panUCVATRates.AutoScroll = true;
            this.panUCVATRates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panUCVATRates.Location = new System.Drawing.Point(320, 68);
            this.panUCVATRates.Name = "panUCVATRates";
            this.panUCVATRates.Size = new System.Drawing.Size(280, 120);
            this.panUCVATRates.TabIndex = 15;
            // 
            // labUCFPs
            // 
            this.labUCFPs.AutoSize = true;
            this.labUCFPs.Location = new System.Drawing.Point(320, 193);
            this.labUCFPs.Name = "labUCFPs";
            this.labUCFPs.TabIndex = 16;
            this.labUCFPs.Text = "Formy płatności z pliku:";
            // 
            // panUCFPs
            // 
            this.panUCFPs.AutoScroll = true;
            this.panUCFPs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panUCFPs.Location = new System.Drawing.Point(320, 211);
            this.panUCFPs.Name = "panUCFPs";
            this.panUCFPs.Size = new System.Drawing.Size(280, 108);
            this.panUCFPs.TabIndex = 17;
            // 
            // butCheckAll
            // 
            this.butCheckAll.Location = new System.Drawing.Point(615, 70);
            this.butCheckAll.Name = "butCheckAll";
            this.butCheckAll.Size = new System.Drawing.Size(140, 23);
            this.butCheckAll.TabIndex = 18;
            this.butCheckAll.Text = "Zaznacz wszystkie";
            this.butCheckAll.UseVisualStyleBackColor = true;
            this.butCheckAll.Click += new System.EventHandler(this.butCheckAll_Click);
            // 
            // butUncheckAll
            // 
            this.butUncheckAll.Location = new System.Drawing.Point(760, 70);
            this.butUncheckAll.Name = "butUncheckAll";
            this.butUncheckAll.Size = new System.Drawing.Size(140, 23);
            this.butUncheckAll.TabIndex = 19;
            this.butUncheckAll.Text = "Odznacz wszystkie";
            this.butUncheckAll.UseVisualStyleBackColor = true;
            this.butUncheckAll.Click += new System.EventHandler(this.butUncheckAll_Click);
            // 
            // butReverseCheck
            // 
            this.butReverseCheck.Location = new System.Drawing.Point(905, 70);
            this.butReverseCheck.Name = "butReverseCheck";
            this.butReverseCheck.Size = new System.Drawing.Size(150, 23);
            this.butReverseCheck.TabIndex = 20;
            this.butReverseCheck.Text = "Odwróć zaznaczenie";
            this.butReverseCheck.UseVisualStyleBackColor = true;
            this.butReverseCheck.Click += new System.EventHandler(this.butReverseCheck_Click);
            // 
            // cbDocCat
            // 
            this.cbDocCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocCat.FormattingEnabled = true;
            this.cbDocCat.Location = new System.Drawing.Point(615, 103);
            this.cbDocCat.Name = "cbDocCat";
            this.cbDocCat.Size = new System.Drawing.Size(200, 21);
            this.cbDocCat.TabIndex = 21;
            // 
            // butAssignDocCat
            // 
            this.butAssignDocCat.Location = new System.Drawing.Point(825, 101);
            this.butAssignDocCat.Name = "butAssignDocCat";
            this.butAssignDocCat.Size = new System.Drawing.Size(230, 23);
            this.butAssignDocCat.TabIndex = 22;
            this.butAssignDocCat.Text = "Przypisz kategorię dokumentu";
            this.butAssignDocCat.UseVisualStyleBackColor = true;
            this.butAssignDocCat.Click += new System.EventHandler(this.butAssignDocCat_Click);
            // 
            // cbKat
            // 
            this.cbKat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKat.FormattingEnabled = true;
            this.cbKat.Location = new System.Drawing.Point(615, 132);
            this.cbKat.Name = "cbKat";
            this.cbKat.Size = new System.Drawing.Size(200, 21);
            this.cbKat.TabIndex = 23;
            // 
            // butAssignKat
            // 
            this.butAssignKat.Location = new System.Drawing.Point(825, 130);
            this.butAssignKat.Name = "butAssignKat";
            this.butAssignKat.Size = new System.Drawing.Size(230, 23);
            this.butAssignKat.TabIndex = 24;
            this.butAssignKat.Text = "Przypisz kategorię elementu";
            this.butAssignKat.UseVisualStyleBackColor = true;
            this.butAssignKat.Click += new System.EventHandler(this.butAssignKat_Click);
            // 
            // cbVATRate
            // 
            this.cbVATRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVATRate.FormattingEnabled = true;
            this.cbVATRate.Location = new System.Drawing.Point(615, 161);
            this.cbVATRate.Name = "cbVATRate";
            this.cbVATRate.Size = new System.Drawing.Size(200, 21);
            this.cbVATRate.TabIndex = 25;
            // 
            // butAssignVATRate
            // 
            this.butAssignVATRate.Location = new System.Drawing.Point(825, 159);
            this.butAssignVATRate.Name = "butAssignVATRate";
            this.butAssignVATRate.Size = new System.Drawing.Size(230, 23);
            this.butAssignVATRate.TabIndex = 26;
            this.butAssignVATRate.Text = "Przypisz stawkę VAT";
            this.butAssignVATRate.UseVisualStyleBackColor = true;
            this.butAssignVATRate.Click += new System.EventHandler(this.butAssignVATRate_Click);
            // 
            // cbFP
            // 
            this.cbFP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFP.FormattingEnabled = true;
            this.cbFP.Location = new System.Drawing.Point(615, 190);
            this.cbFP.Name = "cbFP";
            this.cbFP.Size = new System.Drawing.Size(200, 21);
            this.cbFP.TabIndex = 27;
            // 
            // butAssignFP
            // 
            this.butAssignFP.Location = new System.Drawing.Point(825, 188);
            this.butAssignFP.Name = "butAssignFP";
            this.butAssignFP.Size = new System.Drawing.Size(230, 23);
            this.butAssignFP.TabIndex = 28;
            this.butAssignFP.Text = "Przypisz formę płatności";
            this.butAssignFP.UseVisualStyleBackColor = true;
            this.butAssignFP.Click += new System.EventHandler(this.butAssignFP_Click);
            // 
            // labRegType
            // 
            this.labRegType.AutoSize = true;
            this.labRegType.Location = new System.Drawing.Point(615, 224);
            this.labRegType.Name = "labRegType";
            this.labRegType.TabIndex = 29;
            this.labRegType.Text = "Rejestr:";
            // 
            // cbRegType
            // 
            this.cbRegType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegType.FormattingEnabled = true;
            this.cbRegType.Items.AddRange(new object[] {
            "Zakup",
            "Sprzedaż"});
            this.cbRegType.Location = new System.Drawing.Point(665, 221);
            this.cbRegType.Name = "cbRegType";
            this.cbRegType.Size = new System.Drawing.Size(100, 21);
            this.cbRegType.TabIndex = 30;
            // 
            // labRegName
            // 
            this.labRegName.AutoSize = true;
            this.labRegName.Location = new System.Drawing.Point(775, 224);
            this.labRegName.Name = "labRegName";
            this.labRegName.TabIndex = 31;
            this.labRegName.Text = "Nazwa rejestru:";
            // 
            // tbRegName
            // 
            this.tbRegName.Location = new System.Drawing.Point(865, 221);
            this.tbRegName.Name = "tbRegName";
            this.tbRegName.Size = new System.Drawing.Size(190, 20);
            this.tbRegName.TabIndex = 32;
            this.tbRegName.Text = "ZAKUP";
            // 
            // butImport
            // 
            this.butImport.Enabled = false;
            this.butImport.Location = new System.Drawing.Point(615, 250);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(440, 23);
            this.butImport.TabIndex = 33;
            this.butImport.Text = "Importuj";
            this.butImport.UseVisualStyleBackColor = true;
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // pbImport
            // 
            this.pbImport.Location = new System.Drawing.Point(615, 283);
            this.pbImport.Name = "pbImport";
            this.pbImport.Size = new System.Drawing.Size(440, 23);
            this.pbImport.TabIndex = 34;
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFile.Location = new System.Drawing.Point(12, 327);
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.Size = new System.Drawing.Size(1043, 330);
            this.dgvFile.TabIndex = 35;
            // 
            // ofdReadFile
            // 
            this.ofdReadFile.Filter = "Pliki tekstowe (*.csv;*.txt)|*.csv;*.txt|Wszystkie pliki (*.*)|*.*";
            this.ofdReadFile.Title = "Wybierz plik z dokumentami";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 669);
            this.Controls.Add(this.dgvFile);
            this.Controls.Add(this.pbImport);
            this.Controls.Add(this.butImport);
            this.Controls.Add(this.tbRegName);
            this.Controls.Add(this.labRegName);
            this.Controls.Add(this.cbRegType);
            this.Controls.Add(this.labRegType);
            this.Controls.Add(this.butAssignFP);
            this.Controls.Add(this.cbFP);
            this.Controls.Add(this.butAssignVATRate);
            this.Controls.Add(this.cbVATRate);
            this.Controls.Add(this.butAssignKat);
            this.Controls.Add(this.cbKat);
            this.Controls.Add(this.butAssignDocCat);
            this.Controls.Add(this.cbDocCat);
            this.Controls.Add(this.butReverseCheck);
            this.Controls.Add(this.butUncheckAll);
            this.Controls.Add(this.butCheckAll);
            this.Controls.Add(this.panUCFPs);
            this.Controls.Add(this.labUCFPs);
            this.Controls.Add(this.panUCVATRates);
            this.Controls.Add(this.labUCVATRates);
            this.Controls.Add(this.gbRequired);
            this.Controls.Add(this.butSaveTemplate);
            this.Controls.Add(this.tbTemplateName);
            this.Controls.Add(this.labTemplateName);
            this.Controls.Add(this.butDeleteTemplate);
            this.Controls.Add(this.cbTemplates);
            this.Controls.Add(this.labTemplates);
            this.Controls.Add(this.butReadFile);
            this.Controls.Add(this.nudRowsToSkip);
            this.Controls.Add(this.labRowsToSkip);
            this.Controls.Add(this.nudHeadersRowIndex);
            this.Controls.Add(this.labHeadersRowIndex);
            this.Controls.Add(this.tbSeparator);
            this.Controls.Add(this.labSeparator);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import dokumentów do rejestru VAT";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.gbRequired.ResumeLayout(false);
            this.gbRequired.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeadersRowIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowsToSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labSeparator;
        private System.Windows.Forms.TextBox tbSeparator;
        private System.Windows.Forms.Label labHeadersRowIndex;
        private System.Windows.Forms.NumericUpDown nudHeadersRowIndex;
        private System.Windows.Forms.Label labRowsToSkip;
        private System.Windows.Forms.NumericUpDown nudRowsToSkip;
        private System.Windows.Forms.Button butReadFile;
        private System.Windows.Forms.Label labTemplates;
        private System.Windows.Forms.ComboBox cbTemplates;
        private System.Windows.Forms.Button butDeleteTemplate;
        private System.Windows.Forms.Label labTemplateName;
        private System.Windows.Forms.TextBox tbTemplateName;
        private System.Windows.Forms.Button butSaveTemplate;
        private System.Windows.Forms.GroupBox gbRequired;
        private System.Windows.Forms.Label labNIPKontrahenta;
        private System.Windows.Forms.ComboBox cbNIPKontrahenta;
        private System.Windows.Forms.Label labDokument;
        private System.Windows.Forms.ComboBox cbDokument;
        private System.Windows.Forms.Label labDataZap;
        private System.Windows.Forms.ComboBox cbDataZap;
        private System.Windows.Forms.Label labDataOpe;
        private System.Windows.Forms.ComboBox cbDataOpe;
        private System.Windows.Forms.Label labTermin;
        private System.Windows.Forms.ComboBox cbTermin;
        private System.Windows.Forms.Label labFormaPlat;
        private System.Windows.Forms.ComboBox cbFormaPlat;
        private System.Windows.Forms.Label labStawkaVAT;
        private System.Windows.Forms.ComboBox cbStawkaVAT;
        private System.Windows.Forms.Label labNetto;
        private System.Windows.Forms.ComboBox cbNetto;
        private System.Windows.Forms.Label labBrutto;
        private System.Windows.Forms.ComboBox cbBrutto;
        private System.Windows.Forms.Label labUCVATRates;
        private System.Windows.Forms.Panel panUCVATRates;
        private System.Windows.Forms.Label labUCFPs;
        private System.Windows.Forms.Panel panUCFPs;
        private System.Windows.Forms.Button butCheckAll;
        private System.Windows.Forms.Button butUncheckAll;
        private System.Windows.Forms.Button butReverseCheck;
        private System.Windows.Forms.ComboBox cbDocCat;
        private System.Windows.Forms.Button butAssignDocCat;
        private System.Windows.Forms.ComboBox cbKat;
        private System.Windows.Forms.Button butAssignKat;
        private System.Windows.Forms.ComboBox cbVATRate;
        private System.Windows.Forms.Button butAssignVATRate;
        private System.Windows.Forms.ComboBox cbFP;
        private System.Windows.Forms.Button butAssignFP;
        private System.Windows.Forms.Label labRegType;
        private System.Windows.Forms.ComboBox cbRegType;
        private System.Windows.Forms.Label labRegName;
        private System.Windows.Forms.TextBox tbRegName;
        private System.Windows.Forms.Button butImport;
        private System.Windows.Forms.ProgressBar pbImport;
        private System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.OpenFileDialog ofdReadFile;
    }
}
