using System.Collections.Generic;

namespace BelvaRia.VATRegistry
{
    /// <summary>
    /// A saved mapping: the file column chosen for each required field and the panel mappings of
    /// VAT texts and payment methods; FormManager keeps each one as an XML file.
    /// </summary>
    public class Template
    {
        public string TemplateName { get; set; }
        public string FileName { get; set; }
        public int NIPKontrahenta { get; set; }
        public int Dokument { get; set; }
        public int DataZap { get; set; }
        public int FormaPłatności { get; set; }
        public int DataOpe { get; set; }
        public int Termin { get; set; }
        public int VAT { get; set; }
        public int NETTO { get; set; }
        public int BRUTTO { get; set; }
        public List<FPMatching> FPs { get; set; }
        public List<VATMatching> VATs { get; set; }
    }
}
