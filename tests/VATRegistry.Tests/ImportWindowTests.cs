/*
 * Runs the import window end to end: each test signs in to company DEMO, builds and shows a fresh
 * MainForm, and reaches its controls by name to set choices and click buttons. Data goes from a
 * temporary text file through form.ReadFile into the DataTable behind dgvFile. The mapping boxes
 * then build the rate and payment-method panels, whose rows MapPanels fills. Import hands the
 * documents from SourceFileManager.ReadData and the panels' matchings to OptimaManagement.Import,
 * and Saved reads the written entries back from Erp.xml. SelectedValueInCBs and Program.demo are
 * static and outlive each test, which is why DemoImportStopsAfterFiveDocuments resets the flag in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelvaRia.UserControls;
using BelvaRia.VATRegistry;
using Xunit;

namespace VATRegistry.Tests
{
    /// <summary>
    /// Drives the import window's controls and the program's classes the way MainForm joins them,
    /// against the ERP stand-in's company DEMO.
    /// </summary>
    public class ImportWindowTests : IDisposable
    {
        /// <summary>
        /// Four rows make two documents, FV/1 and FV/2, each with two rate lines. The NIPs are
        /// written once with dashes and once with a "PL " prefix. The nine columns are in the same
        /// order as the boxes in Map, so Map(0, 1, ...) picks column i for box i.
        /// </summary>
        const string Documents =
            "NIP;Dokument;DataWyst;DataSprz;Termin;Forma;Stawka;Netto;Brutto\n" +
            "526-025-02-74;FV/1;2024-01-10;2024-01-09;2024-01-24;przelew;23%;100.00;123.00\n" +
            "526-025-02-74;FV/1;2024-01-10;2024-01-09;2024-01-24;przelew;8%;50.00;54.00\n" +
            "PL 7740001454;FV/2;2024-01-15;2024-01-14;2024-02-14;gotówka;23%;200.00;246.00\n" +
            "PL 7740001454;FV/2;2024-01-15;2024-01-14;2024-02-14;gotówka;zw;30.00;30.00\n";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own form;
        /// formManager and sourceFileManager are separate objects that are handed this form's
        /// panels and grid.
        /// </summary>
        readonly MainForm form;
        readonly FormManager formManager = new FormManager();
        readonly SourceFileManager sourceFileManager = new SourceFileManager();

        /// <summary>
        /// The session is opened before the form is created, and
        /// OpeningTheCompanyFillsTheListsAndTemplates finds the lists already filled once this
        /// constructor returns.
        /// </summary>
        public ImportWindowTests()
        {
            Connection.Initialize("ADMIN", "admin", "DEMO");
            form = new MainForm();
            form.Show();
        }

        /// <summary>
        /// Tears down in reverse order of the constructor: first the form, then the session it was
        /// built on.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            Connection.Shutdown();
        }

        /// <summary>
        /// Passing true makes Find search nested containers such as panels as well. If no control
        /// has the name, indexing [0] throws IndexOutOfRangeException; a control of another type
        /// gives InvalidCastException.
        /// </summary>
        T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Creates a fresh empty temporary file and fills it, turning each "\n" into
        /// Environment.NewLine so the file has the platform's line endings; it is internal static
        /// so SourceFileTests can use it too.
        /// </summary>
        internal static string WriteFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text.Replace("\n", Environment.NewLine));
            return path;
        }

        /// <summary>
        /// Chooses the file column for each mapping box, in the order of the test file's columns;
        /// -1 leaves a box on "Brak".
        /// </summary>
        void Map(params int[] columns)
        {
            // Listed in the order of the Documents header: NIP, Dokument, DataWyst for cbDataZap,
            // DataSprz for cbDataOpe, Termin, Forma, Stawka, Netto, Brutto.
            string[] boxes = { "cbNIPKontrahenta", "cbDokument", "cbDataZap", "cbDataOpe", "cbTermin", "cbFormaPlat", "cbStawkaVAT", "cbNetto", "cbBrutto" };
            // Boxes past the end of columns also get -1. For example, Map(0, 1, 2, 3, 4, 5, 6, 7)
            // sets eight boxes and leaves cbBrutto unmapped, so amounts come from the Netto column
            // only.
            for (int i = 0; i < boxes.Length; i++)
                Get<ComboBox>(boxes[i]).SelectedValue = i < columns.Length ? columns[i] : -1;
        }

        /// <summary>
        /// Needs the panels that Map builds once cbStawkaVAT and cbFormaPlat have columns; before
        /// that the indexes below fail. The rate panel has five UCVATRates rows and the payment
        /// panel three UCFP rows. Rate rows 2 and 3 and payment row 2 stay unassigned.
        /// ChoosingColumnsBuildsPanelsWhoseRowsKeepTheirOwnChoice shows that the first two payment
        /// rows carry ERP ids 1 and 2, so gotówka maps to 1 and przelew to 2.
        /// </summary>
        void MapPanels()
        {
            Control.ControlCollection vat = Get<Panel>("panUCVATRates").Controls;
            ((UCVATRates)vat[0]).SourceVAT = "23%";
            ((UCVATRates)vat[1]).SourceVAT = "8%";
            ((UCVATRates)vat[4]).SourceVAT = "zw";
            Control.ControlCollection fp = Get<Panel>("panUCFPs").Controls;
            ((UCFP)fp[0]).SourceName = "gotówka";
            ((UCFP)fp[1]).SourceName = "przelew";
        }

        /// <summary>
        /// Read anew on each use, so it always gives the table the grid is bound to after the
        /// latest ReadFile.
        /// </summary>
        DataTable Table
        {
            get { return (DataTable)Get<DataGridView>("dgvFile").DataSource; }
        }

        /// <summary>
        /// Collects every progress value raised during the import so a test can check the last one.
        /// The entries must be in Erp.xml once Import returns, because Saved reads them right
        /// after.
        /// </summary>
        List<int> Import(string regName)
        {
            List<int> progress = new List<int>();
            OptimaManagement optimaManagement = new OptimaManagement();
            optimaManagement.ImportProgress += progress.Add;
            optimaManagement.Import(sourceFileManager.ReadData(Table), 1, regName,
                formManager.MatchingVAT(Get<Panel>("panUCVATRates")), formManager.MatchingFP(Get<Panel>("panUCFPs")));
            return progress;
        }

        /// <summary>
        /// Reads Erp.xml anew with its inline schema, so columns come back typed and compare equal
        /// to the ints and DateTimes in the asserts. Rows are filtered by register name and sorted
        /// by VaN_VaNID, and the element table goes out for the caller's own filters.
        /// </summary>
        static DataRow[] Saved(string regName, out DataTable elements)
        {
            DataSet erp = new DataSet();
            erp.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Erp.xml"), XmlReadMode.ReadSchema);
            elements = erp.Tables["RejestryVATElementy"];
            return erp.Tables["RejestryVAT"].Select("VaN_Rejestr = '" + regName + "'", "VaN_VaNID");
        }

        [Fact]
        public void OpeningTheCompanyFillsTheListsAndTemplates()
        {
            // With DEMO opened, cbKat lists four items, cbVATRate five and cbFP three, and the
            // template list starts with the "Wybierz" entry.
            ComboBox cbKat = Get<ComboBox>("cbKat"), cbDocCat = Get<ComboBox>("cbDocCat");
            Assert.Equal(4, cbKat.Items.Count);
            Assert.Equal(5, Get<ComboBox>("cbVATRate").Items.Count);
            Assert.Equal(3, Get<ComboBox>("cbFP").Items.Count);
            Assert.Equal("Wybierz", ((Template)Get<ComboBox>("cbTemplates").Items[0]).TemplateName);
            // Choosing the third cbDocCat item moves cbKat back to its first item.
            cbDocCat.SelectedIndex = 2;
            Assert.Equal(0, cbKat.SelectedIndex);

            // Before any template is saved there may be no Templates folder; here the program is the test host.
            Directory.Delete(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Templates"), true);
            // With the folder gone, ReadTemplate gives just the "Wybierz" entry instead of
            // failing.
            Assert.Equal("Wybierz", formManager.ReadTemplate().Single().TemplateName);
        }

        [Fact]
        public void ReadingAFileTwiceFillsTheGridOnce()
        {
            string path = WriteFile(Documents);
            form.ReadFile(path);
            form.ReadFile(path);
            DataGridView dgvFile = Get<DataGridView>("dgvFile");
            // Nine file columns plus five the form adds; a second read that appended instead of
            // replacing would give more.
            Assert.Equal(5 + 9, dgvFile.Columns.Count);
            // Four data rows, because the header line is not a row and the second read replaces
            // the first.
            Assert.Equal(4, dgvFile.Rows.Count);
            // "Brak" plus the nine header names.
            Assert.Equal(10, Get<ComboBox>("cbStawkaVAT").Items.Count);
            // Reading a file puts the shared rate-column choice back to -1.
            Assert.Equal(-1, SelectedValueInCBs.VAT);
        }

        [Fact]
        public void ChoosingColumnsBuildsPanelsWhoseRowsKeepTheirOwnChoice()
        {
            form.ReadFile(WriteFile(Documents));
            Map(0, 1, 2, 3, 4, 5, 6, 7);
            // Choosing column 6 for cbStawkaVAT stores 6 in the shared SelectedValueInCBs.VAT.
            Assert.Equal(6, SelectedValueInCBs.VAT);
            // Five rate rows, not three for the file's distinct texts 23%, 8% and zw.
            Assert.Equal(5, Get<Panel>("panUCVATRates").Controls.Count);
            Assert.Equal(3, Get<Panel>("panUCFPs").Controls.Count);
            MapPanels();
            // MatchingVAT returns only the assigned rows, in panel order.
            Assert.Equal(new[] { "23%", "8%", "zw" }, formManager.MatchingVAT(Get<Panel>("panUCVATRates")).Select(m => m.SourceVAT));
            Assert.Equal(new[] { 1, 2 }, formManager.MatchingFP(Get<Panel>("panUCFPs")).Select(m => m.OptimaID));
            // Setting the rate box back to -1 removes every row from the rate panel.
            Get<ComboBox>("cbStawkaVAT").SelectedValue = -1;
            Assert.Empty(Get<Panel>("panUCVATRates").Controls);
        }

        [Fact]
        public void MarkedRowsGetTheAssignedValues()
        {
            form.ReadFile(WriteFile(Documents));
            // Traced: checking all marks rows 0 to 3, unchecking row 0 leaves rows 1 to 3, and
            // reversing leaves only row 0, which then gets 2. After unchecking all, assigning
            // again changes nothing, so with no marked row no row is touched.
            Get<Button>("butCheckAll").PerformClick();
            Get<DataGridView>("dgvFile").Rows[0].Cells["Check"].Value = false;
            Get<Button>("butReverseCheck").PerformClick();
            Get<ComboBox>("cbDocCat").SelectedValue = 2;
            Get<Button>("butAssignDocCat").PerformClick();
            Get<Button>("butUncheckAll").PerformClick();
            Get<Button>("butAssignDocCat").PerformClick();
            Assert.Equal(new object[] { 2, DBNull.Value, DBNull.Value, DBNull.Value }, Table.Rows.Cast<DataRow>().Select(row => row["DocCatID"]));
        }

        [Fact]
        public void AmountsWithADotAndLaterWithACommaAreBothRead()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under pl-PL the comma is the decimal separator; finally puts the old culture back so
            // later tests are not affected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                // Replacing ".00" changes only the amounts, since no date in the file contains
                // ".00"; both files must give 100 for FV/1's first net amount.
                foreach (string file in new[] { Documents, Documents.Replace(".00", ",00") })
                {
                    form.ReadFile(WriteFile(file));
                    Map(0, 1, 2, 3, 4, 5, 6, 7);
                    Assert.Equal(100.0, sourceFileManager.ReadData(Table)[0].Elementy[0].NETTO);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ImportStopsOnAColumnLeftOnBrak()
        {
            form.ReadFile(WriteFile(Documents));
            // Only cbTermin is left on -1; Netto alone satisfies the amount check, so the single
            // message concerns the Termin column.
            Map(0, 1, 2, 3, -1, 5, 6, 7);
            MapPanels();
            Assert.Equal(new[] { "Nie wskazano kolumny zawierającej terminy płatności." },
                formManager.Validate(Get<Panel>("panUCVATRates"), Get<Panel>("panUCFPs"), Get<DataGridView>("dgvFile")));
        }

        [Fact]
        public void ValidateNamesEachMissingColumnAndEachTextNotAssignedExactlyOnce()
        {
            form.ReadFile(WriteFile(Documents));
            List<string> messages = formManager.Validate(Get<Panel>("panUCVATRates"), Get<Panel>("panUCFPs"), Get<DataGridView>("dgvFile"));
            // With nothing mapped there are six column messages, one of which covers both amount
            // columns, and four messages each for rows with no rate and no payment method.
            // "komórce 4" among four rows shows those rows are numbered from 1.
            Assert.Equal(6 + 4 + 4, messages.Count);
            Assert.Contains("Nie wskazano kolumny zawierającej kwotę brutto ani netto.", messages);
            Assert.Contains("Brak stawki VAT w komórce 4", messages);
            Assert.Contains("Brak formy płatności w komórce 1", messages);

            // Netto is left on -1 and Brutto is mapped instead.
            Map(0, 1, 2, 3, 4, 5, 6, -1, 8);
            MapPanels();
            Control.ControlCollection vat = Get<Panel>("panUCVATRates").Controls;
            ((UCVATRates)vat[2]).SourceVAT = "23%";
            ((UCVATRates)vat[4]).SourceVAT = "Brak";
            // vat[2] also got 23% and zw was taken off vat[4], so exactly these two messages
            // remain, in this order.
            Assert.Equal(new[] { "Stawka '23%' została przypisana więcej niż raz.", "Stawka 'zw' nie została przypisana." },
                formManager.Validate(Get<Panel>("panUCVATRates"), Get<Panel>("panUCFPs"), Get<DataGridView>("dgvFile")));
        }

        [Fact]
        public void DatesWithoutAnOpenCashReportAreListed()
        {
            DateTime inOpenReport = new DateTime(2024, 1, 10), inClosedReport = new DateTime(2024, 2, 5), inBankReport = new DateTime(2024, 3, 10);
            // Each date with no open cash report comes back followed by "\n", in input order.
            // Adding a DateTime to a string formats it with the current culture, so the program's
            // text must match that format.
            Assert.Equal(inClosedReport + "\n" + inBankReport + "\n",
                new OptimaManagement().CheckForUnopenedReports(new List<DateTime> { inOpenReport, inClosedReport, inBankReport }));
        }

        [Fact]
        public void ImportSavesDocumentsMappedThroughPanelsOrGrid()
        {
            // Ticks give a new register name on each run, since Erp.xml keeps entries from earlier
            // runs; the suffixes P and G keep the two imports apart.
            string regName = "T" + DateTime.Now.Ticks;
            form.ReadFile(WriteFile(Documents));
            Map(0, 1, 2, 3, 4, 5, 6, 7);
            MapPanels();
            Assert.Equal(100, Import(regName + "P").Last());

            DataTable elements;
            DataRow[] saved = Saved(regName + "P", out elements);
            // FV/1 got VaN_PodID 2 from "526-025-02-74" and method 2 for przelew, and its DataOpe
            // is DataSprz. FV/2 got 3 from "PL 7740001454" and method 1 for gotówka, and its
            // DataZap is DataWyst.
            Assert.Equal(new object[] { "FV/1", 2, 2, new DateTime(2024, 1, 9), new DateTime(2024, 1, 24) },
                new[] { "VaN_Dokument", "VaN_PodID", "VaN_FPlId", "VaN_DataOpe", "VaN_Termin" }.Select(column => saved[0][column]));
            Assert.Equal(new object[] { "FV/2", 3, 1, new DateTime(2024, 1, 15), new DateTime(2024, 2, 14) },
                new[] { "VaN_Dokument", "VaN_PodID", "VaN_FPlId", "VaN_DataZap", "VaN_Termin" }.Select(column => saved[1][column]));
            // FV/2's zw line is saved with rate 0, flag 1 and net 30.
            Assert.Equal(new[] { "0 1 30" }, elements.Select("VaT_VaNID = " + saved[1]["VaN_VaNID"] + " and VaT_Stawka = 0")
                .Select(e => e["VaT_Stawka"] + " " + e["VaT_Flaga"] + " " + e["VaT_Netto"]));

            // The same file with the rate and payment method assigned in the grid instead.
            Map(0, 1, 2, 3, 4, -1, -1, 7);
            // All rows are marked, then the second cbVATRate item and payment method 3 are
            // assigned in the grid. With Forma and Stawka unmapped, both entries get method 3, and
            // each FV/1 line gets rate 8 with flag 2 instead of the file's rate.
            Get<Button>("butCheckAll").PerformClick();
            Get<ComboBox>("cbVATRate").SelectedIndex = 1;
            Get<Button>("butAssignVATRate").PerformClick();
            Get<ComboBox>("cbFP").SelectedValue = 3;
            Get<Button>("butAssignFP").PerformClick();
            Import(regName + "G");
            saved = Saved(regName + "G", out elements);
            Assert.Equal(new object[] { 3, 3 }, saved.Select(entry => entry["VaN_FPlId"]));
            Assert.Equal(new[] { "8 2 100", "8 2 50" }, elements.Select("VaT_VaNID = " + saved[0]["VaN_VaNID"])
                .Select(e => e["VaT_Stawka"] + " " + e["VaT_Flaga"] + " " + e["VaT_Netto"]));
        }

        [Fact]
        public void DemoImportStopsAfterFiveDocuments()
        {
            string regName = "D" + DateTime.Now.Ticks;
            // The header of Documents plus seven one-line documents, D/1 to D/7.
            string lines = Documents.Split('\n')[0] + "\n";
            for (int i = 1; i <= 7; i++)
                lines += "5260250274;D/" + i + ";2024-01-10;2024-01-10;2024-01-10;przelew;23%;1.00;1.23\n";
            form.ReadFile(WriteFile(lines));
            Map(0, 1, 2, 3, 4, 5, 6, 7);
            MapPanels();
            // In demo mode only five of the seven documents are saved.
            Program.demo = true;
            try
            {
                Import(regName);
            }
            finally
            {
                Program.demo = false;
            }
            DataTable elements;
            Assert.Equal(5, Saved(regName, out elements).Length);
        }

        [Fact]
        public void SavedTemplateIsAppliedAgainAndDeleted()
        {
            form.ReadFile(WriteFile(Documents));
            Map(0, 1, 2, 3, 4, 5, 6, 7);
            MapPanels();
            Get<TextBox>("tbTemplateName").Text = "Test";
            // Saving adds the template to cbTemplates; Single needs exactly one template named
            // Test there.
            Get<Button>("butSaveTemplate").PerformClick();
            ComboBox cbTemplates = Get<ComboBox>("cbTemplates");
            Template saved = cbTemplates.Items.Cast<Template>().Single(t => t.TemplateName == "Test");

            // Reading the file again clears the choices, so the values checked next come from the
            // selected template.
            form.ReadFile(WriteFile(Documents));
            cbTemplates.SelectedItem = saved;
            Assert.Equal(4, SelectedValueInCBs.Termin);
            Assert.Equal(new[] { "23%", "8%", "zw" }, formManager.MatchingVAT(Get<Panel>("panUCVATRates")).Select(m => m.SourceVAT));
            Assert.Equal(new[] { "gotówka", "przelew" }, formManager.MatchingFP(Get<Panel>("panUCFPs")).Select(m => m.SourceName));

            // Deleting removes the selected template, so its file name is no longer in the list.
            Get<Button>("butDeleteTemplate").PerformClick();
            Assert.DoesNotContain(Get<ComboBox>("cbTemplates").Items.Cast<Template>(), t => t.FileName == saved.FileName);
        }
    }
}
