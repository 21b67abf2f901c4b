/*
 * Reads an embedded SQL script, replaces every "carwash" in it with the chosen database name,
 * splits it at lines starting with GO and runs each batch on the given connection. A failing batch
 * doesn't stop the run: its message is collected, and all messages are raised together at the end
 * as one exception.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Text;
using System.Diagnostics;

namespace CarWash
{
	static class InstallDatabase
	{
		public static string GetScript(string name)
		{
			Assembly asem = Assembly.GetExecutingAssembly();
            // The name must match the embedded script's file name under the Scripts folder,
            // including its extension.
            Stream strm = asem.GetManifestResourceStream(asem.GetName().Name + ".Scripts." + name);
            using (StreamReader sr = new StreamReader(strm))
                return sr.ReadToEnd();
		}

		public static void ExecuteSql(SqlConnection sqlCon, string nombreBaseDatos, string RutaScript)
		{
	
			Regex regex = new Regex("^GO", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			Regex regex2 = new Regex("carwash", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			StringBuilder sbErrors = new StringBuilder();
			string Script = GetScript(RutaScript);

			// The match ignores case and also hits "carwash" inside longer identifiers or text,
			// not only the database name.
			Script = regex2.Replace(Script, nombreBaseDatos);

			string[] lines = regex.Split(Script);

			SqlCommand command = sqlCon.CreateCommand();
            command.Connection = sqlCon;


            foreach (string line in lines)
            {
                // Empty pieces, such as the one before a GO on the script's first line, are
                // skipped.
                if (line.Length > 0)
                {
                    command.CommandText = line;
                    command.CommandType = CommandType.Text;
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException sqlex)
                    {
                        Trace.WriteLine(sqlex.Message);
                        sbErrors.AppendLine(sqlex.Message);
                    }
                }
            }
            command.Dispose();

			// Each failed batch's message is on its own line of the exception text.
			if (sbErrors.Length > 0)
            {
                throw new System.ApplicationException(sbErrors.ToString ());
            }
		}

	}

}
