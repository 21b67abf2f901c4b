// Stand-in for SQL Server: rewrites one T-SQL statement as PostgreSQL. Names are folded to lower
// case (PostgreSQL's unquoted form); the outer select list gets quoted aliases marked with \u0001
// that keep the spelling of the query, and CREATE TABLE/VIEW leave the spelling in comments.
using System.Text;

namespace SqlServer;

interface IContexto
{
    string Variable(string nombre);                 // literal of @nombre, or null
    List<string> ColumnasInsertables(string tabla);  // columns without identity, in order
    List<string> Llave(string tabla);                // primary key columns
    long FilasUltima { get; }
    bool EnTransaccion { get; }
}

sealed class Traduccion
{
    public string Sql;
    public List<string> Despues = new();   // statements run afterwards (comments with spellings)
    public bool Ddl;
}

sealed class Traductor
{
    public const char Marca = '\u0001';
    readonly List<Token> t;
    readonly IContexto ctx;
    readonly Traduccion res = new();

    Traductor(List<Token> t, IContexto ctx) { this.t = t; this.ctx = ctx; }

    public static Traduccion Traducir(List<Token> t, IContexto ctx)
    {
        var x = new Traductor(t, ctx);
        x.res.Sql = x.Sentencia();
        return x.res;
    }

    static readonly HashSet<string> Reservadas = new(StringComparer.OrdinalIgnoreCase)
    { "FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "INTO", "FOR", "OPTION", "ON", "JOIN",
      "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "AND", "OR", "NOT", "AS", "SELECT", "END", "THEN", "ELSE", "WHEN",
      "CASE", "IS", "NULL", "IN", "LIKE", "BETWEEN", "EXISTS", "DESC", "ASC", "BY", "DISTINCT", "TOP", "ALL", "SET", "VALUES" };

    static bool Ident(Token x) => x.Tipo == Tk.Nombre || (x.Tipo == Tk.Palabra && !Reservadas.Contains(x.Texto));
    static string Q(string n) => "\"" + n.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    static string Lit(string s) => "'" + s.Replace("\0", "").Replace("'", "''") + "'";

    string Sentencia()
    {
        var p = t[0].Texto.ToUpperInvariant();
        switch (p)
        {
            case "SELECT": return Consulta(0, t.Count, true, null);
            case "INSERT": return Insertar();
            case "DELETE":
                if (t.Count > 1 && !t[1].Es("FROM")) return "DELETE FROM " + Expr(1, t.Count);
                return Expr(0, t.Count);
            case "UPDATE": return Expr(0, t.Count);
            case "CREATE": case "ALTER": res.Ddl = true; return Crear();
            case "DROP": res.Ddl = true; return Expr(0, t.Count);
        }
        // Only SELECT, INSERT, DELETE, UPDATE, CREATE, ALTER and DROP are translated. Any other
        // statement that a real SQL Server would run, such as EXEC or DECLARE, throws
        // NotSupportedException here.
        throw new NotSupportedException("Sentencia no soportada: " + t[0].Texto);
    }

    // ---------- helpers over token ranges ----------
    int Cierre(int i)
    {
        int d = 0;
        for (int j = i; j < t.Count; j++)
        {
            if (t[j].EsOp("(")) d++;
            else if (t[j].EsOp(")") && --d == 0) return j;
        }
        throw new FormatException("Falta ')' en la sentencia");
    }

    List<(int a, int b)> Partes(int a, int b, Func<Token, bool> sep)
    {
        var r = new List<(int, int)>(); int d = 0, ini = a;
        for (int j = a; j < b; j++)
        {
            if (t[j].EsOp("(")) d++;
            else if (t[j].EsOp(")")) d--;
            else if (d == 0 && sep(t[j])) { r.Add((ini, j)); ini = j + 1; }
        }
        r.Add((ini, b));
        return r;
    }

    List<(int a, int b)> Args(int a, int b) => a >= b ? new() : Partes(a, b, x => x.EsOp(","));

    int BuscarNivel0(int a, int b, Func<Token, bool> f)
    {
        int d = 0;
        for (int j = a; j < b; j++)
        {
            if (t[j].EsOp("(")) d++;
            else if (t[j].EsOp(")")) d--;
            else if (d == 0 && f(t[j])) return j;
        }
        return -1;
    }

