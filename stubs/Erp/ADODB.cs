// Stand-in for the ADODB connection of the ERP's automation API, not a database: it evaluates a SELECT against the tables of Erp.xml.
namespace ADODB
{
    using System.Data;
    using System.Text.RegularExpressions;

    public enum CommandTypeEnum
    {
        adCmdText = 1
    }

    /// <summary>
    /// The rows a SELECT gave, with the cursor on the first: EOF holds only when there are none.
    /// </summary>
    public class Recordset
    {
        DataRow[] rows;

        internal Recordset(DataRow[] rows)
        {
            this.rows = rows;
        }

        public bool EOF { get { return rows.Length == 0; } }

        public void Close()
        {
            rows = null;
        }
    }

    public class _Connection
    {
        static readonly Regex Select = new Regex(@"^\s*SELECT\s+\*\s+from\s+CDN\.(\w+)\s+as\s+\w+(?:\s+inner\s+join\s+CDN\.(\w+)\s+as\s+\w+\s+on\s+(.+?))?(?:\s+where\s+(.+))?$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        readonly DataSet data;

        public _Connection(DataSet data)
        {
            this.data = data;
        }

        /// <summary>
        /// Evaluates "SELECT * from CDN.A as a [inner join CDN.B as b on …] [where …]": the join is
        /// taken as every pair of rows that meets its ON condition, and the recordset holds the rows
        /// that meet the join and the WHERE. RecordsAffected is -1, as ADO gives for a SELECT.
        /// </summary>
        public Recordset Execute(string CommandText, out object RecordsAffected, int Options)
        {
            Match m = Select.Match(CommandText);
            if (!m.Success)
                throw new System.Runtime.InteropServices.COMException("Nieobsługiwane zapytanie: " + CommandText);
            DataTable rows = data.Tables[m.Groups[1].Value].Copy();
            string condition = m.Groups[4].Success ? m.Groups[4].Value : "";
            if (m.Groups[2].Success)
            {
                rows = Join(rows, data.Tables[m.Groups[2].Value]);
                condition = "(" + m.Groups[3].Value + ")" + (condition == "" ? "" : " and (" + condition + ")");
            }
            // Column names are unique across the tables, so the aliases are dropped; a date
            // converted with style 120 becomes a DataTable date literal.
            condition = Regex.Replace(condition, @"\b[A-Za-z_]\w*\.(\w+)", "$1");
            condition = Regex.Replace(condition, @"CONVERT\s*\(\s*datetime\s*,\s*'([^']*)'\s*,\s*120\s*\)", "#$1#", RegexOptions.IgnoreCase);
            RecordsAffected = -1;
            return new Recordset(rows.Select(condition));
        }

        static DataTable Join(DataTable left, DataTable right)
        {
            DataTable result = left.Clone();
            foreach (DataColumn column in right.Columns)
                result.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow l in left.Rows)
                foreach (DataRow r in right.Rows)
                {
                    object[] values = new object[l.ItemArray.Length + r.ItemArray.Length];
                    l.ItemArray.CopyTo(values, 0);
                    r.ItemArray.CopyTo(values, l.ItemArray.Length);
                    result.Rows.Add(values);
                }
            return result;
        }
    }
}
