// Stand-in for the maker's data-access library (ABHICL_DALREVAN.DAL): runs the named stored
// procedure on MariaDB through MySqlConnector, with the connection string "DAL" of the config file.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace ABHICL_DALREVAN
{
    public class DAL
    {
        public int execute_sprc_with_return(string procedure, Hashtable parameters)
        {
            using (var command = Command(procedure, parameters))
            using (command.Connection)
                return Convert.ToInt32(command.ExecuteScalar());
        }

        public void execute_sprc(string procedure, Hashtable parameters)
        {
            using (var command = Command(procedure, parameters))
            using (command.Connection)
                command.ExecuteNonQuery();
        }

        private static MySqlCommand Command(string procedure, Hashtable parameters)
        {
            var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["DAL"].ConnectionString);
            connection.Open();
            var command = new MySqlCommand(procedure, connection) { CommandType = CommandType.StoredProcedure };
            foreach (DictionaryEntry parameter in parameters)
                command.Parameters.AddWithValue((string)parameter.Key, parameter.Value);
            return command;
        }
    }
}
