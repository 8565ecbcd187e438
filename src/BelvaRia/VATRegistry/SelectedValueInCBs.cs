/*
 * Keeps nine static int values, named like the DocRegistry and DocRegistryElement fields, and
 * shares them across the whole process without creating an instance.
 */
namespace BelvaRia.VATRegistry
{
    /// <summary>
    /// Each value is 0 until set and keeps the last value any caller wrote, since nothing here
    /// resets it.
    /// </summary>
    class SelectedValueInCBs
    {
        private static int _nipKontrahenta;
        private static int _dokument;
        private static int _dataZap;
        private static int _formaPłatności;
        private static int _dataOpe;
        private static int _termin;
        private static int _vat;
        private static int _netto;
        private static int _brutto;

        public static int NIPKontrahenta { get => _nipKontrahenta; set => _nipKontrahenta = value; }
        public static int Dokument { get => _dokument; set => _dokument = value; }
        public static int DataZap { get => _dataZap; set => _dataZap = value; }
        public static int FormaPłatności { get => _formaPłatności; set => _formaPłatności = value; }
        public static int DataOpe { get => _dataOpe; set => _dataOpe = value; }
        public static int Termin { get => _termin; set => _termin = value; }
        public static int VAT { get => _vat; set => _vat = value; }
        public static int NETTO { get => _netto; set => _netto = value; }
        public static int BRUTTO { get => _brutto; set => _brutto = value; }
    }
}
