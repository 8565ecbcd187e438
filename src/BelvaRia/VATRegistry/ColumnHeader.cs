/*
 * Pairs a column's current and original header names with its numeric index, all freely settable
 * and never checked.
 */
namespace BelvaRia.VATRegistry
{
    class ColumnHeader
    {
        public string HeaderName
        {
            get;
            set;
        }

        public string OrigHeaderName
        {
            get;
            set;
        }

        public int HeaderIndex
        {
            get;
            set;
        }
    }
}
