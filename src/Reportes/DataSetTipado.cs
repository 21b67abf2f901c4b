/*
 * Common parts of the report DataSets: a typed table declares its columns, and a table adapter
 * fills one with its parameterised T-SQL on the connection the caller assigns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace CarWash.Reportes
{
    public class TablaTipada : DataTable
    {
        protected TablaTipada(string nombre) : base(nombre)
        {
        }

        protected void Columnas(Type tipo, params string[] nombres)
        {
            foreach (string nombre in nombres)
                Columns.Add(nombre, tipo);
        }
    }

    public class AdaptadorTabla : Component
    {
        private readonly string sql;

        protected AdaptadorTabla(string sql)
        {
            this.sql = sql;
            ClearBeforeFill = true;
        }

        public SqlConnection Connection { get; set; }
        public bool ClearBeforeFill { get; set; }

        /// <summary>parametros: pairs of name (with @) and value.</summary>
        protected int Llenar(DataTable tabla, params object[] parametros)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, Connection))
            {
                for (int i = 0; i < parametros.Length; i += 2)
                    adapter.SelectCommand.Parameters.AddWithValue((string)parametros[i], parametros[i + 1]);
                if (ClearBeforeFill)
                    tabla.Clear();
                return adapter.Fill(tabla);
            }
        }
    }
}
