/*
 * Logs the operator in to list the companies, then opens the chosen company through the static
 * Connection and shows the import window modally. Closing this window shuts the connection down.
 */
using System;
using System.Windows.Forms;

namespace BelvaRia.VATRegistry
{
    /// <summary>
    /// The start window: the operator logs in, lists the companies and opens one in the import
    /// window.
    /// </summary>
    public partial class StartupForm : Form
    {
        public StartupForm()
        {
            InitializeComponent();
        }

        private void butGetCompanies_Click(object sender, EventArgs e)
        {
            // The old list is cleared first, so a failed login leaves the box empty instead of
            // offering companies from an earlier login.
            cbCompany.DataSource = null;
            try
            {
                new FormManager().FillCBCompany(cbCompany, new OptimaManagement().GetOptimaCompanies(tbOperator.Text, tbPassword.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butOpenCompany_Click(object sender, EventArgs e)
        {
            try
            {
                Connection.Initialize(tbOperator.Text, tbPassword.Text, (string)cbCompany.SelectedItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (MainForm mainForm = new MainForm())
            {
                mainForm.ShowDialog(this);
            }
        }

        private void StartupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on close whether or not a company was ever opened.
            Connection.Shutdown();
        }
    }
}
