/*
 * Holds imported VAT register documents in memory: a DocRegistry is one document's header fields
 * plus its list of DocRegistryElement rows, and OptimaManagement.Import turns each DocRegistry
 * into one VAT register record with one line per row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BelvaRia.VATRegistry
{
    class DocRegistryElement
    {
        private string _nameVATValue;
        private double _netto;
        private double _brutto;
        private int _katID;
        private string _vatValue;

        public string VATName { get => _nameVATValue; set => _nameVATValue = value; }
        public double NETTO { get => _netto; set => _netto = value; }
        public double BRUTTO { get => _brutto; set => _brutto = value; }
        public int KatID { get => _katID; set => _katID = value; }
        public string VATValue { get => _vatValue; set => _vatValue = value; }
    }

    class DocRegistry
    {
        private string _nipKontrahenta;
        private string _dokument;
        private DateTime _dataZap;
        /// <summary>
        /// FPID is used only when Import gets no payment-form matchings; otherwise this text is the
        /// key looked up among them.
        /// </summary>
        private string _formaPłatności;
        private int _fpid;
        private DateTime _dataOpe;
        private DateTime _termin;
        private List<DocRegistryElement> _elementy;
        /// <summary>
        /// Zero means no category, because Import sets the document category only for a nonzero ID.
        /// </summary>
        private int _docCatID;

        public string NIPKontrahenta { get => _nipKontrahenta; set => _nipKontrahenta = value; }
        public string Dokument { get => _dokument; set => _dokument = value; }
        public DateTime DataZap { get => _dataZap; set => _dataZap = value; }
        public string FormaPłatności { get => _formaPłatności; set => _formaPłatności = value; }
        public int FPID { get => _fpid; set => _fpid = value; }
        public DateTime DataOpe { get => _dataOpe; set => _dataOpe = value; }
        public DateTime Termin { get => _termin; set => _termin = value; }
        public List<DocRegistryElement> Elementy { get => _elementy; set => _elementy = value; }
        public int DocCatID { get => _docCatID; set => _docCatID = value; }

        public DocRegistry()
        {
            // Starts with an empty list, so Import's loop over the rows runs zero times for a
            // document without rows.
            Elementy = new List<DocRegistryElement>();
        }
    }
}
