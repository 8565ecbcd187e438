// Stand-in for the ERP's automation API (CDNBase), not the ERP itself: it answers from the data file Erp.xml beside the program.
namespace CDNBase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Runtime.InteropServices;

    public interface IBaseRoot
    {
    }

    public interface IAdoSession
    {
        object CreateObject(string name);
        void Save();
        object Connection { get; }
    }

    /// <summary>
    /// The ERP application: checks operators, passwords and companies against Erp.xml.
    /// </summary>
    public class Application
    {
        public int HASPKeyNumber { get { return 0; } }
        public string HASPKeyNumberEx { get { return ""; } }

        public ILogin LoginOpe(string operatorName, string password)
        {
            DataSet data = new DataSet();
            data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Erp.xml"), XmlReadMode.ReadSchema);
            DataRow op = Find(data.Tables["Operatorzy"], "Ope_Kod", operatorName);
            if (op == null)
                throw new COMException("Operator '" + operatorName + "' nie istnieje.");
            if ((string)op["Ope_Haslo"] != password)
                throw new COMException("Nieprawidłowe hasło operatora '" + operatorName + "'.");
            return new OperatorLogin(data);
        }

        public ILogin Login(string operatorName, string password, string company)
        {
            OperatorLogin login = (OperatorLogin)LoginOpe(operatorName, password);
            if (Find(login.Data.Tables["Bazy"], "Baz_Nazwa", company) == null)
                throw new COMException("Firma '" + company + "' nie istnieje.");
            return login;
        }

        public void LoginOut()
        {
        }

        static DataRow Find(DataTable table, string column, string value)
        {
            foreach (DataRow row in table.Rows)
                if ((string)row[column] == value)
                    return row;
            return null;
        }
    }

    public class OperatorLogin : ILogin
    {
        internal readonly DataSet Data;

        internal OperatorLogin(DataSet data)
        {
            Data = data;
        }

        public AdoSession CreateSession()
        {
            return new AdoSession(Data);
        }
    }

    /// <summary>
    /// A session: CreateObject("CDN.X") gives the collection X over the table X; Save writes the
    /// session's new VAT register entries into their tables and into Erp.xml.
    /// </summary>
    public class AdoSession : IAdoSession
    {
        internal readonly DataSet Data;
        internal readonly List<CDNRVAT.VAT> NewEntries = new List<CDNRVAT.VAT>();

        internal AdoSession(DataSet data)
        {
            Data = data;
        }

        public object Connection { get { return new ADODB._Connection(Data); } }

        public object CreateObject(string name)
        {
            switch (name)
            {
                case "CDN.Bazy": return new CDNHeal.Bazy(Data.Tables["Bazy"]);
                case "CDN.Kategorie": return new CDNHeal.Kategorie(Data.Tables["Kategorie"]);
                case "CDN.Kontrahenci": return new RowCollection(Data.Tables["Kontrahenci"], row => new CDNHeal.Kontrahent(row));
                case "CDN.CfgStawki": return new CDNHeal2.CfgStawki(Data.Tables["CfgStawki"]);
                case "CDN.FormyPlatnosci": return new OP_KASBOLib.FormyPlatnosci(Data.Tables["FormyPlatnosci"]);
                case "CDN.Waluty": return new RowCollection(Data.Tables["Waluty"], row => row);
                case "CDN.RejestryVAT": return new CDNRVAT.RejestryVAT(this);
            }
            throw new COMException("Nieznany obiekt '" + name + "'.");
        }

        public void Save()
        {
            DataTable entries = Data.Tables["RejestryVAT"];
            foreach (CDNRVAT.VAT entry in NewEntries)
            {
                int id = entries.Rows.Count == 0 ? 1 : (int)entries.Compute("MAX(VaN_VaNID)", "") + 1;
                entry.Row["VaN_VaNID"] = id;
                entries.Rows.Add(entry.Row);
                foreach (DataRow element in entry.ElementRows)
                {
                    element["VaT_VaNID"] = id;
                    element.Table.Rows.Add(element);
                }
            }
            NewEntries.Clear();
            Data.WriteXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Erp.xml"), XmlWriteMode.WriteSchema);
        }
    }

    /// <summary>
    /// A collection over one table; its indexer takes a filter as DataTable.Select reads it and
    /// returns the first item it selects.
    /// </summary>
    public class RowCollection : ICollection
    {
        readonly DataTable table;
        readonly Func<DataRow, object> item;

        public RowCollection(DataTable table, Func<DataRow, object> item)
        {
            this.table = table;
            this.item = item;
        }

        public object this[object vIndex]
        {
            get
            {
                DataRow[] rows = table.Select((string)vIndex);
                if (rows.Length == 0)
                    throw new COMException("Nie znaleziono obiektu '" + vIndex + "' w " + table.TableName + ".");
                return item(rows[0]);
            }
        }

        public virtual object AddNew(object vClone)
        {
            return item(table.NewRow());
        }

        public IEnumerator GetEnumerator()
        {
            foreach (DataRow row in table.Rows)
                yield return item(row);
        }
    }
}
