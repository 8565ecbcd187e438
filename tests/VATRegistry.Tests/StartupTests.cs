/*
 * Covers signing in: listing an operator's companies, opening one, refusing a wrong password, and
 * the output of Szyfruj. The assembly attribute runs the tests in this assembly one at a time,
 * which they need because they share the static Connection, Program.demo and the Erp.xml file.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelvaRia.VATRegistry;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VATRegistry.Tests
{
    public class StartupTests
    {
        [Fact]
        public void OperatorLogsInListsCompaniesAndOpensOne()
        {
            // A BindingContext lets the DataSource binding fill a box that sits on no form, so
            // SelectedItem is DEMO, the first company.
            ComboBox cbCompany = new ComboBox { BindingContext = new BindingContext() };
            new FormManager().FillCBCompany(cbCompany, new OptimaManagement().GetOptimaCompanies("ADMIN", "admin"));

            Assert.Equal(new[] { "DEMO", "BELVARIA_TEST" }, (List<string>)cbCompany.DataSource);
            Connection.Initialize("ADMIN", "admin", (string)cbCompany.SelectedItem);
            Assert.NotNull(Connection.GetNewOptimaSession());
            Connection.Shutdown();
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheErpMessage()
        {
            COMException refused = Assert.Throws<COMException>(() => new OptimaManagement().GetOptimaCompanies("ADMIN", "zle"));
            Assert.Contains("hasło", refused.Message);
        }

        [Fact]
        public void SzyfrujGivesBase64OfHmacSha256()
        {
            // Computed apart from the program: HMAC-SHA256 keyed by the fixed prefix + "2.1" + "VATRegistry".
            Assert.Equal("1NpKaCbz6Mrgt1g7VhfOfJpu1MOvygjBrOkbJiiMgqc=", new FormManager().Szyfruj("ABCD-1234", "2.1", "VATRegistry"));
        }
    }
}