    static void Juntar(StringBuilder sb, string s)
    {
        if (s.Length == 0) return;
        if (sb.Length > 0 && sb[^1] != '.' && s[0] != '.' && sb[^1] != '(' && s[0] != ')' && s[0] != ',') sb.Append(' ');
        sb.Append(s);
    }

    /// <summary>Name of an object (table, view), without database and dbo parts.</summary>
    int Nombre(int i, out string nombre, out string escrito)
    {
        var partes = new List<Token> { t[i] }; i++;
        while (i + 1 < t.Count && t[i].EsOp(".")) { partes.Add(t[i + 1]); i += 2; }
        escrito = partes[^1].Texto;
        // Database and schema parts are dropped, except a sys schema, so dbo.X and another
        // schema's X name the same table. In SQL Server these are separate objects.
        nombre = partes.Count > 1 && partes[^2].Texto.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys." + Q(escrito) : Q(escrito);
        return i;
    }

    // ---------- expressions ----------
    string Expr(int a, int b)
    {
        var sb = new StringBuilder();
        for (int i = a; i < b;)
        {
            var x = t[i];
            switch (x.Tipo)
            {
                case Tk.Op:
                    if (x.EsOp("(") && i + 1 < b && t[i + 1].Es("SELECT"))
                    {
                        int j = Cierre(i);
                        Juntar(sb, "(" + Consulta(i + 1, j, false, null) + ")"); i = j + 1; continue;
                    }
                    Juntar(sb, x.Texto); i++; continue;
                case Tk.Cadena: Juntar(sb, Lit(x.Texto)); i++; continue;
                case Tk.Numero: Juntar(sb, x.Texto); i++; continue;
                case Tk.Hex: Juntar(sb, "'\\x" + x.Texto + "'::bytea"); i++; continue;
                case Tk.PuntoComa: i++; continue;
                case Tk.Variable: Juntar(sb, Variable(x.Texto)); i++; continue;
                case Tk.Nombre:
                    if (i + 1 < b && t[i + 1].EsOp(".") && EsPrefijo(i)) { i += 2; continue; }
                    Juntar(sb, Q(x.Texto)); i++; continue;
            }
            // words
            if (i + 1 < b && t[i + 1].EsOp(".") && EsPrefijo(i)) { i += 2; continue; }
            if (i + 1 < b && t[i + 1].EsOp("(") && !(i > 0 && t[i - 1].EsOp(".")))
            {
                int j = Cierre(i + 1);
                var f = Funcion(x.Texto.ToUpperInvariant(), i + 2, j);
                if (f != null) { Juntar(sb, f); i = j + 1; continue; }
            }
            if (x.Es("SELECT")) { Juntar(sb, Consulta(i, b, false, null)); i = b; continue; }
            // LIKE always becomes ILIKE, so matching is case-insensitive under every collation. In
            // SQL Server, LIKE follows the column's collation and is case-sensitive under a
            // case-sensitive one.
            if (x.Es("LIKE")) { Juntar(sb, "ILIKE"); i++; continue; }
            if (x.Es("CURRENT_TIMESTAMP")) { Juntar(sb, "tsql.getdate()"); i++; continue; }
            Juntar(sb, x.Texto.StartsWith('#') ? Q(x.Texto) : x.Texto); i++;
        }
        return sb.ToString();
    }

    bool EsPrefijo(int i) =>
        t[i].Texto.Equals("dbo", StringComparison.OrdinalIgnoreCase) ||
        (i + 3 < t.Count && t[i + 2].Texto.Equals("dbo", StringComparison.OrdinalIgnoreCase) && t[i + 3].EsOp(".")) ||
        (i + 3 < t.Count && t[i + 2].EsOp("."));   // db..table

    string Variable(string v)
    {
        switch (v.ToUpperInvariant())
        {
            case "@@IDENTITY": return "tsql.identidad()";
            // @@ROWCOUNT is fixed as a number when the statement is translated, so it cannot
            // reflect rows touched by earlier parts of the same translated statement.
            case "@@ROWCOUNT": return ctx.FilasUltima.ToString();
            case "@@TRANCOUNT": return ctx.EnTransaccion ? "1" : "0";
        }
        return ctx.Variable(v.ToLowerInvariant()) ?? throw new SqlError(137, $"Must declare the scalar variable \"{v}\".");
    }

