using System.Windows.Forms;

namespace BelvaRia.VATRegistry
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}
