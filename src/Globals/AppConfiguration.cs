/*
 * Keeps application-wide settings in one static Hashtable that the static constructor fills once,
 * and builds SQL connection strings from those settings. The static constructor creates the single
 * instance that GetConfiguration returns. It then seeds title, upgrade, database, error-report and
 * registration keys, and attaches a HelpProvider that points at the help-file key. Connection,
 * server and port values live in static fields, which the instance and static property pairs both
 * read and write. Each SqlConnection method forwards to a static SqlConnectionString overload, and
 * that chain fills any missing argument from the table until one call reaches the database helper.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Globals
{
    public class AppConfiguration : Valrovio.Framework.GlobalConfiguration.IGlobalConfiguration
    {
        /// <summary>
        /// The one instance built by the static constructor. GetConfiguration returns it, and the
        /// static Get, GetObject and SqlConnectionString members read the table through it.
        /// </summary>
        static AppConfiguration me;
        /// <summary>
        /// This is an instance field, so only the instance the static constructor configures gets a
        /// HelpProvider. Any other instance created with new starts with null.
        /// </summary>
        HelpProvider m_helpProvider = null;

        /// <summary>
        /// These three fields are static, so each instance property (ConnectionStringValue,
        /// ServerValue, PortValue) and its static twin read and write the same storage.
        /// </summary>
        static string ms_strConnection = "";
        /// <summary>
        /// A port of "0" is also what the one-argument SqlConnectionString overload passes on.
        /// </summary>
        static string ms_strPort = "0";
        static string ms_strServer = "";

        public HelpProvider HelpProvider
        { get { return m_helpProvider; } set { m_helpProvider = value; }}

        /// <summary>
        /// This is static, so every instance shares one table. Assigning Value replaces the
        /// settings for all readers at once.
        /// </summary>
        static protected Hashtable SettingsTable = new Hashtable();

        public Hashtable Value
        {
            get { return SettingsTable; }
            set { SettingsTable = value; }
        }

        /// <summary>
        /// The runtime runs this once, before any static member is used or any instance is created.
        /// That means every key below exists before Get, GetObject or GetConfiguration can run.
        /// </summary>
        static AppConfiguration()
        {
            me = new AppConfiguration();

            me.Value["APP.TITLE"] = "Valrovio ScheduFlow 12";
            me.Value["APP.NAME"] = "ScheduFlow 12";
            me.Value["APP.CONDENSEDTITLE"] = "ScheduFlow12";
            me.Value["APP.DESCRIPTION"] = "Networked scheduling software.";
            me.Value["APP.COMPANY"] = "Valrovio, Inc.";
            me.Value["APP.COPYRIGHT"] = "Copyright 2004-2012";
            me.Value["APP.TRADEMARK"] = "Valrovio ScheduFlow™ 12";
            me.Value["APP.VERSION"] = "12.0";
            me.Value["APP.HELPFILE"] = "AppointmentScheduler.chm";
            // This line must follow the APP.CONDENSEDTITLE entry. Concatenating the fixed folder
            // prefix with that object value produces a string, for example prefix plus "\" plus
            // the condensed title.
            me.Value["APP.APPLICATIONDATAPATH"] = @"Valrovio\" + me.Value["APP.CONDENSEDTITLE"];

            //OLD VALUES - use for UPGRADES!
            me.Value["APP.OLDTITLE2008"] = "Valrovio ScheduFlow 2008";
            me.Value["APP.OLDNAME2008"] = "Valrovio ScheduFlow 2008";
            me.Value["APP.OLDCONDENSEDTITLE2008"] = "ScheduFlow2008";
            me.Value["APP.OLDVERSION2008"] = "3.2";
            me.Value["DB.OLDDATABASE2008"] = "ScheduFlow";
            me.Value["DB.OLDINSTANCENAME2008"] = "ScheduFlow2008";
            me.Value["DB.OLDUSER2008"] = GlobalSet.GlobalSet.OU2008;
            me.Value["DB.OLDPWD2008"] = GlobalSet.GlobalSet.OP2008;
            me.Value["DB.OLDTIMEOUT2008"] = 20;
            me.Value["DB.OLDENCRYPT2008"] = true;
            me.Value["DB.OLDTRUSTSERVERCERTIFICATE2008"] = true;

            // A second set of upgrade keys with no suffix, parallel to the 2008 set above, so
            // upgrade code can read either one by key.
            me.Value["APP.OLDTITLE"] = "Valrovio ScheduFlow 10";
            me.Value["APP.OLDNAME"] = "Valrovio ScheduFlow 10";
            me.Value["APP.OLDCONDENSEDTITLE"] = "ScheduFlow10";
            me.Value["APP.OLDVERSION"] = "10.0";
            me.Value["DB.OLDDATABASE"] = "ScheduFlow";
            me.Value["DB.OLDINSTANCENAME"] = "ScheduFlow10";
            me.Value["DB.OLDUSER"] = GlobalSet.GlobalSet.OU;
            me.Value["DB.OLDPWD"] = GlobalSet.GlobalSet.OP;
            me.Value["DB.OLDTIMEOUT"] = 20;
            me.Value["DB.OLDENCRYPT"] = true;
            me.Value["DB.OLDTRUSTSERVERCERTIFICATE"] = true;
            
            //
            // database defaults for local/first server
            //
            me.Value["DB.SERVERNAME"] = System.Environment.MachineName;
            me.Value["DB.DATABASE"] = "ScheduFlow";
            me.Value["DB.INSTANCENAME"] = "ScheduFlow12";
            me.Value["DB.USER"] = GlobalSet.GlobalSet.U; 
            me.Value["DB.PWD"] = GlobalSet.GlobalSet.P;
            // This is stored as a boxed int. The (int) casts in the SqlConnection chains unbox it,
            // so storing any other type here would throw InvalidCastException there.
            me.Value["DB.TIMEOUT"] = 20;
            me.Value["DB.NETWORKLIBRARY"] = "DBMSSOCN";
            me.Value["DB.ENCRYPT"] = true;
            // This default and DB.ENCRYPT reach the helper only through the seven-argument
            // overload. The nine-argument overload takes both flags from the caller instead.
            me.Value["DB.TRUSTSERVERCERTIFICATE"] = false;

            me.Value["ERRORLOGGER.SMTPSERVER"] = "smtp.vendor.example"; 
            me.Value["ERRORLOGGER.REPORTTOEMAIL"] = "contact@vendor.example";
            me.Value["ERRORLOGGER.REPORTFROMEMAIL"] = "contact@vendor.example";  

            me.Value["REGISTRATION.BUYURL"] = "http://www.vendor.example/order_appointment_scheduling_software";
            me.Value["REGISTRATION.FORUM"] = "http://support.vendor.example/KB/c5/scheduflow.aspx";
            me.Value["REGISTRATION.REQUESTFEATURES"] = "http://support.vendor.example/Main/frmNewTicket.aspx";
            // An int, like DB.TIMEOUT. Read it with GetObject, because the string indexer's cast
            // fails on non-string values.
            me.Value["REGISTRATION.TRIALPERIODDAYS"] = 30;
            me.Value["REGISTRATION.KEY"] = new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
            
            // The HelpProvider has to exist before the next line sets its HelpNamespace. That line
            // reads the help file through the indexer, so it also depends on APP.HELPFILE being
            // set earlier.
            me.HelpProvider = new HelpProvider();
            me.HelpProvider.HelpNamespace = me["APP.HELPFILE"];
        }

        public static AppConfiguration GetConfiguration()
        {
            return me;
        }

        public string ConnectionStringValue
        {
            get { return ms_strConnection; }
            set { ms_strConnection = value; }
        }

        public static string ConnectionString
        {
            get { return ms_strConnection; }
            set { ms_strConnection = value; }
        }

        public string ServerValue
        {
            get { return ms_strServer; }
            set { ms_strServer = value; }
        }

        public static string Server
        {
            get { return ms_strServer; }
            set { ms_strServer = value; }
        }

        public string PortValue
        {
            get { return ms_strPort; }
            set { ms_strPort = value; }
        }

        public static string Port
        {
            get { return ms_strPort; }
            set { ms_strPort = value; }
        }

        /// <summary>
        /// Read-only, with no setter. A missing key returns null because Hashtable yields null and
        /// casting null to string is allowed. A key holding an int, bool or byte array throws
        /// InvalidCastException, so those keys need GetObject.
        /// </summary>
        public string this[string key]
        {
            get { return (string)this.Value[key]; }
        }

        public static object GetObject(string key)
        {
            return me.Value[key];
        }

        /// <summary>
        /// Reads through the single configured instance, which gives the same results as the
        /// indexer called on any instance, since the table is shared.
        /// </summary>
        public static string Get(string key)
        {
            return me[key];
        }

        protected string GetString(string key)
        {
            return me[key];
        }


        /// <summary>
        /// Each SqlConnection overload here only forwards to the static SqlConnectionString with
        /// the same arguments. The static overloads supply the defaults.
        /// </summary>
        public string SqlConnection(string ServerName)
        {
            return SqlConnectionString( ServerName );
        }

        public string SqlConnection(string ServerName, string Port)
        {
            return SqlConnectionString( ServerName, Port, ( int )me.Value[ "DB.TIMEOUT" ] );
        }

        public string SqlConnection(string ServerName, string Port, int Timeout )
        {
            return SqlConnectionString(ServerName, Port, Timeout, ( string )me.Value["DB.INSTANCENAME"], (string)me.Value["DB.DATABASE"] );
        }

        public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database);
        }

        public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password);
        }

        public string SqlConnection(string ServerName, string Port, string Instance, string Database, string User, string Password)
        {
            return SqlConnectionString(ServerName, Port, Instance, Database, User, Password);
        }

        public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, TrustServerCertificate, Encrypt);
        }

        /// <summary>
        /// Start of the default-filling chain. For example, SqlConnectionString("HOST") becomes
        /// ("HOST","0"), then ("HOST","0",20) from DB.TIMEOUT, then adds DB.INSTANCENAME and
        /// DB.DATABASE, then DB.USER and DB.PWD.
        /// </summary>
        public static string SqlConnectionString(string ServerName)
        {
            return SqlConnectionString(ServerName, "0");
        }

        public static string SqlConnectionString(string ServerName, string Port)
        {
            return SqlConnectionString(ServerName, Port, (int)me.Value["DB.TIMEOUT"]);
        }

        public static string SqlConnectionString(string ServerName, string Port, int Timeout)
        {
            return SqlConnectionString(ServerName, Port, Timeout, (string)me.Value["DB.INSTANCENAME"], (string)me.Value["DB.DATABASE"]);
        }

        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, (string)me.Value["DB.USER"], (string)me.Value["DB.PWD"]);
        }

        /// <summary>
        /// The same as the seven-argument form but without a timeout, which is filled from
        /// DB.TIMEOUT (20 by default).
        /// </summary>
        public static string SqlConnectionString(string ServerName, string Port, string Instance, string Database, string User, string Password)
        {
            return SqlConnectionString(ServerName, Port, (int)me.Value["DB.TIMEOUT"], Instance, Database, User, Password);
        }

        /// <summary>
        /// The end of every default-filling chain. It adds DB.NETWORKLIBRARY ("DBMSSOCN") and reads
        /// the trust and encrypt flags from the table, giving false and true by default.
        /// </summary>
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password)
        {
            return Valrovio.Framework.Database.Helper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, (string)me.Value["DB.NETWORKLIBRARY"], (bool)me.Value["DB.TRUSTSERVERCERTIFICATE"], (bool)me.Value["DB.ENCRYPT"]);
        }

        /// <summary>
        /// The caller chooses TrustServerCertificate and Encrypt here, but the network library
        /// still comes from the table.
        /// </summary>
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt)
        {
            return Valrovio.Framework.Database.Helper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, (string)me.Value["DB.NETWORKLIBRARY"], TrustServerCertificate, Encrypt);
        }
    }
}
