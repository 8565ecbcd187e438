/*
 * Holds one VAT rate as three plain values: the rate as text, its description and an integer flag.
 * The properties keep whatever is assigned, with no checks or conversion.
 */
namespace BelvaRia.VATRegistry
{
    class VATRate
    {
        string _optimaVATValue;
        public string OptimaVATValue
        {
            get { return _optimaVATValue; }
            set { _optimaVATValue = value; }
        }


        string _optimaVATDescription;
        public string OptimaVATDescription
        {
            get { return _optimaVATDescription; }
            set { _optimaVATDescription = value; }
        }

        int _optimaVATFlag;
        public int OptimaVATFlag
        {
            get { return _optimaVATFlag; }
            set { _optimaVATFlag = value; }
        }


    }

}
