// Stand-in for the ERP's automation API (CDNRVAT), not the ERP itself: new entries go to Erp.xml when the session saves.
namespace CDNRVAT
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using CDNBase;

    /// <summary>
    /// A new VAT register entry: a detached row of RejestryVAT that AdoSession.Save adds.
    /// </summary>
    public class VAT
    {
        internal readonly DataRow Row;
        internal readonly List<DataRow> ElementRows = new List<DataRow>();

        internal VAT(DataSet data)
        {
            Row = data.Tables["RejestryVAT"].NewRow();
            Elementy = new VATElementy(data.Tables["RejestryVATElementy"], this);
        }

        public ICollection Elementy { get; private set; }
        public CDNHeal.IKontrahent Podmiot { set { Row["VaN_PodID"] = value.ID; } }
        public int PodID { set { Row["VaN_PodID"] = value; } }
        public int Typ { set { Row["VaN_Typ"] = value; } }
        public string Rejestr { set { Row["VaN_Rejestr"] = value; } }
        public string Dokument { set { Row["VaN_Dokument"] = value; } }
        public DateTime DataZap { set { Row["VaN_DataZap"] = value; } }
        public DateTime DataOpe { set { Row["VaN_DataOpe"] = value; } }
        public DateTime Termin { set { Row["VaN_Termin"] = value; } }
        public CDNHeal.Kategoria Kategoria { set { Row["VaN_KatID"] = value.ID; } }
        public OP_KASBOLib.FormaPlatnosci FormaPlatnosci { set { Row["VaN_FPlId"] = value.ID; } }
    }

    public class VATElement
    {
        readonly DataRow row;
        public VATElement(DataRow row) { this.row = row; }
        public double Stawka { set { row["VaT_Stawka"] = value; } }
        public int Flaga { set { row["VaT_Flaga"] = value; } }
        public decimal Netto { set { row["VaT_Netto"] = value; } }
        public decimal Brutto { set { row["VaT_Brutto"] = value; } }
        public int KatID { set { row["VaT_KatID"] = value; } }
    }

    public class RejestryVAT : RowCollection
    {
        readonly AdoSession session;

        public RejestryVAT(AdoSession session) : base(session.Data.Tables["RejestryVAT"], row => row)
        {
            this.session = session;
        }

        public override object AddNew(object vClone)
        {
            VAT entry = new VAT(session.Data);
            session.NewEntries.Add(entry);
            return entry;
        }
    }

    public class VATElementy : RowCollection
    {
        readonly VAT entry;

        public VATElementy(DataTable table, VAT entry) : base(table, row => row)
        {
            this.entry = entry;
        }

        public override object AddNew(object vClone)
        {
            DataRow row = (DataRow)base.AddNew(vClone);
            entry.ElementRows.Add(row);
            return new VATElement(row);
        }
    }
}
