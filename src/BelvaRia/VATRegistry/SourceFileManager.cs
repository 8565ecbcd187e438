/*
 * Turns a delimited text file into a DataTable for display, and then into grouped document
 * records. ReadHeaders reads one line to name the columns. DataForGrid reads the whole file,
 * builds string columns from those names plus five extra columns for later choices, and fills rows
 * by field position. ReadData walks the filled table using the column selections in
 * SelectedValueInCBs, and merges rows with the same document and contractor NIP into one
 * DocRegistry with one element per row. GetUniqueVATValues and GetUniqueFPs list distinct cell
 * texts, each led by "Brak".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Data.OleDb;

namespace BelvaRia.VATRegistry
{
    class SourceFileManager
    {

        internal DataTable DataForGrid(string chosenFilePath, string separator, int nudHeadersRowIndex, int nudRowsToSkip)
        {
            if (separator.Trim().ToUpper() == "TAB")
            {
                separator = "\t";
            }

            //wczytywanie danych
            StreamReader czytnik = new StreamReader(chosenFilePath, Encoding.Default);
            string zawartoscPliku = czytnik.ReadToEnd();
            czytnik.Close();
            //tworzenie tabeli
            DataTable tabela = new DataTable();
            //tworzenie naglowkow
            // Empty lines are dropped before skipping, so nudRowsToSkip counts only non-empty
            // lines. Windows and Unix line endings are both taken, as ReadLine takes them for the
            // headers.
            string[] wierszeTabeli = zawartoscPliku.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);


            // This opens the file a second time. The returned headers carry the Brak placeholder
            // at index 0, which is why the loop below starts at 1.
            ColumnHeader[] naglowki = ReadHeaders(chosenFilePath, separator, nudHeadersRowIndex);

            for (int i = 1; i < naglowki.Length; i++)
            {
                DataColumn newColumn = new DataColumn();
                // Every file column is text; numbers and dates are parsed later in ReadData.
                newColumn.DataType = Type.GetType("System.String");
                newColumn.ColumnName = naglowki[i].HeaderName;
                tabela.Columns.Add(newColumn);
            }

            // These five columns follow the file columns and start without user values. ReadData
            // reads them by name, so their names must stay in step with it.
            DataColumn newCheck = new DataColumn();
            newCheck.ColumnName = "Check";
            newCheck.DataType = typeof(bool);
            newCheck.DefaultValue = false;
            tabela.Columns.Add(newCheck);

            // Left as DBNull until set, so ReadData can use "is int" to tell a chosen value from
            // none.
            DataColumn newDocCatID = new DataColumn();
            newDocCatID.ColumnName = "DocCatID";
            newDocCatID.DataType = typeof(int);
            tabela.Columns.Add(newDocCatID);

            DataColumn newCatID = new DataColumn();
            newCatID.ColumnName = "CatID";
            newCatID.DataType = typeof(int);
            tabela.Columns.Add(newCatID);

            DataColumn newOptimaVATValue = new DataColumn();
            newOptimaVATValue.ColumnName = "OptimaVATValue";
            newOptimaVATValue.DataType = typeof(string);
            tabela.Columns.Add(newOptimaVATValue);

            DataColumn newOptimaID = new DataColumn();
            newOptimaID.ColumnName = "OptimaID";
            newOptimaID.DataType = typeof(int);
            tabela.Columns.Add(newOptimaID);


            for (int i = nudRowsToSkip; i < wierszeTabeli.Length; i++)
            {
                string wartoscPrzedPodzialem = wierszeTabeli[i];
                // StringSplitOptions.None keeps empty fields, so field positions match the header
                // positions from ReadHeaders.
                string[] wartosciKomorek = wartoscPrzedPodzialem.Split(new string[] { separator }, StringSplitOptions.None);

                DataRow newRow = tabela.NewRow();
                // Header k+1 describes field k (its HeaderIndex is k), so only as many fields as
                // there are real headers are copied. Extra fields are dropped, and a line with
                // fewer fields stops the load with an exception.
                for (int k = 0; k < naglowki.Length - 1; k++)
                {
                    newRow[k] = wartosciKomorek[k];
                }
                tabela.Rows.Add(newRow);
            }

            return tabela;
        }

        /// <summary>
        /// Returns a leading placeholder named Brak with HeaderIndex -1, then one ColumnHeader per
        /// field of the header line. nudHeadersRowIndex is 1-based; 0 means there is no header row,
        /// and only the fields of the first line are counted.
        /// </summary>
        internal ColumnHeader[] ReadHeaders(string chosenFilePath, string separator, int nudHeadersRowIndex)
        {
            if (separator.Trim().ToUpper() == "TAB")
            {
                separator = "\t";
            }

            var czytnik = new StreamReader(chosenFilePath, Encoding.Default);
            var liniaNaglowka = string.Empty;
            //wczytywanie danych
            var list = new List<ColumnHeader>();
            
            
            if (nudHeadersRowIndex == 0)
            {
                // The first line is read only to count its fields; it stays in the data.
                liniaNaglowka = czytnik.ReadLine();
                czytnik.Close();

                var brakHeader = new ColumnHeader();
                brakHeader.HeaderIndex = -1;
                brakHeader.HeaderName = "Brak";
                brakHeader.OrigHeaderName = "Brak";
                list.Add(brakHeader);

                // An empty field is counted too, so the header count matches the number of data
                // fields.
                var headersNames = liniaNaglowka.Split(new string[] { separator }, StringSplitOptions.None);
                for (int i = 0; i < headersNames.Length; i++)
                {
                    var header = new ColumnHeader();
                    // Example: a three-field line gives Kolumna_0, Kolumna_1 and Kolumna_2, all
                    // with OrigHeaderName Kolumna.
                    header.HeaderName = "Kolumna_" + i;
                    header.OrigHeaderName = "Kolumna";
                    header.HeaderIndex = i;
                    list.Add(header);
                }
            }
            else
            {
                // ReadLine counts every line, empty ones too, and only the last line read is kept.
                // Example: index 3 discards two lines and keeps the third.
                for (int i = 0; i < nudHeadersRowIndex; i++)
                {
                    if (i == nudHeadersRowIndex - 1)
                    {
                        liniaNaglowka = czytnik.ReadLine();
                    }
                    else
                    {
                        czytnik.ReadLine();
                    }
                }
                czytnik.Close();


                var headersNames = liniaNaglowka.Split(new string[] { separator }, StringSplitOptions.None);
                {
                    int count = 0;
                    var brakHeader = new ColumnHeader();
                    brakHeader.HeaderIndex = -1;
                    brakHeader.HeaderName = "Brak";
                    brakHeader.OrigHeaderName = "Brak";
                    list.Add(brakHeader);
                    for (int i = 0; i < headersNames.Length; i++)
                    {

                        var header = new ColumnHeader();
                        // Counting earlier headers with the same original text makes repeated
                        // names unique: a;b;a gives a, b, a_1, and a third a would give a_2. The
                        // placeholder counts too, so a header named Brak becomes Brak_1.
                        count = list.Count(rp => rp.OrigHeaderName == headersNames[i]);
                        if (count == 0)
                        {
                            header.HeaderName = headersNames[i];
                            header.OrigHeaderName = headersNames[i];
                            header.HeaderIndex = i;
                            
                        }
                        else
                        {
                            header.HeaderName = headersNames[i] + "_" + count;
                            header.OrigHeaderName = headersNames[i];
                            header.HeaderIndex = i;                            
                        }
                        list.Add(header);

                    }
                }
               
            }
            return list.ToArray();
        }

        /// <summary>
        /// The table must carry the five extra columns from DataForGrid, since they are read by
        /// name. Rows with equal document text and equal digits-only NIP form one DocRegistry,
        /// whose dates, category and payment come from the first such row. Every row, the first
        /// included, adds one DocRegistryElement in table order.
        /// </summary>
        internal List<DocRegistry> ReadData(DataTable table)
        {
            var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // The retry culture below: the current one with "." as the decimal separator, made once
            // for all rows.
            var cultureInfo = new System.Globalization.CultureInfo(currentCulture);
            cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            var listaDocRegistry = new List<DocRegistry>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var nipBezZnaków = string.Empty;
                var row = table.Rows[i];
                nipBezZnaków = KonwerterNIPu(row[SelectedValueInCBs.NIPKontrahenta].ToString());
                // SingleOrDefault never meets two matches, because a record is added only when
                // none exists for the pair.
                var docRegistry = listaDocRegistry.SingleOrDefault(rp => 
                    rp.Dokument == row[SelectedValueInCBs.Dokument].ToString()
                    && rp.NIPKontrahenta == nipBezZnaków);
                if (docRegistry == null)
                {
                    docRegistry = new DocRegistry();
                    
                    docRegistry.NIPKontrahenta = nipBezZnaków;
                    docRegistry.Dokument = row[SelectedValueInCBs.Dokument].ToString();
                    // Dates are parsed with the thread culture; a cell that does not parse throws
                    // out of ReadData.
                    docRegistry.DataZap = DateTime.Parse(row[SelectedValueInCBs.DataZap].ToString());
                    docRegistry.DataOpe = DateTime.Parse(row[SelectedValueInCBs.DataOpe].ToString());
                    docRegistry.Termin = DateTime.Parse(row[SelectedValueInCBs.Termin].ToString());
                    if (row["DocCatID"] is int)
                    {
                        docRegistry.DocCatID =(int)row["DocCatID"];
                    }
                    // A chosen OptimaID takes precedence over the payment text. Only when OptimaID
                    // is empty is the text from the chosen payment column kept.
                    if (row["OptimaID"] is int)
                    {
                        docRegistry.FPID = (int)row["OptimaID"];
                    }
                    else
                    {
                        docRegistry.FormaPłatności = row[SelectedValueInCBs.FormaPłatności].ToString();
                    }
                    listaDocRegistry.Add(docRegistry);
                }
               
                DocRegistryElement rpe = new DocRegistryElement();
                try
                {
                    // BRUTTO set to -1 means no gross column is chosen, so the net amount is read;
                    // otherwise only the gross amount is set.
                    if (SelectedValueInCBs.BRUTTO == -1)
                    {
                        rpe.NETTO = double.Parse(row[SelectedValueInCBs.NETTO].ToString());
                    }
                    else
                    {
                        rpe.BRUTTO = double.Parse(row[SelectedValueInCBs.BRUTTO].ToString());
                    }
                }
                catch
                {
                    // Retries with "." as the decimal separator, for example "123.45" under a
                    // culture that uses commas. Only this retry uses the changed culture; the
                    // thread culture stays as it was for later rows and files.
                    if (SelectedValueInCBs.BRUTTO == -1)
                    {
                        // If this retry fails too, the exception leaves ReadData.
                        rpe.NETTO = double.Parse(row[SelectedValueInCBs.NETTO].ToString(), cultureInfo);
                    }
                    else
                    {
                        rpe.BRUTTO = double.Parse(row[SelectedValueInCBs.BRUTTO].ToString(), cultureInfo);
                    }
                }
                if (row["CatID"] is int)
                {
                    rpe.KatID = (int)row["CatID"];
                }
                // A chosen OptimaVATValue becomes the VAT value; otherwise the raw VAT column text
                // is kept as VATName.
                if (row["OptimaVATValue"] is string)
                {
                    rpe.VATValue = row["OptimaVATValue"].ToString();
                }
                else
                {
                    rpe.VATName = row[SelectedValueInCBs.VAT].ToString();
                }
                docRegistry.Elementy.Add(rpe);
            }
            return listaDocRegistry;
        }

        /// <summary>
        /// Keeps only ASCII digits, in order: "PL 123-456-78-90" gives "1234567890", and input
        /// without digits gives an empty string.
        /// </summary>
        internal string KonwerterNIPu(string NIPKontrahenta)
        {
            string nipBezZnaków = string.Empty;
            foreach (char item in NIPKontrahenta)
            {
                if (item >= '0' && item <= '9')
                {
                    nipBezZnaków += item;
                }
            }
            return nipBezZnaków;
        }

        /// <summary>
        /// Starts with Brak, then adds each distinct VAT cell text in first-seen order. A cell
        /// reading Brak adds nothing, and an empty cell adds an empty string.
        /// </summary>
        internal List<string> GetUniqueVATValues(DataTable table)
        {
            var newList = new List<string>();
            newList.Add("Brak");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var row = table.Rows[i];
                var contain = newList.SingleOrDefault(rp => rp == row[SelectedValueInCBs.VAT].ToString());
                if (contain == null)
                {
                    newList.Add(row[SelectedValueInCBs.VAT].ToString());
                }
            }
            return newList;
        }

        /// <summary>
        /// Works like GetUniqueVATValues, for the payment-form column.
        /// </summary>
        internal List<string> GetUniqueFPs(DataTable table)
        {
            var newList = new List<string>();
            newList.Add("Brak");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var row = table.Rows[i];
                var contain = newList.SingleOrDefault(rp => rp == row[SelectedValueInCBs.FormaPłatności].ToString());
                if (contain == null)
                {
                    newList.Add(row[SelectedValueInCBs.FormaPłatności].ToString());
                }
            }
            return newList;
        }
    }
}
