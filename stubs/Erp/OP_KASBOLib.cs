// Stand-in for the ERP's automation API (OP_KASBOLib), not the ERP itself: it answers from the data file Erp.xml beside the program.
namespace OP_KASBOLib
{
    using System.Data;
    using CDNBase;

    public class FormaPlatnosci
    {
        readonly DataRow row;
        public FormaPlatnosci(DataRow row) { this.row = row; }
        public int ID { get { return (int)row["FPl_FPlId"]; } }
        public string Nazwa { get { return (string)row["FPl_Nazwa"]; } }
    }

    public class FormyPlatnosci : RowCollection
    {
        public FormyPlatnosci(DataTable table) : base(table, row => new FormaPlatnosci(row)) { }
    }
}
