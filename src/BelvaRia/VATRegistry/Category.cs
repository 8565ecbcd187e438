/*
 * Holds one category record as four independent settable values: a numeric group and ID, and a
 * text code and description, with no validation.
 */
namespace BelvaRia.VATRegistry
{
    class Category
    {
        public int CatGroup
        {
            get;
            set;
        }
        public string CatCode
        {
            get;
            set;
        }
        public string CatDescription
        {
            get;
            set;
        }
        public int CatID
        {
            get;
            set;
        }
    }
}
