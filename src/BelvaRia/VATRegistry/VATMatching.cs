/*
 * Holds one matching entry: a VAT value as text, the numeric rate it is matched to, and an integer
 * flag. Plain properties store these values without validation.
 */
using CDNBase;

namespace BelvaRia.VATRegistry
{
    public class VATMatching
    {
        string _sourceVAT;
        public string SourceVAT
        {
            get { return _sourceVAT; }
            set { _sourceVAT = value; }
        }

        double _targetedVAT;
        public double TargetedVAT
        {
            get { return _targetedVAT; }
            set { _targetedVAT = value; }
        }

        int _targetedFlag;
        public int TargetedFlag
        {
            get { return _targetedFlag; }
            set { _targetedFlag = value; }
        }


    }
}
