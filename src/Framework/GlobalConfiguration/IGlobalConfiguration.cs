/*
 * Describes the application-wide settings object: a help provider, a table of setting values with
 * a read-only string lookup by key, stored connection string, server and port values, and
 * SqlConnection overloads that each return a connection string from whichever parts the caller
 * passes.
 */
using System.Collections;
using System.Windows.Forms;

namespace Valrovio.Framework.GlobalConfiguration
{
    public interface IGlobalConfiguration
    {
        HelpProvider HelpProvider { get; set; }

        Hashtable Value { get; set; }

        string this[string key] { get; }

        string ConnectionStringValue { get; set; }

        string ServerValue { get; set; }

        string PortValue { get; set; }

        string SqlConnection(string ServerName);

        string SqlConnection(string ServerName, string Port);

        string SqlConnection(string ServerName, string Port, int Timeout);

        string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database);

        string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password);

        /// <summary>
        /// Unlike its neighbours, this overload takes no timeout.
        /// </summary>
        string SqlConnection(string ServerName, string Port, string Instance, string Database, string User, string Password);

        string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt);
    }
}
