/*
 * Pairs a payment form's numeric ID with its display name; combo boxes and grid columns bind to
 * these two property names.
 */
namespace BelvaRia.VATRegistry
{
    class FP
    {
        private int optimaID;
        public int OptimaID
        {
            get { return this.optimaID; }
            set { this.optimaID = value; }
        }

        private string optimaName;
        public string OptimaName
        {
            get { return this.optimaName; }
            set { this.optimaName = value; }
        }
    }
}
