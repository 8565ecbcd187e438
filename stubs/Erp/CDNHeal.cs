// Stand-in for the ERP's automation API (CDNHeal), not the ERP itself: it answers from the data file Erp.xml beside the program.
namespace CDNHeal
{
    using System.Data;
    using CDNBase;

    public interface IKontrahent
    {
        int ID { get; }
    }

    public class Kontrahent : IKontrahent
    {
        readonly DataRow row;
        public Kontrahent(DataRow row) { this.row = row; }
        public int ID { get { return (int)row["Knt_KntId"]; } }
    }

    public class Kategoria : IKategoria
    {
        readonly DataRow row;
        public Kategoria(DataRow row) { this.row = row; }
        public int ID { get { return (int)row["Kat_KatID"]; } }
        public string Kod { get { return (string)row["Kat_Kod"]; } set { row["Kat_Kod"] = value; } }
        public string Opis { get { return (string)row["Kat_Opis"]; } set { row["Kat_Opis"] = value; } }
        public int Typ { get { return (int)row["Kat_Typ"]; } set { row["Kat_Typ"] = value; } }
    }

    public class Kategorie : RowCollection
    {
        public Kategorie(DataTable table) : base(table, row => new Kategoria(row)) { }
    }

    public class Baza
    {
        readonly DataRow row;
        public Baza(DataRow row) { this.row = row; }
        public string Nazwa { get { return (string)row["Baz_Nazwa"]; } }
    }

    public class Bazy : RowCollection
    {
        public Bazy(DataTable table) : base(table, row => new Baza(row)) { }
    }
}
