using System.Collections.Generic;
using System.Windows.Forms;

namespace BelvaRia.UserControls
{
    /// <summary>
    /// One row of the payment method panel: a target payment method and the file's text chosen for it.
    /// </summary>
    public partial class UCFP : UserControl
    {
        public UCFP()
        {
            InitializeComponent();
        }

        public string LabDisplayName
        {
            set { labDisplayName.Text = value; }
        }

        public List<string> CbDataSource
        {
            set { cbSourceName.DataSource = value; }
        }

        public string SourceName
        {
            get { return (string)cbSourceName.SelectedItem; }
            set { cbSourceName.SelectedItem = value; }
        }

        public int OptimaID { get; set; }
    }
}
