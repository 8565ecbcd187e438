/*
 * Maps the columns of a separated text file to the fields of a VAT register entry and imports the
 * rows into the open company. MainForm_Load loads the company's categories, VAT rates and payment
 * methods once, and ReadFile builds the grid columns from those lists, so the load must run before
 * a file is read. Each mapping box stores its column index in the static SelectedValueInCBs. The
 * VAT and payment boxes also rebuild panels that pair the values found in the file with company
 * entries. butImport_Click validates those panels and the grid, reads the documents from the table
 * and hands them, with the panel mappings, to OptimaManagement, whose progress event drives
 * pbImport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelvaRia.VATRegistry
{
    /// <summary>
    /// The import window: reads a file, maps its columns and texts to the company's VAT rates and
    /// payment methods, keeps mappings as templates, and imports the documents into the VAT register.
    /// </summary>
    public partial class MainForm : Form
    {
        FormManager formManager = new FormManager();
        SourceFileManager sourceFileManager = new SourceFileManager();
        OptimaManagement optimaManagement = new OptimaManagement();
        /// <summary>
        /// These lists are filled once in MainForm_Load and stay null until then; every control
        /// builder and grid column gets these same lists.
        /// </summary>
        List<Category> optimaCat;
        List<VATRate> optimaVATRate;
        List<FP> optimaFP;
        /// <summary>
        /// Holds the rows of the last file read and stays null until ReadFile runs. The VAT and
        /// payment handlers, ReadData and the grid all use this one table, so reading another file
        /// changes what all of them see.
        /// </summary>
        DataTable table;

        public MainForm()
        {
            InitializeComponent();
            // The handler is subscribed before any import can start, so every progress value
            // raised during Import reaches pbImport.
            optimaManagement.ImportProgress += optimaManagement_ImportProgress;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            optimaCat = optimaManagement.GetCategories();
            optimaVATRate = optimaManagement.GetVATRates();
            optimaFP = optimaManagement.GetFPs();
            // cbDocCat gets its own list, so it keeps a selection apart from cbKat.
            formManager.FillCBsInManagers(cbKat, cbVATRate, cbFP, cbDocCat, optimaCat, optimaVATRate, optimaFP, new List<Category>(optimaCat));
            // butImport_Click passes SelectedIndex + 1 as the register type, so index 0 gives type
            // 1.
            cbRegType.SelectedIndex = 0;
            ReadTemplates();
        }

        private void ReadTemplates()
        {
            cbTemplates.DisplayMember = "TemplateName";
            // Rebinding after a save or delete reloads the list from storage and can move the
            // selection, which runs cbTemplates_SelectedIndexChanged and applies that template.
            cbTemplates.DataSource = formManager.ReadTemplate();
        }

        private void butReadFile_Click(object sender, EventArgs e)
        {
            if (ofdReadFile.ShowDialog(this) == DialogResult.OK)
                ReadFile(ofdReadFile.FileName);
        }

        internal void ReadFile(string path)
        {
            // The same separator and header row index drive both the data read and the header
            // read, so the header indexes offered in the boxes match the table's columns.
            table = sourceFileManager.DataForGrid(path, tbSeparator.Text, (int)nudHeadersRowIndex.Value, (int)nudRowsToSkip.Value);
            formManager.FillCBsWithHeadersFromFile(gbRequired, ofdReadFile, tbSeparator, sourceFileManager.ReadHeaders(path, tbSeparator.Text, (int)nudHeadersRowIndex.Value));
            formManager.CreateAdditionalColumnsOnDGV(dgvFile, butImport, table, optimaCat, optimaVATRate, optimaFP);
        }

        /// <summary>
        /// The file column chosen in a mapping box, -1 for "Brak" or while the box has no list.
        /// </summary>
        private static int HeaderIndex(ComboBox comboBox)
        {
            // The type test also catches a null SelectedValue, so an unbound box gives -1 instead
            // of throwing on the cast.
            return comboBox.SelectedValue is int ? (int)comboBox.SelectedValue : -1;
        }

        private void cbNIPKontrahenta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValueInCBs is written through its type, so these indexes are static: they
            // are shared by every MainForm and kept after this one closes.
            SelectedValueInCBs.NIPKontrahenta = HeaderIndex(cbNIPKontrahenta);
        }

        private void cbDokument_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.Dokument = HeaderIndex(cbDokument);
        }

        private void cbDataZap_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.DataZap = HeaderIndex(cbDataZap);
        }

        private void cbDataOpe_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.DataOpe = HeaderIndex(cbDataOpe);
        }

        private void cbTermin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.Termin = HeaderIndex(cbTermin);
        }

        private void cbFormaPlat_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.FormaPłatności = HeaderIndex(cbFormaPlat);
            // Choosing "Brak" empties the panel, so no payment pairs are left to validate or
            // match. Any other column rebuilds the panel from the current table.
            if (SelectedValueInCBs.FormaPłatności == -1)
                panUCFPs.Controls.Clear();
            else
                formManager.CreateFPControls(optimaFP, sourceFileManager.GetUniqueFPs(table), panUCFPs);
        }

        private void cbStawkaVAT_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.VAT = HeaderIndex(cbStawkaVAT);
            // The VAT panel follows the same rule as the payment panel: -1 clears it, and any
            // other column rebuilds it from the current table.
            if (SelectedValueInCBs.VAT == -1)
                panUCVATRates.Controls.Clear();
            else
                formManager.CreateVATControls(optimaVATRate, sourceFileManager.GetUniqueVATValues(table), panUCVATRates, cbStawkaVAT);
        }

        private void cbNetto_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.NETTO = HeaderIndex(cbNetto);
        }

        private void cbBrutto_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedValueInCBs.BRUTTO = HeaderIndex(cbBrutto);
        }

        private void butCheckAll_Click(object sender, EventArgs e)
        {
            formManager.CheckAll(dgvFile);
        }

        private void butUncheckAll_Click(object sender, EventArgs e)
        {
            formManager.UncheckAll(dgvFile);
        }

        private void butReverseCheck_Click(object sender, EventArgs e)
        {
            formManager.ReverseCheck(dgvFile);
        }

        private void butAssignDocCat_Click(object sender, EventArgs e)
        {
            formManager.AssignDocCatID(dgvFile, cbDocCat);
        }

        private void butAssignKat_Click(object sender, EventArgs e)
        {
            formManager.AssignCatID(dgvFile, cbKat);
        }

        private void butAssignVATRate_Click(object sender, EventArgs e)
        {
            formManager.AssignVATRate(dgvFile, cbVATRate);
        }

        private void butAssignFP_Click(object sender, EventArgs e)
        {
            formManager.AssignFP(dgvFile, cbFP);
        }

        private void butImport_Click(object sender, EventArgs e)
        {
            List<string> messages = formManager.Validate(panUCVATRates, panUCFPs, dgvFile);
            // Any validation message stops the import before the file's data is read.
            if (messages.Count > 0)
            {
                MessageBox.Show(String.Join(Environment.NewLine, messages), "Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<DocRegistry> documents = sourceFileManager.ReadData(table);
            // Each distinct posting date is checked once. An empty result means nothing is
            // missing; otherwise the user must answer Yes, or the import stops.
            string unopenedReports = optimaManagement.CheckForUnopenedReports(documents.Select(document => document.DataZap).Distinct().ToList());
            if (unopenedReports != String.Empty
                && MessageBox.Show("Brak otwartego raportu kasowego KASA dla dat:\n" + unopenedReports + "\nCzy mimo to zaimportować dokumenty?",
                    "Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            pbImport.Value = 0;
            try
            {
                // The VAT and payment pairs are read from the panels at this moment, so changes
                // made after validation are used as they are.
                optimaManagement.Import(documents, cbRegType.SelectedIndex + 1, tbRegName.Text, formManager.MatchingVAT(panUCVATRates), formManager.MatchingFP(panUCFPs));
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show("Import przerwany. " + ex.Message, "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Import zakończony.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void optimaManagement_ImportProgress(int progress)
        {
            pbImport.Value = progress;
            // Import runs inside this click handler on the UI thread, so the form does not repaint
            // by itself until the import returns; Refresh paints each new value at once.
            pbImport.Refresh();
        }

        private void butSaveTemplate_Click(object sender, EventArgs e)
        {
            Template template = formManager.Template(panUCFPs, panUCVATRates);
            template.TemplateName = tbTemplateName.Text;
            formManager.SaveTemplate(template);
            // The template list is reloaded so that it shows the template just saved.
            ReadTemplates();
        }

        private void cbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            formManager.ApplySelectedTemplateToForm(cbTemplates, panUCFPs, panUCVATRates, cbFormaPlat, cbStawkaVAT);
        }

        private void butDeleteTemplate_Click(object sender, EventArgs e)
        {
            formManager.DeleteCurrentTemplate(cbTemplates);
            ReadTemplates();
        }
    }
}
