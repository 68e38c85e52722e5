using System.Configuration;

namespace GlobalSet
{
    // The SQL logins are kept out of the source: each is read from the running program's
    // configuration file (appSettings), under the member's name.
    public static class GlobalSet
    {
        public static string U { get { return ConfigurationManager.AppSettings["U"]; } }
        public static string P { get { return ConfigurationManager.AppSettings["P"]; } }
        public static string OU { get { return ConfigurationManager.AppSettings["OU"]; } }
        public static string OP { get { return ConfigurationManager.AppSettings["OP"]; } }
        public static string OU2008 { get { return ConfigurationManager.AppSettings["OU2008"]; } }
        public static string OP2008 { get { return ConfigurationManager.AppSettings["OP2008"]; } }
    }
}
