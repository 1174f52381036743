// Stand-in for the eJet database access library. The eJet database is a server that can't be had
// here: this hands the same calls on to MariaDB through MySqlConnector, with the connection string
// "eJet" of the program's config file (schema in db/schema.sql).
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace eJetMicro2CSharp
{
    public static class DBfunc
    {
        /// <summary>Runs a query on the eJet database and returns its rows.</summary>
        public static DataView db_getDV(string sql)
        {
            DataTable table = new DataTable();
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["eJet"].ConnectionString))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, connection))
            {
                adapter.Fill(table);
            }
            return table.DefaultView;
        }

        /// <summary>The value as a string, or strDefault when the database holds NULL.</summary>
        public static string DBNull_str(object value, string strDefault)
        {
            return value == null || value == DBNull.Value ? strDefault : Convert.ToString(value);
        }
    }
}
