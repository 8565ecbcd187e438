/*
 * Links a payment-form name found in the imported data to the payment-form ID it maps to;
 * templates store lists of these.
 */
namespace BelvaRia.VATRegistry
{
    public class FPMatching
    {
        private string sourceName;
        public string SourceName
        {
            get { return this.sourceName; }
            set { this.sourceName = value; }
        }

        private int optimaID;
        public int OptimaID
        {
            get { return this.optimaID; }
            set { this.optimaID = value; }
        }
    }
}
