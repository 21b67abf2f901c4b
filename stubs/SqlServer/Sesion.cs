// Stand-in for SQL Server: one client session, run on its own PostgreSQL connection. Executes the
// statements of a batch one by one (DECLARE/SET/IF handled here, the rest translated) and writes
// the results as TDS tokens, typed as SQL Server types them.
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer;

sealed class Sesion : IContexto, IDisposable
{
    // The login's language is Spanish, as the users' servers: date text is read day before month (DateStyle DMY).
    public static string CadenaPg = "Host=127.0.0.1;Port=5432;Database=carwash;Username=carwash;Password=carwash;Search Path=public,tsql,sys;Pooling=false;Timeout=30;Command Timeout=0;Include Error Detail=true;Options=-c lock_timeout=30000 -c DateStyle=ISO,DMY";
    readonly NpgsqlConnection pg;
    public Tokens Salida = new();
    public readonly List<string> Errores = new();
    Dictionary<string, string> vars = new();
    readonly Dictionary<string, List<Token>> tipos = new();
    bool fmtOnly, browse, nocount, rpc;
    int nivel; long descriptor, siguiente;
    public long FilasUltima { get; private set; }
    public bool EnTransaccion => nivel > 0;

    public Sesion()
    {
        pg = new NpgsqlConnection(CadenaPg);
        pg.Open();
    }

    public void Dispose() => pg.Dispose();

    // ---------- batches ----------
    public void Lote(string sql, Dictionary<string, string> parametros, bool esRpc)
    {
        rpc = esRpc; vars = parametros ?? new();
        bool fmt = fmtOnly, br = browse;
        int error = 0;
        try
        {
            // The first error ends the batch here. SQL Server goes on with the next statement
            // after most statement-level errors, such as a key violation, unless XACT_ABORT is ON.
            foreach (var s in Lotes.Partir(Lexico.Tokens(sql))) Ejecutar(s);
        }
        catch (Exception ex) { error = Error(ex); }
        if (esRpc)
        {
            fmtOnly = fmt; browse = br;
            Salida.ReturnStatus(error == 0 ? 0 : -6);
            Salida.Done(0xFE, error == 0 ? 0 : Tokens.Error, 0, 0);
        }
        else Salida.Done(0xFD, error == 0 ? 0 : Tokens.Error, 0, 0);
    }

    public int Error(Exception ex)
    {
        int num = 50000; string msg = ex.Message;
        if (ex is SqlError se) num = se.Numero;
        else if (ex is PostgresException pe)
        {
            msg = pe.MessageText + (pe.Detail != null ? " " + pe.Detail : "");
            num = pe.SqlState switch { "23505" => 2627, "23503" => 547, "42P01" => 208, "42703" => 207, "42601" => 102, "23502" => 515, "22P02" => 245, "22012" => 8134, _ => 50000 };
        }
        else if (ex is NotSupportedException || ex is FormatException || ex is ArgumentOutOfRangeException || ex is InvalidOperationException) num = 102;
        else Console.Error.WriteLine(ex);
        // Every error goes out with severity 16 and PostgreSQL's own message text; only the number
        // is mapped to SQL Server's.
        Salida.Mensaje(true, num, 16, msg);
        Errores.Add(msg);
        return num;
    }

    void Hecho(int comando, long filas, bool cuenta)
    {
        int estado = Tokens.Mas | (cuenta && !nocount ? Tokens.Cuenta : 0);
        Salida.Done(rpc ? (byte)0xFF : (byte)0xFD, estado, comando, filas);
    }

