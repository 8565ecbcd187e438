/*
 * Writes DocRegistry documents into VAT registers through the CDN COM object model, and reads
 * lookup lists (categories, VAT rates, payment forms, company databases) back from it. The methods
 * share the Session property. Import, CheckForUnopenedReports and GetCategories each replace it
 * with a new session from Connection, and GetOptimaCompanies replaces it with a startup session
 * for the given user. GetVATRates and GetFPs use whatever session is already set, so one of the
 * others must run first. Import reports a whole percentage through ImportProgress after each saved
 * document.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OP_KASBOLib;
using CDNBase;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelvaRia.VATRegistry
{
    class OptimaManagement
    {
        /// <summary>
        /// Backing delegate for ImportProgress; Import calls it directly after each saved document
        /// with the percentage done so far.
        /// </summary>
        ImportProgressHandler locImportProgress;
        public event ImportProgressHandler ImportProgress 
        {
            add { locImportProgress += value; }
            remove { locImportProgress -= value; }
        }
		
		/// <summary>
		/// Shared by every method below and replaced by most of them, so objects read through it
		/// come from whichever method ran last.
		/// </summary>
		IAdoSession _session;
        public IAdoSession Session
        {
            get { return _session; }
            set { _session = value; }
        }

        /// <summary>
        /// Saves each document, in list order, as its own VAT register record. regType and regName
        /// pick the register, and non-empty matching lists switch payment-form and VAT-rate lookup
        /// from the raw source values to mapped values.
        /// </summary>
        internal void Import(List<DocRegistry> documents, int regType, string regName, List<VATMatching> matchingVATs, List<FPMatching> matchingFPs)
        {
            int id = 1;
            int actualProgress = 0;
            // Documents per one percent: with 200 documents this is 2.0, so after 50 saved
            // documents progress is 50 / 2.0 = 25. With an empty list it is 0, but the loop body
            // never runs.
            double oneProgress = documents.Count / 100.00;
            double sumProgress = 0;

            foreach (DocRegistry oneRegistry in documents)
            {
                // In demo mode the loop stops once five documents have been saved, since
                // sumProgress counts saved documents.
                if (Program.demo && sumProgress >= 5) { break; }

                // Each document gets its own session, so each Save covers only the record built in
                // this pass.
                Session = Connection.GetNewOptimaSession();

                ICollection formyPlatnosci = (ICollection)Session.CreateObject("CDN.FormyPlatnosci");
                ICollection waluty = (ICollection)Session.CreateObject("CDN.Waluty");
                ICollection rejestryVat = (ICollection)Session.CreateObject("CDN.RejestryVAT");
                ICollection kontrahenci = (ICollection)Session.CreateObject("CDN.Kontrahenci");
                ICollection kategorie = (ICollection)Session.CreateObject("CDN.Kategorie");
                CDNRVAT.VAT vatToWrite = (CDNRVAT.VAT)rejestryVat.AddNew();

                // If looking up or assigning the contractor throws for any reason, the record
                // falls back to PodID taken from id, which stays 1 for every document.
                try
                {
                    // Single quotes are doubled so the NIP can sit inside the quoted filter; a
                    // null NIP becomes an empty filter value.
                    string nip = (oneRegistry.NIPKontrahenta ?? String.Empty).Replace("'", "''");
                    CDNHeal.IKontrahent Kontrahent = (CDNHeal.IKontrahent)kontrahenci["Knt_Nip='" + nip + "'"];
                    vatToWrite.Podmiot = Kontrahent;
                }
                catch
                {
                    vatToWrite.PodID = id;
                }

                vatToWrite.Typ = regType;
                vatToWrite.Rejestr = regName;
                vatToWrite.Dokument = oneRegistry.Dokument;
                vatToWrite.DataZap = oneRegistry.DataZap;
                vatToWrite.DataOpe = oneRegistry.DataOpe;
                vatToWrite.Termin = oneRegistry.Termin;
                if (oneRegistry.DocCatID != 0)
                {
                    CDNHeal.IKategoria category = (CDNHeal.IKategoria)kategorie["Kat_KatID = " + oneRegistry.DocCatID];
                    vatToWrite.Kategoria = (CDNHeal.Kategoria)category;                
                }

                // Without payment-form matchings the document's own FPID is used. With them,
                // Single needs exactly one matching whose SourceName equals FormaPłatności, and it
                // throws on none or several, which ends the import before this document is saved.
                if (matchingFPs.Count == 0)
                {
                    vatToWrite.FormaPlatnosci = (FormaPlatnosci)formyPlatnosci["FPl_FPlId=" + oneRegistry.FPID];
                }
                else
                {
                    FPMatching oneMatching = matchingFPs.Single(mFPs => mFPs.SourceName == oneRegistry.FormaPłatności);
                    vatToWrite.FormaPlatnosci = (FormaPlatnosci)formyPlatnosci["FPl_FPlId=" + oneMatching.OptimaID];
                }
                ICollection vatElements = vatToWrite.Elementy;

                foreach (DocRegistryElement oneElement in oneRegistry.Elementy)
                {
                    CDNRVAT.VATElement vatRecord = (CDNRVAT.VATElement)vatElements.AddNew();
                    // Without VAT matchings, the rate comes from the first two characters of
                    // VATValue and the flag from its seventh. For example, a value starting "8 "
                    // trims to rate 8. VATValue must be at least seven characters long or
                    // Substring throws.
                    if (matchingVATs.Count == 0)
                    {
                        vatRecord.Stawka = double.Parse(oneElement.VATValue.Substring(0, 2).Trim());
                        vatRecord.Flaga = Int16.Parse(oneElement.VATValue.Substring(6, 1).Trim());
                    }
                    else
                    {
                        // Single needs exactly one matching whose SourceVAT equals the row's
                        // VATName; none or several throw and end the import.
                        VATMatching oneMatching = matchingVATs.Single(mVATs => mVATs.SourceVAT == oneElement.VATName);
                        vatRecord.Stawka = oneMatching.TargetedVAT;
                        vatRecord.Flaga = oneMatching.TargetedFlag;
                    }

                    // Only one amount is set per row. Brutto is set when NETTO is zero, including
                    // when both are zero; otherwise Netto is set when BRUTTO is zero; a row with
                    // both amounts nonzero gets neither.
                    if (oneElement.NETTO == 0)
                    {
                        vatRecord.Brutto = (decimal)oneElement.BRUTTO;
                    }
                    else if (oneElement.BRUTTO == 0)
                    {
                        vatRecord.Netto = (decimal)oneElement.NETTO;
                    }
                    
                    vatRecord.KatID = oneElement.KatID;
                }
                try
                {
                    // A save error stops the import and names the document that was not saved;
                    // the documents before it stay saved.
                    Session.Save();
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Nie zapisano dokumentu " + oneRegistry.Dokument + ": " + ex.Message, ex);
                }


                sumProgress++;
                actualProgress = (int)Math.Round(sumProgress / oneProgress);
                locImportProgress(actualProgress);
            }
        }

        /// <summary>
        /// Returns, one per line, each date that no open report on the account with acronym KASA
        /// covers between its BRp_DataDok and BRp_DataZam. An empty string means every date is
        /// covered. All dates are checked in one session.
        /// </summary>
        internal string CheckForUnopenedReports(List<DateTime> dates)
        {
            string result = String.Empty;

            Session = Connection.GetNewOptimaSession();

            foreach (DateTime oneDate in dates)
            {
                // Invariant "yyyy-MM-dd HH:mm:ss" text matches CONVERT style 120, so the server
                // reads the date the same way whatever its language settings.
                string sqlDate = oneDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                string select = "SELECT * from CDN.BnkRaporty as BR inner join CDN.BnkRachunki as R on BR.BRp_BRaID = R.BRa_BRaID where BR.BRp_DataDok <= CONVERT(datetime,'" + sqlDate + "',120) and BR.BRp_DataZam >= CONVERT(datetime,'" + sqlDate + "',120) " +
                            " and BR.BRp_Zamkniety = 0 and R.BRa_Akronim = 'KASA'";


                object getValue;
                ADODB.Recordset records = ((ADODB._Connection)Session.Connection).Execute(select, out getValue, (int)ADODB.CommandTypeEnum.adCmdText);
                // The date is listed only when the SELECT finds no report, so the recordset is at
                // its end; the records-affected count is not a row count for a SELECT.
                if (records.EOF)
                {
                    // The listed date uses the current culture's ToString, not the SQL format
                    // above.
                    result += oneDate.ToString() + "\n";
                }
                records.Close();
            }
            return result;
        }

        internal void GetHASPKey()
        {
            CDNBase.Application oApp = new CDNBase.Application();

            string keyNumberEx = oApp.HASPKeyNumberEx;
            int keyNumber = oApp.HASPKeyNumber;
        }

        /// <summary>
        /// Opens its own session, so it can run before GetVATRates and GetFPs to give them one.
        /// </summary>
        internal List<Category> GetCategories()
        {
            Session = Connection.GetNewOptimaSession();
            CDNHeal.Kategorie categories = (CDNHeal.Kategorie)Session.CreateObject("CDN.Kategorie");
            List<Category> result = new List<Category>();

            Category oneCategory;
            foreach (CDNHeal.Kategoria oneKat in categories)
            {
                oneCategory = new Category();
                oneCategory.CatGroup = oneKat.Typ;
                oneCategory.CatCode = oneKat.Kod;
                oneCategory.CatDescription = oneKat.Opis;
                oneCategory.CatID = oneKat.ID;

                result.Add(oneCategory);
            }

            return result;
        }


        /// <summary>
        /// Reads from the current Session without opening one, so a session must already be set.
        /// </summary>
        internal List<VATRate> GetVATRates()
        {
            CDNHeal2.CfgStawki vatRates = (CDNHeal2.CfgStawki)Session.CreateObject("CDN.CfgStawki");
            List<VATRate> result = new List<VATRate>();

            VATRate oneRate;
            foreach (CDNHeal2.CfgStawka oneVATRate in vatRates)
            {
                oneRate = new VATRate();
                oneRate.OptimaVATDescription = oneVATRate.Opis;
                oneRate.OptimaVATFlag = oneVATRate.Status;
                oneRate.OptimaVATValue = oneVATRate.Wartosc;

                result.Add(oneRate);
            }

            return result;
        }

        internal List<FP> GetFPs()
        {
            // Like GetVATRates, this relies on a Session set by an earlier call.
            FormyPlatnosci formyPlat = (FormyPlatnosci)Session.CreateObject("CDN.FormyPlatnosci");
            List<FP> result = new List<FP>();

            FP oneFormaPlatnosci;
            foreach (FormaPlatnosci oneFormaPlat in formyPlat)
            {
                oneFormaPlatnosci = new FP();
                oneFormaPlatnosci.OptimaName = oneFormaPlat.Nazwa;
                oneFormaPlatnosci.OptimaID = oneFormaPlat.ID;


                result.Add(oneFormaPlatnosci);
            }
            
            return result;
        }

        /// <summary>
        /// Replaces Session with a startup session for the given credentials and returns each
        /// database name in the order the collection yields them.
        /// </summary>
        internal List<string> GetOptimaCompanies(string userName, string userPassword)
        {

            Session = Connection.GetNewOptimaStartupSession(userName, userPassword);

            
            CDNHeal.Bazy myBases = (CDNHeal.Bazy)Session.CreateObject("CDN.Bazy");
            List<string> result = new List<string>();

            string oneBase;
            foreach (CDNHeal.Baza oneBaza in myBases)
            {
                oneBase = oneBaza.Nazwa;
                result.Add(oneBase);
            }

            return result;
        }
    }
}
