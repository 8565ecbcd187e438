using System.Collections.Generic;
using System.Windows.Forms;

namespace BelvaRia.UserControls
{
    /// <summary>
    /// One row of the VAT mapping panel: a target rate and the file's VAT text chosen for it.
    /// </summary>
    public partial class UCVATRates : UserControl
    {
        public UCVATRates()
        {
            InitializeComponent();
        }

        public string LabDisplayName
        {
            set { labDisplayName.Text = value; }
        }

        public List<string> CbDataSource
        {
            set { cbSourceVAT.DataSource = value; }
        }

        public string SourceVAT
        {
            get { return (string)cbSourceVAT.SelectedItem; }
            set { cbSourceVAT.SelectedItem = value; }
        }

        public double TargetedVAT { get; set; }

        public int Flag { get; set; }
    }
}