    void Ejecutar(Sentencia s)
    {
        if (s.Bloque != null) { foreach (var x in s.Bloque) Ejecutar(x); return; }
        if (s.Condicion != null)
        {
            var t = new List<Token> { P("SELECT"), P("CASE"), P("WHEN") };
            t.AddRange(s.Condicion); t.AddRange(new[] { P("THEN"), new Token(Tk.Numero, "1"), P("ELSE"), new Token(Tk.Numero, "0"), P("END") });
            bool si = Convert.ToInt32(Escalar(Traductor.Traducir(t, this).Sql)) == 1;
            var rama = si ? s.Entonces : s.SiNo;
            if (rama != null) Ejecutar(rama);
            return;
        }
        Simple(s.T);
    }

    static Token P(string w) => new(Tk.Palabra, w);

    void Simple(List<Token> t)
    {
        switch (t[0].Texto.ToUpperInvariant())
        {
            case "SET": Set(t); return;
            case "DECLARE": Declarar(t); return;
            // These do nothing here: USE does not change the database, PRINT sends no message and
            // RETURN does not end the batch, as each does in SQL Server.
            case "USE": case "PRINT": case "GRANT": case "RETURN": case "GO": return;
            case "BEGIN": Comenzar(true); return;
            case "COMMIT": Confirmar(true); return;
            // Any savepoint name after ROLLBACK is ignored, so the whole transaction is undone,
            // whereas SQL Server goes back only to that savepoint.
            case "ROLLBACK": Deshacer(true); return;
            case "BACKUP": Respaldar(t); return;
            case "EXEC": case "EXECUTE":
                // Every EXEC fails with error 2812, even for a procedure that exists in the
                // database, since this stub runs no stored procedure.
                throw new SqlError(2812, "Could not find stored procedure '" + (t.Count > 1 ? t[^1].Texto : "") + "'.");
            case "SELECT":
                if (t.Count > 2 && t[1].Tipo == Tk.Variable && t[2].EsOp("=")) { SelectAsigna(t); return; }
                break;
        }
        var tr = Traductor.Traducir(t, this);
        if (tr.Sql == null) { Hecho(0, 0, false); return; }
        Correr(tr, t[0].Texto.ToUpperInvariant());
    }

    // ---------- running translated SQL ----------
    void Correr(Traduccion tr, string verbo)
    {
        bool consulta = verbo == "SELECT";
        if (fmtOnly && !consulta) { Hecho(0, 0, false); return; }
        int comando = verbo switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        Protegido(() =>
        {
            using var cmd = new NpgsqlCommand(tr.Sql, pg);
            using var r = cmd.ExecuteReader(fmtOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default);
            if (r.FieldCount > 0)
            {
                long n = Resultado(r);
                FilasUltima = n; Hecho(0xC1, n, true);
            }
            else
            {
                long n = r.RecordsAffected; r.Dispose(); FilasUltima = Math.Max(n, 0);
                Hecho(comando, Math.Max(n, 0), comando != 0);
            }
            foreach (var d in tr.Despues) { using var c = new NpgsqlCommand(d, pg); c.ExecuteNonQuery(); }
        });
        if (tr.Ddl) Nombres.Clear();
    }

    /// <summary>Runs an action; inside a transaction a failing statement is undone alone, as SQL Server does.</summary>
    void Protegido(Action a)
    {
        if (nivel == 0) { a(); return; }
        Pg("SAVEPOINT tsql_sentencia");
        try { a(); Pg("RELEASE SAVEPOINT tsql_sentencia"); }
        catch { Pg("ROLLBACK TO SAVEPOINT tsql_sentencia"); throw; }
    }

