// Stand-in for the maker's DNet.Tools library (Database), written from the program's callers only.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DNet.Tools
{
    /// <summary>
    /// Acceso a SQL Server por System.Data.SqlClient. La cadena de conexión es la que recibe el
    /// primer new Database(string); vale para todo el proceso.
    /// </summary>
    public class Database
    {
        private const string ConsultaOrigen = "DNet.Consulta";
        private static string _cadena;
        private SqlConnection _conexion;
        private SqlTransaction _transaccion;

        public Database() { }

        public Database(string cadenaConexion)
        {
            if (_cadena == null) _cadena = cadenaConexion;
        }

        public static string GetConnectionString { get { return _cadena; } }

        /// <summary>Llave del último renglón insertado por esta instancia (@@IDENTITY).</summary>
        public int LastIdentity { get; private set; }

        #region Lectura

        /// <summary>Primera columna del primer renglón como texto; "" si no hay renglón o es NULL.</summary>
        public string GetOne(string sql) { return GetOne(sql, null); }

        public string GetOne(string sql, Hashtable parametros)
        {
            object valor = Ejecutar(sql, parametros, c => c.ExecuteScalar());
            if (valor == null || valor is DBNull) return "";
            if (valor is decimal || valor is double || valor is float) return Convert.ToString(valor, CultureInfo.InvariantCulture);
            return valor.ToString();
        }

        public DataRowView GetRowView(string sql) { return GetRowView(sql, null); }

        /// <summary>Primer renglón, o null si no hay.</summary>
        public DataRowView GetRowView(string sql, Hashtable parametros)
        {
            DataView vista = GetView(sql, parametros);
            return vista.Count > 0 ? vista[0] : null;
        }

        public DataView GetView(string sql) { return GetView(sql, null); }

        public DataView GetView(string sql, Hashtable parametros)
        {
            return Llenar(sql, parametros).DefaultView;
        }

        public DataTable GetTable(string sql) { return GetTable(sql, true); }

        /// <summary>
        /// Con actualizable la tabla recuerda su consulta para que UpdateTable escriba sus cambios;
        /// sin él es solo de lectura.
        /// </summary>
        public DataTable GetTable(string sql, bool actualizable)
        {
            DataTable tabla = Llenar(sql, null);
            if (actualizable) tabla.ExtendedProperties[ConsultaOrigen] = sql;
            return tabla;
        }

        private DataTable Llenar(string sql, Hashtable parametros)
        {
            return Ejecutar(sql, parametros, c =>
            {
                DataTable tabla = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(c)) da.Fill(tabla);
                return tabla;
            });
        }

        #endregion

        #region Escritura

        /// <summary>
        /// Escribe los renglones agregados, modificados y borrados en la tabla de la que se leyó
        /// (SqlCommandBuilder sobre la consulta original). La llave de cada renglón insertado
        /// queda en LastIdentity y en su columna de identidad.
        /// </summary>
        public void UpdateTable(DataTable tabla)
        {
            if (tabla == null || tabla.GetChanges() == null) return;
            string sql = tabla.ExtendedProperties[ConsultaOrigen] as string;
            if (sql == null) throw new InvalidOperationException("La tabla '" + tabla.TableName + "' no se leyó para actualizarse.");
            Ejecutar(sql, null, c =>
            {
                using (SqlDataAdapter da = new SqlDataAdapter(c))
                using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
                {
                    cb.ConflictOption = ConflictOption.OverwriteChanges;
                    da.RowUpdating += (s, e) => { if (e.Command != null) e.Command.Transaction = c.Transaction; };
                    da.RowUpdated += (s, e) =>
                    {
                        if (e.StatementType != StatementType.Insert || e.Status != UpdateStatus.Continue) return;
                        object id = Identidad(c);
                        if (id is DBNull) return;
                        LastIdentity = Convert.ToInt32(id);
                        // La identidad va a la primera columna que el INSERT dejó fuera.
                        foreach (DataColumn col in e.Row.Table.Columns)
                        {
                            if (e.Row[col] is DBNull && !e.Command.Parameters.Cast<SqlParameter>().Any(p => p.SourceColumn == col.ColumnName))
                            {
                                if (col.DataType == typeof(int)) e.Row[col] = LastIdentity;
                                break;
                            }
                        }
                    };
                    da.Update(tabla);
                }
                return 0;
            });
        }

        /// <summary>
        /// Inserta (llave "pk" + tabla vacía o 0) o actualiza por su llave un renglón con los valores
        /// de la colección cuyas llaves son columnas de la tabla. "" es NULL en columnas no de texto.
        /// </summary>
        public void QuickUpdate(string tabla, NameValueCollection valores)
        {
            DataTable esquema = Llenar("SELECT TOP 0 * FROM " + tabla, null);
            DataColumn llave = esquema.Columns["pk" + tabla];
            string id = llave == null ? null : valores[llave.ColumnName];
            bool nuevo = string.IsNullOrEmpty(id) || id == "0";
            using (SqlCommand cmd = new SqlCommand())
            {
                var columnas = new System.Collections.Generic.List<string>();
                foreach (string k in valores.AllKeys)
                {
                    DataColumn col = esquema.Columns[k];
                    if (col == null || col == llave) continue;
                    columnas.Add(col.ColumnName);
                    cmd.Parameters.AddWithValue("@p" + columnas.Count, Valor(valores[k], col.DataType));
                }
                if (nuevo)
                {
                    cmd.CommandText = "INSERT INTO " + tabla + " (" + string.Join(", ", columnas.Select(n => "[" + n + "]")) + ") VALUES ("
                        + string.Join(", ", columnas.Select((n, i) => "@p" + (i + 1))) + ")";
                }
                else
                {
                    cmd.CommandText = "UPDATE " + tabla + " SET " + string.Join(", ", columnas.Select((n, i) => "[" + n + "] = @p" + (i + 1)))
                        + " WHERE [" + llave.ColumnName + "] = @llave";
                    cmd.Parameters.AddWithValue("@llave", Valor(id, llave.DataType));
                }
                Ejecutar(cmd, c =>
                {
                    c.ExecuteNonQuery();
                    if (nuevo) LastIdentity = Convert.ToInt32(Identidad(c));
                    return 0;
                });
            }
        }

        /// <summary>Agrega la entrada o reemplaza la existente.</summary>
        public void ForceValue(string llave, string valor, NameValueCollection valores)
        {
            valores[llave] = valor;
        }

        private static object Valor(string texto, Type tipo)
        {
            if (tipo == typeof(string)) return texto ?? (object)DBNull.Value;
            if (string.IsNullOrEmpty(texto)) return DBNull.Value;
            if (tipo == typeof(bool)) return texto == "1" || bool.Parse(texto);
            if (tipo == typeof(TimeSpan)) return TimeSpan.Parse(texto);
            if (tipo == typeof(DateTime)) return DateTime.Parse(texto, CultureInfo.CurrentCulture);
            if (tipo.IsPrimitive || tipo == typeof(decimal)) return Convert.ChangeType(CleanMoney(texto), tipo);
            return Convert.ChangeType(texto, tipo, CultureInfo.CurrentCulture);
        }

        private object Identidad(SqlCommand origen)
        {
            using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", origen.Connection, origen.Transaction))
                return cmd.ExecuteScalar();
        }

        #endregion

        #region Transacciones

        public void BeginTransaction()
        {
            _conexion = new SqlConnection(_cadena);
            _conexion.Open();
            _transaccion = _conexion.BeginTransaction();
        }

        public void ExecuteTransaction(string sql)
        {
            if (_transaccion == null) throw new InvalidOperationException("No hay una transacción abierta.");
            Ejecutar(sql, null, c => c.ExecuteNonQuery());
        }

        public void Commit()
        {
            try { _transaccion.Commit(); }
            finally { Cerrar(); }
        }

        public void RollBack()
        {
            try { if (_transaccion != null && _transaccion.Connection != null) _transaccion.Rollback(); }
            finally { Cerrar(); }
        }

        private void Cerrar()
        {
            if (_conexion != null) _conexion.Dispose();
            _conexion = null;
            _transaccion = null;
        }

        #endregion

        /// <summary>Corre el comando en la transacción abierta o en una conexión propia.</summary>
        private T Ejecutar<T>(string sql, Hashtable parametros, Func<SqlCommand, T> accion)
        {
            using (SqlCommand cmd = new SqlCommand(sql))
            {
                if (parametros != null)
                {
                    foreach (DictionaryEntry p in parametros)
                    {
                        // El nombre se toma como lo escribe la consulta: "pkventa" sirve para "@pkVenta".
                        string nombre = "@" + p.Key.ToString().TrimStart('@');
                        Match m = Regex.Match(sql, Regex.Escape(nombre) + @"\b", RegexOptions.IgnoreCase);
                        cmd.Parameters.AddWithValue(m.Success ? m.Value : nombre, p.Value ?? DBNull.Value);
                    }
                }
                return Ejecutar(cmd, accion);
            }
        }

        private T Ejecutar<T>(SqlCommand cmd, Func<SqlCommand, T> accion)
        {
            if (_transaccion != null)
            {
                cmd.Connection = _conexion;
                cmd.Transaction = _transaccion;
                return accion(cmd);
            }
            using (SqlConnection cn = new SqlConnection(_cadena))
            {
                cn.Open();
                cmd.Connection = cn;
                return accion(cmd);
            }
        }

        #region Utilerías

        public static string NotNull(object valor)
        {
            return valor == null || valor is DBNull ? "" : valor.ToString();
        }

        /// <summary>Entero del valor (un decimal se trunca); null, DBNull, "" o texto no numérico dan 0.</summary>
        public static int NotNullInt(object valor)
        {
            if (valor == null || valor is DBNull) return 0;
            if (valor is string)
            {
                int i;
                if (int.TryParse((string)valor, out i)) return i;
                decimal d;
                return decimal.TryParse((string)valor, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
            }
            try { return (int)Convert.ToDecimal(valor); }
            catch (Exception) { return 0; }
        }

        /// <summary>Decimal del valor; null, DBNull, "" o texto no numérico dan 0.</summary>
        public static decimal NotNullDec(object valor)
        {
            if (valor == null || valor is DBNull) return 0;
            if (valor is string)
            {
                decimal d;
                if (decimal.TryParse((string)valor, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                    || decimal.TryParse((string)valor, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
                return 0;
            }
            try { return Convert.ToDecimal(valor); }
            catch (Exception) { return 0; }
        }

        /// <summary>Texto para una literal '…' de SQL: comillas dobladas; null y DBNull dan "".</summary>
        public static string EscapeNotNull(object valor)
        {
            return NotNull(valor).Replace("'", "''");
        }

        /// <summary>Importe de un texto de moneda ("$1,234.50", "($5.00)", "-5"); vacío o inválido da 0.</summary>
        public static decimal CleanMoney(string texto)
        {
            decimal d;
            if (decimal.TryParse(texto, NumberStyles.Currency, CultureInfo.CurrentCulture, out d)) return d;
            string limpio = Regex.Replace(texto ?? "", @"[^\d\.\-]", "");
            return decimal.TryParse(limpio, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public static bool HasChanges(DataTable tabla)
        {
            return tabla != null && tabla.GetChanges() != null;
        }

        #endregion
    }
}
