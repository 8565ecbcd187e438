// Stand-in for the ERP's automation API (CDNHeal2), not the ERP itself: it answers from the data file Erp.xml beside the program.
namespace CDNHeal2
{
    using System.Data;
    using System.Globalization;
    using CDNBase;

    public class CfgStawka
    {
        readonly DataRow row;
        public CfgStawka(DataRow row) { this.row = row; }
        public string Opis { get { return (string)row["Sta_Opis"]; } }
        public int Status { get { return (int)row["Sta_Flaga"]; } }

        /// <summary>
        /// The rate right-aligned in five characters with two decimals, a space, then the flag.
        /// </summary>
        public string Wartosc
        {
            get { return ((decimal)row["Sta_Stawka"]).ToString("0.00", CultureInfo.InvariantCulture).PadLeft(5) + " " + Status; }
        }
    }

    public class CfgStawki : RowCollection
    {
        public CfgStawki(DataTable table) : base(table, row => new CfgStawka(row)) { }
    }
}
