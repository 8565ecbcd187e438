/*
 * Checks how SourceFileManager turns a delimited text file into header entries and grid rows.
 */
using System.Data;
using System.IO;
using System.Linq;
using BelvaRia.VATRegistry;
using Xunit;

namespace VATRegistry.Tests
{
    public class SourceFileTests
    {
        [Fact]
        public void HeaderRowZeroNamesColumnsByPositionAndKeepsEveryLine()
        {
            string path = ImportWindowTests.WriteFile("a;b;c\n1;2;3\n");
            // Header row 0 means there is no header line: columns are named Kolumna_ plus their
            // position after "Brak", and DataForGrid keeps "a;b;c" as a data row.
            Assert.Equal(new[] { "Brak", "Kolumna_0", "Kolumna_1", "Kolumna_2" },
                new SourceFileManager().ReadHeaders(path, ";", 0).Select(header => header.HeaderName));
            DataTable table = new SourceFileManager().DataForGrid(path, ";", 0, 0);
            Assert.Equal(new object[] { "a", "1" }, table.Rows.Cast<DataRow>().Select(row => row["Kolumna_0"]));
        }

        [Fact]
        public void RepeatedHeaderNamesAreNumberedAndTabSeparatesColumns()
        {
            string path = ImportWindowTests.WriteFile("Zestawienie\nKwota\tKwota\tKwota\n1\t2\t3\n");
            // With 2 for both rows, the second line names the columns, the title line above it is
            // dropped, and repeated names become Kwota_1 and Kwota_2; "TAB" selects the tab
            // separator.
            DataTable table = new SourceFileManager().DataForGrid(path, "TAB", 2, 2);
            Assert.Equal(new[] { "Kwota", "Kwota_1", "Kwota_2" }, table.Columns.Cast<DataColumn>().Take(3).Select(column => column.ColumnName));
            Assert.Equal(new object[] { "1", "2", "3" }, table.Rows.Cast<DataRow>().Single().ItemArray.Take(3));
        }

        [Fact]
        public void EmptyHeaderFieldAndWindowsLineEndingsKeepEachValueInItsColumn()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "NIP;;Dokument\r\n5260250274;x;FV/1\r\n");
            DataTable table = new SourceFileManager().DataForGrid(path, ";", 1, 1);
            // FV/1 lands in Dokument unchanged, so the empty header field still takes a column and
            // no CR sticks to the last value.
            Assert.Equal("FV/1", table.Rows.Cast<DataRow>().Single()["Dokument"]);
        }
    }
}
