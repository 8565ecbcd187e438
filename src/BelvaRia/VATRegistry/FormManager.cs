/*
 * Manages a WinForms import form. It binds lookup lists (categories, VAT rates, payment forms) to
 * combo boxes and to extra columns on a grid that shows a loaded DataTable. The user can tick rows
 * and stamp a chosen ID onto them, and two panels hold one mapping control per VAT rate or payment
 * form. Column choices live in the static SelectedValueInCBs, where -1 means no column was picked;
 * Validate, Template and ApplySelectedTemplateToForm all read or write it. Panel mappings, minus
 * controls left at "Brak", are packed with those choices into a Template, saved as XML in a
 * Templates folder beside the executable, and later read back onto the controls.
 */
using BelvaRia.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BelvaRia.VATRegistry
{
    class FormManager
    {
        /// <summary>
        /// Copies the combo's SelectedValue (the CatID, through the ValueMember set in
        /// FillCBsInManagers) into the DocCatID cell of each row whose Check cell is true; unticked
        /// rows keep their value. Every Check cell must hold a bool, since unboxing a null cell
        /// throws.
        /// </summary>
        internal void AssignDocCatID(DataGridView dgvFile, ComboBox cbDocCat)
        {
            foreach (DataGridViewRow row in dgvFile.Rows)
            {
                if ((bool)row.Cells["Check"].Value)
                {
                    row.Cells["DocCatID"].Value = cbDocCat.SelectedValue;
                }
            }
        }
        /// <summary>
        /// Same pattern as AssignDocCatID, writing into the CatID cell.
        /// </summary>
        internal void AssignCatID(DataGridView dgvFile, ComboBox cbKat)
        {
            foreach (DataGridViewRow row in dgvFile.Rows)
            {
                if ((bool)row.Cells["Check"].Value)
                {
                    row.Cells["CatID"].Value = cbKat.SelectedValue;
                }
            }
        }
        /// <summary>
        /// Same pattern, writing the rate's OptimaVATValue string, the ValueMember of the VAT
        /// combo, so it matches the values listed by the grid's VAT column.
        /// </summary>
        internal void AssignVATRate(DataGridView dgvFile, ComboBox cbVATRate)
        {
            foreach (DataGridViewRow row in dgvFile.Rows)
            {
                if ((bool)row.Cells["Check"].Value)
                {
                    row.Cells["OptimaVATValue"].Value = cbVATRate.SelectedValue;
                }
            }
        }
        /// <summary>
        /// Same pattern, writing the payment form's OptimaID into the OptimaID cell.
        /// </summary>
        internal void AssignFP(DataGridView dgvFile, ComboBox cbFP)
        {
            foreach (DataGridViewRow row in dgvFile.Rows)
            {
                if ((bool)row.Cells["Check"].Value)
                {
                    row.Cells["OptimaID"].Value = cbFP.SelectedValue;
                }
            }
        }
        /// <summary>
        /// Ticks every row, so a following Assign call acts on all rows.
        /// </summary>
        internal void CheckAll(DataGridView dgvFile)
        {
            foreach (DataGridViewRow item in dgvFile.Rows)
            {
                item.Cells["Check"].Value = true;
            }
        }
        internal void UncheckAll(DataGridView dgvFile)
        {
            foreach (DataGridViewRow item in dgvFile.Rows)
            {
                item.Cells["Check"].Value = false;
            }
        }
        /// <summary>
        /// Flips each row's tick; like the Assign methods it needs a bool in every Check cell.
        /// </summary>
        internal void ReverseCheck(DataGridView dgvFile)
        {
            foreach (DataGridViewRow item in dgvFile.Rows)
            {
                if ((bool)item.Cells["Check"].Value)
                {
                    item.Cells["Check"].Value = false;
                }
                else
                {
                    item.Cells["Check"].Value = true;
                }
            }
        }
        internal void CreateVATControls(List<VATRate> vatRates, List<string> uniqueVAT, Panel panUCVATRates, ComboBox cbReqVAT)
        {
            // Clearing first drops controls from an earlier file, so the positions below start at
            // zero again.
            panUCVATRates.Controls.Clear();

            UCVATRates myct;
            foreach (VATRate vat in vatRates)
            {
                myct = new UCVATRates();
                // Controls.Count is read before the new control is added, so the controls stack
                // downward: with 40-pixel controls the third rate sits at y = 80.
                myct.Location = new System.Drawing.Point(0, panUCVATRates.Controls.Count * myct.Height);
                myct.LabDisplayName = vat.OptimaVATDescription;
                // Every control gets the same list of source values to choose from.
                myct.CbDataSource = uniqueVAT;
                // Only the first two characters are parsed, so the value must be at least two
                // long: "23" gives 23, and "8 " trims to "8" and gives 8.
                myct.TargetedVAT = Double.Parse(vat.OptimaVATValue.Substring(0, 2).Trim());
                // The flag together with the numeric rate is what ApplySelectedTemplateToForm uses
                // to find this control again, so two rates with the same number differ only by
                // this flag.
                myct.Flag = vat.OptimaVATFlag;
                panUCVATRates.Controls.Add(myct);
            }
        }
        internal void CreateFPControls(List<FP> fps, List<string> uniqueFP, Panel panUCFPs)
        {
            panUCFPs.Controls.Clear();

            UCFP myct;
            foreach (FP fp in fps)
            {
                myct = new UCFP();
                // Stacked the same way as in CreateVATControls.
                myct.Location = new System.Drawing.Point(0, panUCFPs.Controls.Count * myct.Height);
                myct.LabDisplayName = fp.OptimaName;
                myct.CbDataSource = uniqueFP;
                // The OptimaID is what MatchingFP saves and what ApplySelectedTemplateToForm
                // matches on.
                myct.OptimaID = fp.OptimaID;
                panUCFPs.Controls.Add(myct);
            }
        }
        /// <summary>
        /// Binds each combo box in the group box to the column headers, showing HeaderName and
        /// giving HeaderIndex as SelectedValue.
        /// </summary>
        internal void FillCBsWithHeadersFromFile(GroupBox gbRequired, OpenFileDialog ofdReadFile, TextBox tbSeparator, ColumnHeader[] headers)
        {
            foreach (Control item in gbRequired.Controls)
            {
                if (item is ComboBox)
                {
                    ComboBox temp = (ComboBox)item;
                    temp.DisplayMember = "HeaderName";
                    temp.ValueMember = "HeaderIndex";

                    // Each combo gets its own copy of the array: combos bound to one shared list
                    // share a single position in the form's binding context, so picking a column
                    // in one would move all the others.
                    var HeaderForList = new ColumnHeader[headers.Length];
                    headers.CopyTo(HeaderForList, 0);

                    temp.DataSource = HeaderForList;
                }
            }
        }
        /// <summary>
        /// The ValueMember fields set here are what the Assign methods copy into the grid, so each
        /// must match the ValueMember of the grid column built for it in
        /// CreateAdditionalColumnsOnDGV.
        /// </summary>
        internal void FillCBsInManagers(ComboBox cbKat, ComboBox cbVATRate, ComboBox cbFP, ComboBox cbDocCat, List<Category> optimaCat, List<VATRate> optimaVATRate, List<FP> optimaFP, List<Category> optimaDocCat)
        {
            cbKat.DisplayMember = "CatCode";
            cbKat.ValueMember = "CatID";
            cbKat.DataSource = optimaCat;

            cbDocCat.DisplayMember = "CatCode";
            cbDocCat.ValueMember = "CatID";
            cbDocCat.DataSource = optimaDocCat;

            // The VAT combo gives the rate's string value, not a numeric ID.
            cbVATRate.DisplayMember = "OptimaVATDescription";
            cbVATRate.ValueMember = "OptimaVATValue";
            cbVATRate.DataSource = optimaVATRate;

            cbFP.DisplayMember = "OptimaName";
            cbFP.ValueMember = "OptimaID";
            cbFP.DataSource = optimaFP;
        }
        internal void FillCBCompany(ComboBox cbCompany, List<string> optimaCompanies)
        {
            cbCompany.DataSource = optimaCompanies;
        }
        internal void CreateAdditionalColumnsOnDGV(DataGridView dgvFile, Button butImport, DataTable table, List<Category> optimaCat, List<VATRate> optimaVATRate, List<FP> optimaFP)
        {
            // Unbinding first makes the data source reset when the table is set again at the end,
            // after the new columns exist; the columns added for an earlier file go with it.
            dgvFile.DataSource = null;
            dgvFile.Columns.Clear();
            butImport.Enabled = true;
            // DataPropertyName ties each added column to the table column of that name, and Name
            // is the key that the Assign, Check and Validate methods use for cell lookups.
            DataGridViewCheckBoxColumn dgvcbCheck = new DataGridViewCheckBoxColumn();
            dgvcbCheck.DataPropertyName = "Check";
            dgvcbCheck.HeaderText = "Zaznacz";
            dgvcbCheck.Name = "Check";
            dgvFile.Columns.Add(dgvcbCheck);

            // Both category columns list optimaCat; each cell shows the CatCode for the CatID
            // stored in the table.
            DataGridViewComboBoxColumn dgvcbCatDoc = new DataGridViewComboBoxColumn();
            dgvcbCatDoc.DataPropertyName = "DocCatID";
            dgvcbCatDoc.DataSource = optimaCat;
            dgvcbCatDoc.DisplayMember = "CatCode";
            dgvcbCatDoc.ValueMember = "CatID";
            dgvcbCatDoc.HeaderText = "Kategoria dokumentu";
            dgvcbCatDoc.Name = "DocCatID";
            dgvFile.Columns.Add(dgvcbCatDoc);

            DataGridViewComboBoxColumn dgvcbCat = new DataGridViewComboBoxColumn();
            dgvcbCat.DataPropertyName = "CatID";
            dgvcbCat.DataSource = optimaCat;
            dgvcbCat.DisplayMember = "CatCode";
            dgvcbCat.ValueMember = "CatID";
            dgvcbCat.HeaderText = "Kategoria elementu";
            dgvcbCat.Name = "CatID";
            dgvFile.Columns.Add(dgvcbCat);

            // The stored value is the rate's OptimaVATValue string, the same value AssignVATRate
            // writes.
            DataGridViewComboBoxColumn dgvcbVAT = new DataGridViewComboBoxColumn();
            dgvcbVAT.DataPropertyName = "OptimaVATValue";
            dgvcbVAT.DataSource = optimaVATRate;
            dgvcbVAT.DisplayMember = "OptimaVATDescription";
            dgvcbVAT.ValueMember = "OptimaVATValue";
            dgvcbVAT.HeaderText = "Stawka VAT";
            dgvcbVAT.Name = "OptimaVATValue";
            dgvFile.Columns.Add(dgvcbVAT);

            DataGridViewComboBoxColumn dgvcbFP = new DataGridViewComboBoxColumn();
            dgvcbFP.DataPropertyName = "OptimaID";
            dgvcbFP.DataSource = optimaFP;
            dgvcbFP.DisplayMember = "OptimaName";
            dgvcbFP.ValueMember = "OptimaID";
            dgvcbFP.HeaderText = "Forma płatności";
            dgvcbFP.Name = "OptimaID";
            dgvFile.Columns.Add(dgvcbFP);

            dgvFile.DataSource = table;
        }
        /// <summary>
        /// Turns each UCVATRates control whose source value is not "Brak" into a VATMatching of
        /// source value, numeric rate and flag. Other controls in the panel are skipped, and an
        /// empty list means nothing was mapped.
        /// </summary>
        internal List<VATMatching> MatchingVAT(Panel panUCVATRates)
        {
            List<VATMatching> lvm = new List<VATMatching>();

            UCVATRates myt;
            VATMatching myvat;
            foreach (Control item in panUCVATRates.Controls)
            {
                if (item is UCVATRates)
                {
                    myt = (UCVATRates)item;
                    myvat = new VATMatching();
                    if (myt.SourceVAT == "Brak")
                    {

                    }
                    else
                    {
                        myvat.SourceVAT = myt.SourceVAT;
                        myvat.TargetedVAT = myt.TargetedVAT;
                        myvat.TargetedFlag = myt.Flag;
                        lvm.Add(myvat);
                    }

                }
            }
            return lvm;
        }
        /// <summary>
        /// Same as MatchingVAT for UCFP controls, pairing the chosen source name with the control's
        /// OptimaID.
        /// </summary>
        internal List<FPMatching> MatchingFP(Panel panUCFP)
        {
            List<FPMatching> lfp = new List<FPMatching>();

            UCFP myt;
            FPMatching myfp;
            foreach (Control item in panUCFP.Controls)
            {
                if (item is UCFP)
                {
                    myt = (UCFP)item;
                    myfp = new FPMatching();
                    if (myt.SourceName == "Brak")
                    {

                    }
                    else
                    {
                        myfp.SourceName = myt.SourceName;
                        myfp.OptimaID = myt.OptimaID;
                        lfp.Add(myfp);
                    }

                }
            }
            return lfp;
        }
        /// <summary>
        /// Collects one message per problem; an empty list means the form passes. Column choices
        /// are read from SelectedValueInCBs, where -1 means no column was chosen, and for amounts
        /// either NETTO or BRUTTO is enough.
        /// </summary>
        internal List<string> Validate(Panel panUCVATRates, Panel panUCFPs, DataGridView dgvFile)
        {
            List<string> output = new List<string>();

            //WYMAGANE ELEMENTY
            //NIP KONTRAHENTA
            if (SelectedValueInCBs.NIPKontrahenta == -1)
                output.Add("Nie wskazano kolumny zawierającej NIP'y Kontrahentów.");
            //DOKUMENT
            if (SelectedValueInCBs.Dokument == -1)
                output.Add("Nie wskazano kolumny zawierającej numery dokumentów.");
            //DATA ZAPŁATY
            if (SelectedValueInCBs.DataZap == -1)
                output.Add("Nie wskazano kolumny zawierającej daty wystawienia.");
            //DATA OPERACJI
            if (SelectedValueInCBs.DataOpe == -1)
                output.Add("Nie wskazano kolumny zawierającej daty sprzedaży.");
            //TERMIN
            if (SelectedValueInCBs.Termin == -1)
                output.Add("Nie wskazano kolumny zawierającej terminy płatności.");
            //NETTO
            if (SelectedValueInCBs.NETTO == -1 && SelectedValueInCBs.BRUTTO == -1)
                output.Add("Nie wskazano kolumny zawierającej kwotę brutto ani netto.");
            //STAWKA VAT Z PLIKU
            if (SelectedValueInCBs.VAT == -1)//Jeżeli w formularzu nie wybrano opcji 'Stawka VAT', walidacja ma miejsce dla tej DGW
            {
                // With no VAT column chosen, each grid row must carry a rate, set in the grid or
                // through AssignVATRate.
                List<string> validateDGV = ValidateVATinDGV(dgvFile);
                if (validateDGV.Count != 0)
                    foreach (string item in validateDGV)
                        output.Add(item);
            }
            else // w formularzu wybrano kolumne z przypisaniami stawek VAT, walidacja poniżej
            {
                // With a VAT column chosen, each distinct rate in the file must be mapped by
                // exactly one panel control.
                List<string> validateVAT = ValidateVAT(panUCVATRates, dgvFile);
                if (validateVAT.Count != 0)
                    foreach (string item in validateVAT)
                        output.Add(item);
            }
            //FORMA PŁATNOŚCI
            if (SelectedValueInCBs.FormaPłatności == -1)//Jeżeli w formularzu nie wybrano opcji 'Forma Płatności', walidacja ma miejsce dla tej DGW
            {
                // With no payment-form column chosen, each grid row must carry an OptimaID.
                List<string> validateDGV = ValidateFPinDGV(dgvFile);
                if (validateDGV.Count != 0)
                    foreach (string item in validateDGV)
                        output.Add(item);
            }
            else // w formularzu wybrano kolumne z przypisaniami form płatności, walidacja poniżej
            {
                // With a payment-form column chosen, each distinct name in the file must be mapped
                // by exactly one panel control.
                List<string> validateFP = ValidateFP(panUCFPs, dgvFile);
                if (validateFP.Count != 0)
                    foreach (string item in validateFP)
                        output.Add(item);
            }

            return output;
        }
        /// <summary>
        /// For each source rate other than "Brak", counts the panel controls whose SourceVAT equals
        /// it; zero or more than one gives a message. With file rates "23" and "8" and controls set
        /// to "23", "23" and "Brak", "23" counts 2 and is reported as assigned more than once, and
        /// "8" counts 0 and is reported as unassigned.
        /// </summary>
        internal List<string> ValidateVAT(Panel panUCVATRates, DataGridView dgvFile)
        {
            List<string> output = new List<string>();
            int matchingCounter = 0;
            // The grid's DataSource must be a DataTable, as CreateAdditionalColumnsOnDGV leaves
            // it.
            List<string> sourceUniqueVAT = new SourceFileManager().GetUniqueVATValues((DataTable)dgvFile.DataSource);

            UCVATRates myccd;
            foreach (string sourceVAT in sourceUniqueVAT)
            {
                if (sourceVAT != "Brak")
                {
                    foreach (Control item in panUCVATRates.Controls)
                    {
                        if (item is UCVATRates)
                        {
                            myccd = (UCVATRates)item;
                            if (sourceVAT == myccd.SourceVAT)
                            {
                                matchingCounter++;
                            }
                        }
                    }

                    if (matchingCounter == 0) output.Add("Stawka '" + sourceVAT + "' nie została przypisana.");
                    if (matchingCounter > 1) output.Add("Stawka '" + sourceVAT + "' została przypisana więcej niż raz.");
                    // Reset for each source value so that counts don't carry over to the next one.
                    matchingCounter = 0;
                }
            }
            return output;
        }
        internal List<string> ValidateFP(Panel panUCFP, DataGridView dgvFile)
        {
            List<string> output = new List<string>();
            int matchingCounter = 0;
            // Same check as ValidateVAT, using the table's distinct payment-form names and each
            // UCFP's SourceName.
            List<string> sourceUniqueFP = new SourceFileManager().GetUniqueFPs((DataTable)dgvFile.DataSource);

            UCFP myccd;
            foreach (string sourceFP in sourceUniqueFP)
            {
                if (sourceFP != "Brak")
                {
                    foreach (Control item in panUCFP.Controls)
                    {
                        if (item is UCFP)
                        {
                            myccd = (UCFP)item;
                            if (sourceFP == myccd.SourceName)
                            {
                                matchingCounter++;
                            }
                        }
                    }

                    if (matchingCounter == 0) output.Add("Forma płatności '" + sourceFP + "' nie została przypisana.");
                    if (matchingCounter > 1) output.Add("Forma płatności '" + sourceFP + "' została przypisana więcej niż raz.");
                    matchingCounter = 0;
                }
            }
            return output;
        }
        internal List<string> ValidateVATinDGV(DataGridView dgvFile)
        {
            List<string> output = new List<string>();
            foreach (DataGridViewRow item in dgvFile.Rows)
            {
                // A DBNull cell gives an empty string through ToString, so rows never given a rate
                // are caught; the number shown is RowIndex + 1, so the first row is reported as 1.
                if (item.Cells["OptimaVATValue"].Value.ToString() == string.Empty)
                    output.Add("Brak stawki VAT w komórce " + (item.Cells["OptimaVATValue"].RowIndex + 1));
            }
            return output;
        }
        internal List<string> ValidateFPinDGV(DataGridView dgvFile)
        {
            List<string> output = new List<string>();
            foreach (DataGridViewRow item in dgvFile.Rows)
            {
                // Same check for the OptimaID cell.
                if (item.Cells["OptimaID"].Value.ToString() == string.Empty)
                    output.Add("Brak formy płatności w komórce " + (item.Cells["OptimaID"].RowIndex + 1));
            }
            return output;
        }
        /// <summary>
        /// Writes the template as XML to a new file in the Templates folder beside the executable,
        /// creating the folder when it is missing.
        /// </summary>
        internal void SaveTemplate(Template template)
        {
            //Serializacja
            StringWriter textWriter = new StringWriter();
            StreamWriter writer;
            string templatePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Templates\";

            if (Directory.Exists(templatePath))
            {
                // The name comes from the current tick count, so successive saves get distinct
                // files. FileName is set before serializing, so the saved XML carries its own file
                // name, which DeleteCurrentTemplate later uses.
                template.FileName = "Template_" + DateTime.Now.Ticks.ToString() + ".xml";
                XmlSerializer xSer = new XmlSerializer(typeof(Template));
                xSer.Serialize(textWriter, template);
                writer = new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + @"\Templates\" + template.FileName);
                // Write(object) writes the StringWriter's text, which is the serialized XML.
                writer.Write(textWriter);
                // Close flushes the buffered text into the file.
                writer.Close();
            }
            else
            {
                Directory.CreateDirectory(templatePath);
                template.FileName = "Template_" + DateTime.Now.Ticks.ToString() + ".xml";
                XmlSerializer xSer = new XmlSerializer(typeof(Template));
                xSer.Serialize(textWriter, template);
                writer = new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + @"\Templates\" + template.FileName);
                writer.Write(textWriter);
                writer.Close();
            }
        }

        /// <summary>
        /// The first entry, "Wybierz" with FileName "Empty", is a placeholder that
        /// ApplySelectedTemplateToForm ignores.
        /// </summary>
        internal List<Template> ReadTemplate()
        {
            List<Template> templates = new List<Template>();

            templates.Add(new Template { TemplateName = "Wybierz", FileName = "Empty" });

            //Odczytanie wszystkich tempatek
            // The folder is made here as SaveTemplate makes it, since no template may have been saved yet.
            string templatePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Templates\";
            Directory.CreateDirectory(templatePath);
            // Every file in the folder is read as a Template; a file that doesn't deserialize
            // makes Deserialize throw, and no list is returned.
            foreach (string item in Directory.GetFiles(templatePath))
            {
                XmlSerializer xSer = new XmlSerializer(typeof(Template));
                Template t;
                using (StreamReader reader = new StreamReader(item))
                    t = (Template)xSer.Deserialize(reader);
                templates.Add(t);
            }

            return templates;
        }
        /// <summary>
        /// Snapshots the column choices in SelectedValueInCBs and the panel mappings, minus
        /// controls left at "Brak", into a new Template; FileName stays unset until SaveTemplate
        /// assigns it.
        /// </summary>
        internal Template Template(Panel panUCFPs, Panel panUCVATRates)
        {
            Template template = new Template();
            List<FPMatching> fpmatching = MatchingFP(panUCFPs);
            List<VATMatching> vatmatching = MatchingVAT(panUCVATRates);

            template.NIPKontrahenta = SelectedValueInCBs.NIPKontrahenta;
            template.Dokument = SelectedValueInCBs.Dokument;
            template.DataZap = SelectedValueInCBs.DataZap;
            template.FormaPłatności = SelectedValueInCBs.FormaPłatności;
            template.DataOpe = SelectedValueInCBs.DataOpe;
            template.Termin = SelectedValueInCBs.Termin;
            template.VAT = SelectedValueInCBs.VAT;
            template.NETTO = SelectedValueInCBs.NETTO;
            template.BRUTTO = SelectedValueInCBs.BRUTTO;
            template.FPs = fpmatching;
            template.VATs = vatmatching;

            return template;
        }
        /// <summary>
        /// The selected item must be a Template, as ReadTemplate supplies. The panels must already
        /// hold controls from CreateVATControls and CreateFPControls, since only existing controls
        /// are updated.
        /// </summary>
        internal void ApplySelectedTemplateToForm(ComboBox cbTemplates, Panel panUCFPs, Panel panUCVATRates,
            ComboBox cbFormaPlat, ComboBox cbStawkaVAT)
        {
            Template template = (Template)cbTemplates.SelectedItem;

            if (template.FileName != "Empty")
            {
                SelectedValueInCBs.NIPKontrahenta = template.NIPKontrahenta;
                SelectedValueInCBs.Dokument = template.Dokument;
                SelectedValueInCBs.DataZap = template.DataZap;
                SelectedValueInCBs.FormaPłatności = template.FormaPłatności;

                // -1 means the template had no payment-form column, and the combo is then left as
                // it is.
                if (SelectedValueInCBs.FormaPłatności != -1)
                    cbFormaPlat.SelectedValue = template.FormaPłatności;

                SelectedValueInCBs.DataOpe = template.DataOpe;
                SelectedValueInCBs.Termin = template.Termin;
                SelectedValueInCBs.VAT = template.VAT;

                if (SelectedValueInCBs.VAT != -1)
                    cbStawkaVAT.SelectedValue = template.VAT;

                SelectedValueInCBs.NETTO = template.NETTO;
                SelectedValueInCBs.BRUTTO = template.BRUTTO;

                // Each control is reset to "Brak" before matching, so rates the template doesn't
                // cover end up unmapped rather than keeping an earlier choice.
                foreach (Control item in panUCVATRates.Controls)
                {
                    if (item is UCVATRates)
                    {
                        UCVATRates myt = (UCVATRates)item;
                        myt.SourceVAT = "Brak";

                        foreach (VATMatching vm in template.VATs)
                        {
                            // Rate and flag must both match; if several entries match, the last
                            // one wins.
                            if (vm.TargetedVAT == myt.TargetedVAT && vm.TargetedFlag == myt.Flag)
                            {
                                myt.SourceVAT = vm.SourceVAT;
                            }
                        }
                    }
                }

                foreach (Control item in panUCFPs.Controls)
                {
                    if (item is UCFP)
                    {
                        UCFP myt = (UCFP)item;
                        myt.SourceName = "Brak";

                        foreach (FPMatching fpm in template.FPs)
                        {
                            // Payment forms match on OptimaID alone.
                            if (fpm.OptimaID == myt.OptimaID)
                            {
                                myt.SourceName = fpm.SourceName;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the selected template's file; the combo's list is not changed here. For the
        /// "Wybierz" entry the name is "Empty", and File.Delete raises no error when no such file
        /// exists.
        /// </summary>
        internal void DeleteCurrentTemplate(ComboBox cbTemplates)
        {
            Template template = (Template)cbTemplates.SelectedItem;
            System.IO.File.Delete(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Templates\" + template.FileName);
        }

        /// <summary>
        /// Computes an HMAC-SHA256 of klucz's bytes, keyed with a fixed prefix followed by wersja
        /// and nazwaProjektu, and returns it in Base64. The 32-byte hash always gives a
        /// 44-character string. Both strings become bytes through Encoding.Default, the system's
        /// default code page.
        /// </summary>
        public String Szyfruj(String klucz, String wersja, String nazwaProjektu)
        {
            String caly = "HASH_SALT_PLACEHOLDER" + wersja + nazwaProjektu;
            byte[] klucz_b = System.Text.Encoding.Default.GetBytes(klucz);
            byte[] zaszyfrowany = null;
            KeyedHashAlgorithm algorytm = (KeyedHashAlgorithm)HashAlgorithm.Create("HMACSHA256");
            algorytm.Key = System.Text.Encoding.Default.GetBytes(caly);
            zaszyfrowany = algorytm.ComputeHash(klucz_b);
            return Convert.ToBase64String(zaszyfrowany);
        }
    }
}