    string Parte(int i) => Lit(t[i].Texto.ToLowerInvariant());

    string Funcion(string f, int a, int b)
    {
        var args = Args(a, b);
        string A(int k) => Expr(args[k].a, args[k].b);
        string Todos() => string.Join(", ", args.Select(x => Expr(x.a, x.b)));
        switch (f)
        {
            case "ISNULL": return "tsql.isnull(" + Todos() + ")";
            case "GETDATE": return "tsql.getdate()";
            case "DATEADD": return $"tsql.dateadd({Parte(args[0].a)}, {A(1)}, {A(2)})";
            case "DATEDIFF": return $"tsql.datediff({Parte(args[0].a)}, {A(1)}, {A(2)})";
            case "DATEPART": return $"tsql.datepart({Parte(args[0].a)}, {A(1)})";
            case "YEAR": case "MONTH": return $"tsql.datepart('{f.ToLowerInvariant()}', {A(0)})";
            case "SCOPE_IDENTITY": return "tsql.identidad()";
            case "OBJECT_ID": return "tsql.object_id(" + Todos() + ")";
            // Any third argument makes ROUND truncate, even a zero. SQL Server rounds when that
            // argument is 0 and truncates only when it is nonzero.
            case "ROUND": return args.Count >= 3 ? $"trunc(({A(0)})::numeric, {A(1)})" : $"round(({A(0)})::numeric, {A(1)})";
            case "CHAR": return $"chr({A(0)})";
            case "SUBSTRING": return "substring(" + Todos() + ")";
            case "CONVERT":
                return Conversion(args[0].a, args[0].b, A(1), args.Count > 2 ? A(2) : null);
            case "CAST":
                {
                    int k = BuscarNivel0(a, b, x => x.Es("AS"));
                    return Conversion(k + 1, b, Expr(a, k), null);
                }
        }
        return null;
    }

    static readonly HashSet<string> Cadenas = new(StringComparer.OrdinalIgnoreCase) { "varchar", "nvarchar", "char", "nchar", "text", "ntext", "sysname", "xml" };

    string Conversion(int ta, int tb, string expr, string estilo)
    {
        string n = t[ta].Texto.ToLowerInvariant();
        string est = estilo != null ? ", " + estilo : "";
        if (Cadenas.Contains(n))
        {
            string s = $"tsql.tostr({expr}{est})";
            if (ta + 2 < tb && t[ta + 1].EsOp("(") && t[ta + 2].Tipo == Tk.Numero) s = $"left({s}, {t[ta + 2].Texto})";
            return s;
        }
        switch (n)
        {
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return $"tsql.todatetime({expr}{est})";
            case "date": return $"(tsql.todatetime({expr}{est}))::date";
            case "time": return $"(tsql.todatetime({expr}{est}))::time";
            case "int": case "integer": case "smallint": case "tinyint": return $"tsql.toint({expr})";
            case "bigint": return $"(tsql.tonum({expr}))::bigint";
            case "bit": return $"tsql.tobit({expr})";
        }
        return $"CAST({expr} AS {Tipo(ta, tb, out _)})";
    }