    void Pg(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    object Escalar(string sql)
    {
        object v = null;
        Protegido(() => { using var c = new NpgsqlCommand(sql, pg); v = c.ExecuteScalar(); });
        return v;
    }

    long Resultado(NpgsqlDataReader r)
    {
        var esquema = r.GetColumnSchema();
        int n = r.FieldCount;
        var nombresPg = Enumerable.Range(0, n).Select(r.GetName).ToArray();
        var tiposNet = Enumerable.Range(0, n).Select(r.GetFieldType).ToArray();
        var filas = new List<object[]>();
        while (r.Read())
        {
            var v = new object[n];
            for (int i = 0; i < n; i++)
            {
                try { v[i] = r.GetValue(i); }
                catch (Exception) { v[i] = r.IsDBNull(i) ? DBNull.Value : r.GetFieldValue<string>(i); }
            }
            filas.Add(v);
        }
        r.Dispose();
        var cols = new List<Columna>(); var tablas = new List<string>(); var oids = new List<uint>();
        for (int i = 0; i < n; i++)
        {
            var e = esquema[i]; var c = new Columna();
            string nombre = nombresPg[i];
            uint oid = e.TableOID; int att = e.ColumnAttributeNumber ?? 0;
            var info = oid != 0 && att > 0 ? Nombres.De(pg, oid) : null;
            string baseCol = info != null && info.Columnas.TryGetValue(att, out var bc) ? bc : null;
            if (nombre.Length > 0 && nombre[0] == Traductor.Marca) nombre = nombre[1..];
            else if (baseCol != null) nombre = baseCol;
            else if (nombre == "?column?") nombre = "";
            else if (oid == 0 && Nombres.Global(pg).TryGetValue(nombre, out var g)) nombre = g;
            c.Nombre = nombre;
            c.Expresion = baseCol == null;
            if (baseCol != null) { c.Nulo = !info.NoNulas.Contains(att) || filas.Any(f => f[i] is DBNull); c.Identidad = info.Identidad.Contains(att); }
            if (baseCol != null)
            {
                int k = oids.IndexOf(oid);
                if (k < 0) { oids.Add(oid); tablas.Add(info.Tabla); k = oids.Count - 1; }
                c.Tabla = k + 1; c.Llave = info.Llave.Contains(att);
                if (!baseCol.Equals(nombre, StringComparison.Ordinal)) c.ColumnaBase = baseCol;
            }
            var tipo = tiposNet[i];
            if (tipo == typeof(int)) c.Tipo = TipoCol.Int4;
            else if (tipo == typeof(short)) c.Tipo = TipoCol.Int2;
            else if (tipo == typeof(long))
                c.Tipo = (info == null || info.Tipo != 'r') && filas.All(f => f[i] is DBNull || (long)f[i] is >= int.MinValue and <= int.MaxValue) ? TipoCol.Int4 : TipoCol.Int8;
            else if (tipo == typeof(bool)) c.Tipo = TipoCol.Bit;
            else if (tipo == typeof(decimal))
            {
                c.Tipo = TipoCol.Decimal;
                if (e.NumericPrecision is int p && p > 0) { c.Precision = (byte)Math.Min(p, 38); c.Escala = (byte)(e.NumericScale ?? 0); }
                else c.Escala = (byte)Math.Min(filas.Select(f => f[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max(), 18);
            }
            else if (tipo == typeof(double)) c.Tipo = TipoCol.Float;
            else if (tipo == typeof(float)) c.Tipo = TipoCol.Real;
            else if (tipo == typeof(DateTime) || tipo == typeof(DateTimeOffset) || tipo == typeof(DateOnly)) c.Tipo = TipoCol.DateTime;
            else if (tipo == typeof(Guid)) c.Tipo = TipoCol.Guid;
            else if (tipo == typeof(byte[])) c.Tipo = filas.Any(f => f[i] is byte[] b && b.Length > 8000) ? TipoCol.VarBinaryMax : TipoCol.VarBinary;
            else
            {
                foreach (var f in filas) if (f[i] is not DBNull and not string) f[i] = Tokens.Texto(f[i]);
                // Every remaining type, char and varchar included, is sent as nvarchar, or as
                // nvarchar(max) when a value passes 4000 characters, whereas SQL Server sends each
                // column's declared type.
                c.Tipo = filas.Any(f => f[i] is string s && s.Length > 4000) ? TipoCol.NVarCharMax : TipoCol.NVarChar;
            }
            cols.Add(c);
        }
        Salida.Metadatos(cols, browse ? tablas : null);
        foreach (var f in filas) Salida.Fila(cols, f);
        return filas.Count;
    }

    // ---------- variables and SET ----------
    public string Variable(string nombre) => vars.TryGetValue(nombre, out var v) ? v : null;

    void Declarar(List<Token> t)
    {
        foreach (var parte in Partir(t, 1))
        {
            string nombre = parte[0].Texto.ToLowerInvariant();
            int k = 1; if (k < parte.Count && parte[k].Es("AS")) k++;
            int igual = parte.FindIndex(x => x.EsOp("="));
            var tipo = parte.GetRange(k, (igual < 0 ? parte.Count : igual) - k);
            if (tipo.Count > 0 && tipo[0].Es("TABLE")) throw new SqlError(102, "Variables de tabla no soportadas por el sustituto.");
            tipos[nombre] = tipo;
            vars[nombre] = igual < 0 ? "NULL" : Evaluar(tipo, parte.GetRange(igual + 1, parte.Count - igual - 1));
        }
        Hecho(0, 0, false);
    }

    static List<List<Token>> Partir(List<Token> t, int desde)
    {
        var r = new List<List<Token>> { new() }; int d = 0;
        for (int i = desde; i < t.Count; i++)
        {
            if (t[i].EsOp("(")) d++; else if (t[i].EsOp(")")) d--;
            if (d == 0 && t[i].EsOp(",")) { r.Add(new()); continue; }
            r[^1].Add(t[i]);
        }
        return r;
    }

    string Evaluar(List<Token> tipo, List<Token> expr)
    {
        var t = new List<Token> { P("SELECT") };
        if (tipo != null && tipo.Count > 0)
        {
            t.Add(P("CONVERT")); t.Add(new Token(Tk.Op, "(")); t.AddRange(tipo); t.Add(new Token(Tk.Op, ","));
            t.AddRange(expr); t.Add(new Token(Tk.Op, ")"));
        }
        else t.AddRange(expr);
        return Literal(Escalar(Traductor.Traducir(t, this).Sql));
    }

    static string Literal(object v) => v switch
    {
        null or DBNull => "NULL",
        string s => Lector.Cadena(s),
        bool b => b ? "true" : "false",
        DateTime f => Lector.Lit(f),
        double d => d.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + "::float8",
        Guid g => "'" + g + "'::uuid",
        byte[] b => "'\\x" + Convert.ToHexString(b) + "'::bytea",
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => Lector.Cadena(v.ToString())
    };

    void SelectAsigna(List<Token> t)
    {
        var asignados = new List<string>(); var nueva = new List<Token> { t[0] };
        int d = 0, i = 1; bool inicioItem = true;
        for (; i < t.Count; i++)
        {
            if (d == 0 && (t[i].Es("FROM") || t[i].Es("WHERE") || t[i].Es("ORDER"))) break;
            if (inicioItem && t[i].Tipo == Tk.Variable && i + 1 < t.Count && t[i + 1].EsOp("=")) { asignados.Add(t[i].Texto.ToLowerInvariant()); i++; inicioItem = false; continue; }
            if (t[i].EsOp("(")) d++; else if (t[i].EsOp(")")) d--;
            inicioItem = d == 0 && t[i].EsOp(",");
            nueva.Add(t[i]);
        }
        nueva.AddRange(t.Skip(i));
        Protegido(() =>
        {
            using var c = new NpgsqlCommand(Traductor.Traducir(nueva, this).Sql, pg);
            using var r = c.ExecuteReader();
            while (r.Read()) for (int k = 0; k < asignados.Count; k++) vars[asignados[k]] = Literal(r.GetValue(k));
        });
        Hecho(0, 0, false);
    }

    void Set(List<Token> t)
    {
        if (t.Count > 1 && t[1].Tipo == Tk.Variable)
        {
            string nombre = t[1].Texto.ToLowerInvariant();
            if (!vars.ContainsKey(nombre)) throw new SqlError(137, $"Must declare the scalar variable \"{t[1].Texto}\".");
            vars[nombre] = Evaluar(tipos.GetValueOrDefault(nombre), t.GetRange(3, t.Count - 3));
            Hecho(0, 0, false); return;
        }
        string opcion = t.Count > 1 ? t[1].Texto.ToUpperInvariant() : "";
        bool on = t[^1].Es("ON");
        // Only these three options act. Any other SET option, such as XACT_ABORT, DATEFORMAT or
        // IDENTITY_INSERT, is accepted and ignored, whereas SQL Server applies it.
        switch (opcion)
        {
            case "NOCOUNT": nocount = on; break;
            case "FMTONLY": fmtOnly = on; break;
            case "NO_BROWSETABLE": browse = on; break;
        }
        Hecho(0, 0, false);
    }

    static string Q(string n) => "\"" + n.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

    public List<string> Llave(string tabla) => Nombres.Llaves.GetOrAdd(tabla.ToLowerInvariant(), _ => Columnas("SELECT a.attname FROM pg_index x JOIN pg_attribute a ON a.attrelid = x.indrelid AND a.attnum = ANY (x.indkey) WHERE x.indrelid = to_regclass(@t) AND x.indisprimary ORDER BY a.attnum", tabla));

    public List<string> ColumnasInsertables(string tabla) => Columnas("SELECT attname FROM pg_attribute WHERE attrelid = to_regclass(@t) AND attnum > 0 AND NOT attisdropped AND attidentity = '' AND attgenerated = '' ORDER BY attnum", tabla);

    List<string> Columnas(string sql, string tabla)
    {
        var r = new List<string>();
        using var c = new NpgsqlCommand(sql, pg);
        c.Parameters.AddWithValue("t", Q(tabla));
        using var rd = c.ExecuteReader();
        while (rd.Read()) r.Add(rd.GetString(0));
        return r;
    }

    // ---------- transactions ----------
    public void Comenzar(bool sql)
    {
        if (nivel++ == 0)
        {
            Pg("BEGIN");
            descriptor = ++siguiente + ((long)Environment.ProcessId << 32);
            Salida.EnvChangeBytes(8, BitConverter.GetBytes(descriptor), Array.Empty<byte>());
        }
        if (sql) Hecho(0, 0, false);
    }

    public void Confirmar(bool sql)
    {
        if (nivel == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--nivel == 0)
        {
            Pg("COMMIT");
            Salida.EnvChangeBytes(9, Array.Empty<byte>(), BitConverter.GetBytes(descriptor));
        }
        if (sql) Hecho(0, 0, false);
    }

    public void Deshacer(bool sql)
    {
        if (nivel == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        nivel = 0;
        Pg("ROLLBACK");
        Salida.EnvChangeBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(descriptor));
        if (sql) Hecho(0, 0, false);
    }

    public void Reiniciar()
    {
        if (nivel > 0) { nivel = 0; try { Pg("ROLLBACK"); } catch { } }
        fmtOnly = browse = nocount = false; tipos.Clear();
        try { Pg("RESET DateStyle"); } catch { }
    }

    // ---------- BACKUP DATABASE x TO DISK = 'file' | @variable, outside a transaction ----------
    void Respaldar(List<Token> t)
    {
        int to = t.FindIndex(x => x.Es("TO"));
        var archivo = to > 0 && t.Count > to + 3 && t[to + 1].Es("DISK") && t[to + 2].EsOp("=") ? t[to + 3] : null;
        if (archivo == null || (archivo.Tipo != Tk.Cadena && archivo.Tipo != Tk.Variable))
            throw new SqlError(102, "Incorrect syntax near '" + (to > 0 && t.Count > to + 1 ? t[to + 1].Texto : "TO") + "'.");
        if (EnTransaccion) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
        string ruta = archivo.Tipo == Tk.Cadena ? archivo.Texto : Variable(archivo.Texto.ToLowerInvariant()).Trim('\'').Replace("''", "'");
        var b = new NpgsqlConnectionStringBuilder(CadenaPg);
        // No format option is passed, so pg_dump writes plain SQL text, not a SQL Server backup
        // set, and RESTORE DATABASE cannot read the file.
        var psi = new ProcessStartInfo("pg_dump") { RedirectStandardError = true, UseShellExecute = false };
        foreach (var a in new[] { "-h", b.Host, "-p", b.Port.ToString(), "-U", b.Username, "-d", b.Database, "-f", ruta }) psi.ArgumentList.Add(a);
        psi.Environment["PGPASSWORD"] = b.Password;
        using var p = Process.Start(psi);
        string err = p.StandardError.ReadToEnd(); p.WaitForExit();
        if (p.ExitCode != 0) throw new SqlError(3201, "Cannot open backup device '" + ruta + "'. " + err.Trim());
        Salida.Mensaje(false, 3014, 0, "BACKUP DATABASE successfully processed.");
        Hecho(0, 0, false);
    }
}

/// <summary>Spelling of table and column names (kept in PostgreSQL comments), by table OID.</summary>
static class Nombres
{
    public sealed class Info { public string Tabla; public char Tipo; public Dictionary<int, string> Columnas = new(); public HashSet<int> NoNulas = new(), Identidad = new(), Llave = new(); }
    static readonly ConcurrentDictionary<uint, Info> cache = new();
    static Dictionary<string, string> global;
    public static readonly ConcurrentDictionary<string, List<string>> Llaves = new();
    public static void Clear() { cache.Clear(); Llaves.Clear(); global = null; }

    /// <summary>Spelling of any column name of the schema (for results without a base table, as UNIONs).</summary>
    public static Dictionary<string, string> Global(NpgsqlConnection pg)
    {
        var g = global;
        if (g != null) return g;
        g = new();
        using var c = new NpgsqlCommand(@"SELECT a.attname, d.description FROM pg_description d
            JOIN pg_attribute a ON a.attrelid = d.objoid AND a.attnum = d.objsubid
            JOIN pg_class c ON c.oid = d.objoid JOIN pg_namespace n ON n.oid = c.relnamespace
            WHERE n.nspname = 'public' AND d.objsubid > 0 ORDER BY c.relkind", pg);
        using var r = c.ExecuteReader();
        while (r.Read()) g.TryAdd(r.GetString(0), r.GetString(1));
        return global = g;
    }

    public static Info De(NpgsqlConnection pg, uint oid)
    {
        if (cache.TryGetValue(oid, out var i)) return i;
        i = new Info();
        using (var c = new NpgsqlCommand(@"SELECT coalesce(obj_description(c.oid, 'pg_class'), c.relname), c.relkind, a.attnum, coalesce(col_description(c.oid, a.attnum), a.attname),
              a.attnotnull, a.attidentity <> '', EXISTS (SELECT 1 FROM pg_index x WHERE x.indrelid = c.oid AND x.indisprimary AND a.attnum = ANY (x.indkey))
            FROM pg_class c JOIN pg_attribute a ON a.attrelid = c.oid WHERE c.oid = @o AND a.attnum > 0 AND NOT a.attisdropped", pg))
        {
            c.Parameters.AddWithValue("o", NpgsqlDbType.Oid, oid);
            using var r = c.ExecuteReader();
            while (r.Read())
            {
                i.Tabla = r.GetString(0); i.Tipo = r.GetChar(1); int a = r.GetInt16(2); i.Columnas[a] = r.GetString(3);
                if (r.GetBoolean(4)) i.NoNulas.Add(a);
                if (r.GetBoolean(5)) i.Identidad.Add(a);
                if (r.GetBoolean(6)) i.Llave.Add(a);
            }
        }
        cache[oid] = i;
        return i;
    }
}