    /// <summary>PostgreSQL type for a T-SQL type at t[a..b) (name plus optional arguments).</summary>
    string Tipo(int a, int b, out int fin)
    {
        string n = t[a].Texto.ToLowerInvariant(); int i = a + 1;
        string args = null;
        if (i < b && t[i].EsOp("(")) { int j = Cierre(i); args = string.Join("", t.GetRange(i + 1, j - i - 1).Select(x => x.Texto)); i = j + 1; }
        fin = i;
        switch (n)
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // tinyint maps to smallint, so negative values and values above 255 are stored. SQL
            // Server rejects them for tinyint.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "money": case "smallmoney": return "numeric(19,4)";
            case "decimal": case "numeric": case "dec": return "numeric(" + (args ?? "18,0") + ")";
            case "float": return args != null && int.TryParse(args, out var p) && p <= 24 ? "real" : "double precision";
            case "real": return "real";
            case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
            case "datetimeoffset": return "timestamptz";
            case "date": return "date";
            case "time": return "time";
            // Every string type becomes citext and loses its declared length, so an over-long
            // value is stored whole. SQL Server raises a truncation error when such a value is
            // inserted.
            case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml": case "sql_variant": return "citext";
            case "uniqueidentifier": return "uuid";
            case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return "bytea";
        }
        return t[a].Texto + (args != null ? "(" + args + ")" : "");
    }

    // ---------- queries ----------
    static bool FinDeLista(Token x) => x.Es("FROM") || x.Es("INTO") || x.Es("WHERE") || x.Es("GROUP") || x.Es("HAVING") ||
        x.Es("ORDER") || x.Es("UNION") || x.Es("EXCEPT") || x.Es("INTERSECT") || x.Es("OPTION") || x.Es("FOR");

    /// <summary>Translates a query expression (branches joined by UNION…, ORDER BY, TOP → LIMIT).</summary>
    string Consulta(int a, int b, bool externa, List<string> nombres)
    {
        int orden = -1, d = 0;
        var cortes = new List<int>();
        for (int j = a; j < b; j++)
        {
            if (t[j].EsOp("(")) d++;
            else if (t[j].EsOp(")")) d--;
            else if (d == 0 && (t[j].Es("UNION") || t[j].Es("EXCEPT") || t[j].Es("INTERSECT"))) { cortes.Add(j); orden = -1; }
            else if (d == 0 && t[j].Es("ORDER") && j + 1 < b && t[j + 1].Es("BY")) orden = j;
        }
        int finRamas = orden >= 0 ? orden : b;
        var sb = new StringBuilder();
        var alias = new List<string>();
        string limite = null;
        int ini = a;
        for (int r = 0; r <= cortes.Count; r++)
        {
            int fin = r < cortes.Count ? cortes[r] : finRamas;
            if (r > 0)
            {
                int k = cortes[r - 1]; var op = new StringBuilder(t[k].Texto.ToUpperInvariant());
                if (k + 1 < fin && t[k + 1].Es("ALL")) { op.Append(" ALL"); ini = k + 2; } else ini = k + 1;
                Juntar(sb, op.ToString());
            }
            bool parentesis = t[ini].EsOp("(");
            if (parentesis) { int j = Cierre(ini); Juntar(sb, "(" + Consulta(ini + 1, j, false, null) + ")"); continue; }
            Juntar(sb, Rama(ini, fin, externa && r == 0, r == 0 ? alias : null, r == 0 ? nombres : null, ref limite));
        }
        if (orden >= 0)
        {
            int fin = b; int off = BuscarNivel0(orden + 2, b, x => x.Es("OFFSET") || x.Es("FOR"));
            if (off >= 0) fin = off;
            var items = new List<string>();
            foreach (var (ia, ib) in Args(orden + 2, fin))
            {
                int e = ib; string dir = "ASC";
                if (t[e - 1].Es("ASC") || t[e - 1].Es("DESC")) { dir = t[e - 1].Texto.ToUpperInvariant(); e--; }
                string s;
                var al = e - ia == 1 && Ident(t[ia]) ? alias.FirstOrDefault(x => x.Equals(t[ia].Texto, StringComparison.OrdinalIgnoreCase)) : null;
                s = al != null ? (externa ? "\"" + Marca + al.Replace("\"", "\"\"") + "\"" : Q(al)) : Expr(ia, e);
                items.Add(s + " " + dir + (dir == "ASC" ? " NULLS FIRST" : " NULLS LAST"));
            }
            Juntar(sb, "ORDER BY " + string.Join(", ", items));
            if (off >= 0) Juntar(sb, Expr(off, b));
        }
        else if (externa) Juntar(sb, OrdenImplicito(a, finRamas, cortes));
        if (limite != null) Juntar(sb, "LIMIT " + limite);
        return sb.ToString();
    }

    /// <summary>Without ORDER BY SQL Server gives a UNION sorted (distinct sort) and a table read in its
    /// clustered key order; PostgreSQL gives no order, so that order is asked for explicitly.</summary>
    string OrdenImplicito(int a, int b, List<int> cortes)
    {
        if (cortes.Count > 0)
            return cortes.Any(k => t[k].Es("UNION") && !t[k + 1].Es("ALL")) ? "ORDER BY 1 NULLS FIRST" : "";
        if (BuscarNivel0(a, b, x => x.Es("GROUP") || x.Es("DISTINCT")) >= 0) return "";
        int f = BuscarNivel0(a, b, x => x.Es("FROM"));
        if (f < 0 || f + 1 >= b || !t[f + 1].EsIdent) return "";
        for (int k = a; k < f; k++)
            if (t[k].Tipo == Tk.Palabra && k + 1 < f && t[k + 1].EsOp("(") && t[k].Texto.ToUpperInvariant() is "COUNT" or "SUM" or "MIN" or "MAX" or "AVG") return "";
        int i = Nombre(f + 1, out _, out var escrito);
        string alias = escrito;
        if (i < b && t[i].Es("AS")) i++;
        if (i < b && Ident(t[i])) alias = t[i].Texto;
        var llave = ctx.Llave(escrito);
        return llave.Count == 0 ? "" : "ORDER BY " + string.Join(", ", llave.Select(c => Q(alias) + "." + Q(c)));
    }

    string Rama(int a, int b, bool externa, List<string> alias, List<string> nombres, ref string limite)
    {
        var sb = new StringBuilder("SELECT");
        int i = a + 1;
        if (i < b && (t[i].Es("DISTINCT") || t[i].Es("ALL"))) { sb.Append(' ').Append(t[i].Texto.ToUpperInvariant()); i++; }
        if (i < b && t[i].Es("TOP"))
        {
            i++; string n;
            if (t[i].EsOp("(")) { int j = Cierre(i); n = Expr(i + 1, j); i = j + 1; } else n = Expr(i, ++i);
            bool pct = i < b && t[i].Es("PERCENT"); if (pct) i++;
            // TOP n PERCENT sets no limit at all, so every row comes back. SQL Server returns only
            // that percentage of the rows.
            if (!pct && limite == null) limite = n;
        }
        int finLista = BuscarNivel0(i, b, FinDeLista); if (finLista < 0) finLista = b;
        var items = new List<string>();
        foreach (var (ia, ib) in Args(i, finLista)) items.Add(Item(ia, ib, externa, alias, nombres));
        sb.Append(' ').Append(string.Join(", ", items));
        if (finLista < b) Juntar(sb, Expr(finLista, b));
        return sb.ToString();
    }

    string Item(int a, int b, bool externa, List<string> alias, List<string> nombres)
    {
        int n = b - a;
        if (t[b - 1].EsOp("*")) { nombres?.Add(null); return Expr(a, b); }
        if (t[a].Tipo == Tk.Variable && n > 1 && t[a + 1].EsOp("="))
            throw new SqlError(141, "SELECT que asigna variables no está soportado por el sustituto.");
        string nombre = null; int e = b;
        if (n >= 3 && Ident(t[a]) && t[a + 1].EsOp("=")) { nombre = t[a].Texto; a += 2; }
        else if (n >= 3 && t[b - 2].Es("AS") && (Ident(t[b - 1]) || t[b - 1].Tipo == Tk.Cadena)) { nombre = t[b - 1].Texto; e = b - 2; }
        else if (n >= 2 && (t[b - 1].Tipo == Tk.Nombre || (Ident(t[b - 1]) && !t[b - 1].Es("END"))) && !t[b - 2].EsOp(".")
                 && !(t[b - 2].Tipo == Tk.Op && !t[b - 2].EsOp(")")) && !t[b - 2].Es("AS")) { nombre = t[b - 1].Texto; e = b - 1; }
        else if (t[b - 1].EsIdent && (n == 1 || t[b - 2].EsOp("."))) nombre = t[b - 1].Texto;
        nombres?.Add(nombre);
        string s = Expr(a, e);
        if (nombre != null) alias?.Add(nombre);
        if (externa) return s + " AS \"" + Marca + (nombre ?? "").Replace("\"", "\"\"") + "\"";
        return nombre != null && e != b ? s + " AS " + Q(nombre) : s;
    }

    // ---------- INSERT ----------
    string Insertar()
    {
        int i = 1; if (t[i].Es("INTO")) i++;
        i = Nombre(i, out var tabla, out var escrito);
        var sb = new StringBuilder("INSERT INTO " + tabla);
        if (i < t.Count && t[i].EsOp("(") && !(i + 1 < t.Count && t[i + 1].Es("SELECT")))
        {
            int j = Cierre(i); sb.Append(" (").Append(Expr(i + 1, j)).Append(')'); i = j + 1;
        }
        else if (i < t.Count && t[i].Es("VALUES"))
        {
            var cols = ctx.ColumnasInsertables(escrito);
            if (cols.Count > 0) sb.Append(" (").Append(string.Join(", ", cols.Select(Q))).Append(')');
        }
        if (i < t.Count) sb.Append(' ').Append(Expr(i, t.Count));
        return sb.ToString();
    }

    // ---------- DDL ----------
    string Crear()
    {
        bool alter = t[0].Es("ALTER");
        int i = 1;
        if (t[i].Es("TABLE")) return alter ? AlterarTabla() : CrearTabla();
        if (t[i].Es("VIEW") || (t[i].Es("OR") && t[i + 2].Es("VIEW")))
        {
            i = t[i].Es("OR") ? 3 : 2;
            i = Nombre(i, out var vista, out var escrito);
            if (t[i].EsOp("(")) i = Cierre(i) + 1;
            while (!t[i].Es("AS")) i++;
            var nombres = new List<string>();
            var sql = (alter || t[1].Es("OR") ? "CREATE OR REPLACE VIEW " : "CREATE VIEW ") + vista + " AS " + Consulta(i + 1, t.Count, false, nombres);
            res.Despues.Add($"COMMENT ON VIEW {vista} IS {Lit(escrito)}");
            foreach (var n in nombres.Where(x => x != null && x != x.ToLowerInvariant()))
                res.Despues.Add($"COMMENT ON COLUMN {vista}.{Q(n)} IS {Lit(n)}");
            return sql;
        }
        int k = i; bool unico = false;
        while (k < t.Count && (t[k].Es("UNIQUE") || t[k].Es("CLUSTERED") || t[k].Es("NONCLUSTERED"))) { unico |= t[k].Es("UNIQUE"); k++; }
        if (k < t.Count && t[k].Es("INDEX"))
        {
            string nombre = Q(t[k + 1].Texto);
            int on = k + 2; // ON table (cols)
            int p = Nombre(on + 1, out var tabla, out _);
            int j = Cierre(p);
            var sql = $"CREATE {(unico ? "UNIQUE " : "")}INDEX {nombre} ON {tabla} ({Expr(p + 1, j)})";
            int w = j + 1;
            if (w < t.Count && t[w].Es("INCLUDE")) { int c = Cierre(w + 1); sql += " INCLUDE (" + Expr(w + 2, c) + ")"; w = c + 1; }
            if (w < t.Count && t[w].Es("WHERE")) { int fin = BuscarNivel0(w, t.Count, x => x.Es("WITH") || x.Es("ON")); sql += " " + Expr(w, fin < 0 ? t.Count : fin); }
            return sql;
        }
        // CREATE or ALTER of a database, schema, user, login or role produces no statement and
        // changes nothing, where SQL Server would create or change the object.
        if (t[i].Es("DATABASE") || t[i].Es("SCHEMA") || t[i].Es("USER") || t[i].Es("LOGIN") || t[i].Es("ROLE")) { res.Ddl = false; return null; }
        throw new NotSupportedException("CREATE/ALTER no soportado por el sustituto: " + string.Join(" ", t.Take(3)));
    }

    string CrearTabla()
    {
        int i = Nombre(2, out var tabla, out var escrito);
        int j = Cierre(i);
        var defs = new List<string>();
        foreach (var (a, b) in Args(i + 1, j)) defs.Add(Definicion(a, b, tabla));
        res.Despues.Insert(0, $"COMMENT ON TABLE {tabla} IS {Lit(escrito)}");
        return $"CREATE TABLE {tabla} ({string.Join(", ", defs)})";
    }

    /// <summary>One column or table constraint definition.</summary>
    string Definicion(int a, int b, string tabla)
    {
        if (t[a].Es("CONSTRAINT") || t[a].Es("PRIMARY") || t[a].Es("UNIQUE") || t[a].Es("FOREIGN") || t[a].Es("CHECK"))
            return Restriccion(a, b);
        string col = t[a].Texto;
        if (col != col.ToLowerInvariant()) res.Despues.Add($"COMMENT ON COLUMN {tabla}.{Q(col)} IS {Lit(col)}");
        var sb = new StringBuilder(Q(col));
        if (a + 1 < b && t[a + 1].Es("AS")) return sb + " " + "GENERATED ALWAYS AS (" + Expr(a + 2, b) + ") STORED";
        sb.Append(' ').Append(Tipo(a + 1, b, out int i));
        while (i < b)
        {
            var x = t[i];
            if (x.Es("IDENTITY"))
            {
                string s = "1", inc = "1"; i++;
                if (i < b && t[i].EsOp("(")) { int j = Cierre(i); var ar = Args(i + 1, j); s = Expr(ar[0].a, ar[0].b); if (ar.Count > 1) inc = Expr(ar[1].a, ar[1].b); i = j + 1; }
                // By-default identity accepts explicit values in INSERT. SQL Server rejects an
                // explicit identity value unless IDENTITY_INSERT is on for the table.
                sb.Append($" GENERATED BY DEFAULT AS IDENTITY (START WITH {s} INCREMENT BY {inc})");
            }
            else if (x.Es("NOT") && i + 1 < b && t[i + 1].Es("NULL")) { sb.Append(" NOT NULL"); i += 2; }
            else if (x.Es("NULL")) { sb.Append(" NULL"); i++; }
            else if (x.Es("DEFAULT")) { int f = FinValor(i + 1, b); sb.Append(" DEFAULT ").Append(Expr(i + 1, f)); i = f; }
            else if (x.Es("CONSTRAINT")) { i += 2; }
            else if (x.Es("COLLATE")) { i += 2; }
            else if (x.Es("ROWGUIDCOL") || x.Es("SPARSE") || x.Es("CLUSTERED") || x.Es("NONCLUSTERED")) i++;
            else if (x.Es("PRIMARY")) { sb.Append(" PRIMARY KEY"); i += 2; }
            else if (x.Es("UNIQUE")) { sb.Append(" UNIQUE"); i++; }
            else if (x.Es("REFERENCES") || x.Es("CHECK")) { int f = FinValor(i + 1, b); sb.Append(' ').Append(Restriccion(i, f)); i = f; }
            else if (x.Es("FOREIGN")) { sb.Append(' ').Append(Restriccion(i, b)); i = b; }
            else i++;
        }
        return sb.ToString();
    }

    int FinValor(int i, int b)
    {
        if (i < b && t[i].EsOp("(")) return Cierre(i) + 1;
        int k = i + 1;
        while (k < b && (t[k].EsOp("(") || t[k].EsOp("."))) k = t[k].EsOp("(") ? Cierre(k) + 1 : k + 2;
        if (t[i].EsOp("-")) k = i + 2;
        return Math.Min(k, b);
    }

    /// <summary>Table constraint: drops CLUSTERED, ASC/DESC in key lists, WITH (…) options and ON [filegroup].</summary>
    string Restriccion(int a, int b)
    {
        var sb = new StringBuilder();
        for (int i = a; i < b;)
        {
            var x = t[i];
            if (x.Es("CLUSTERED") || x.Es("NONCLUSTERED")) { i++; continue; }
            if (x.Es("WITH") && i + 1 < b && t[i + 1].EsOp("(")) { i = Cierre(i + 1) + 1; continue; }
            if (x.Es("WITH") && i + 1 < b && (t[i + 1].Es("CHECK") || t[i + 1].Es("NOCHECK"))) { i += 2; continue; }
            if (x.Es("ON") && i + 1 < b && (t[i + 1].Es("PRIMARY") || t[i + 1].Tipo == Tk.Nombre)) { i += 2; continue; }
            if (x.Es("CONSTRAINT")) { Juntar(sb, "CONSTRAINT " + Q(t[i + 1].Texto)); i += 2; continue; }
            if (x.Es("NOT") && i + 1 < b && t[i + 1].Es("FOR")) { i += 3; continue; }
            if (x.Es("REFERENCES")) { i = Nombre(i + 1, out var ref_, out _); Juntar(sb, "REFERENCES " + ref_); continue; }
            if (x.EsOp("("))
            {
                int j = Cierre(i);
                if (i > a && (t[i - 1].Es("KEY") || t[i - 1].Es("UNIQUE") || t[i - 1].Es("REFERENCES") || t[i - 1].EsIdent && !t[i - 1].Es("CHECK")))
                {
                    var cols = Args(i + 1, j).Select(p => Q(t[p.a].Texto));
                    Juntar(sb, "(" + string.Join(", ", cols) + ")");
                }
                else Juntar(sb, "(" + Expr(i + 1, j) + ")");
                i = j + 1; continue;
            }
            Juntar(sb, Expr(i, i + 1)); i++;
        }
        return sb.ToString();
    }

    string AlterarTabla()
    {
        int i = Nombre(2, out var tabla, out _);
        if (t[i].Es("WITH")) i += 2;
        // ALTER TABLE ... CHECK or NOCHECK CONSTRAINT produces no statement, so constraints are
        // neither enabled nor disabled, as SQL Server would do.
        if (t[i].Es("CHECK") || t[i].Es("NOCHECK")) { res.Ddl = false; return null; }   // CHECK CONSTRAINT x
        if (t[i].Es("ADD"))
        {
            i++;
            // ADD CONSTRAINT n DEFAULT x FOR col
            int porCol = BuscarNivel0(i, t.Count, x => x.Es("FOR"));
            if (porCol > 0 && t.Skip(i).Take(porCol - i).Any(x => x.Es("DEFAULT")))
            {
                int d = BuscarNivel0(i, t.Count, x => x.Es("DEFAULT"));
                return $"ALTER TABLE {tabla} ALTER COLUMN {Q(t[porCol + 1].Texto)} SET DEFAULT {Expr(d + 1, porCol)}";
            }
            var partes = Args(i, t.Count).Select(p => (t[p.a].Es("CONSTRAINT") || t[p.a].Es("PRIMARY") || t[p.a].Es("FOREIGN") || t[p.a].Es("UNIQUE") || t[p.a].Es("CHECK"))
                ? "ADD " + Restriccion(p.a, p.b) : "ADD COLUMN " + Definicion(p.a, p.b, tabla));
            return $"ALTER TABLE {tabla} " + string.Join(", ", partes);
        }
        if (t[i].Es("ALTER") && t[i + 1].Es("COLUMN"))
        {
            string col = Q(t[i + 2].Texto);
            string tipo = Tipo(i + 3, t.Count, out int f);
            var sql = $"ALTER TABLE {tabla} ALTER COLUMN {col} TYPE {tipo} USING {col}::{tipo}";
            if (f < t.Count && t[f].Es("NOT")) sql += $", ALTER COLUMN {col} SET NOT NULL";
            else if (f < t.Count && t[f].Es("NULL")) sql += $", ALTER COLUMN {col} DROP NOT NULL";
            return sql;
        }
        if (t[i].Es("DROP"))
        {
            var partes = Args(i + 1, t.Count).Select(p =>
            {
                int k = p.a; string que = "COLUMN";
                if (t[k].Es("COLUMN") || t[k].Es("CONSTRAINT")) { que = t[k].Texto.ToUpperInvariant(); k++; }
                // IF EXISTS is added, so dropping a column or constraint that does not exist
                // succeeds silently. In SQL Server the same ALTER TABLE ... DROP raises an error.
                return $"DROP {que} IF EXISTS {Q(t[k].Texto)}";
            });
            return $"ALTER TABLE {tabla} " + string.Join(", ", partes);
        }
        return Expr(0, t.Count);
    }
}

sealed class SqlError : Exception
{
    public int Numero;
    public SqlError(int numero, string msg) : base(msg) { Numero = numero; }
}
