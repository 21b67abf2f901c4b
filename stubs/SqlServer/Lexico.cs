// Stand-in for SQL Server: splits T-SQL text into tokens and a batch into statements.
using System.Text;

namespace SqlServer;

enum Tk { Palabra, Nombre, Variable, Cadena, Numero, Hex, Op, PuntoComa }

sealed class Token
{
    public Tk Tipo;
    public string Texto;   // words as written, names without brackets, string contents unescaped
    public Token(Tk t, string s) { Tipo = t; Texto = s; }
    public bool Es(string palabra) => Tipo == Tk.Palabra && string.Equals(Texto, palabra, StringComparison.OrdinalIgnoreCase);
    public bool EsOp(string op) => Tipo == Tk.Op && Texto == op;
    public bool EsIdent => Tipo == Tk.Palabra || Tipo == Tk.Nombre;
    public override string ToString() => Texto;
}

static class Lexico
{
    public static List<Token> Tokens(string s)
    {
        var r = new List<Token>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int prof = 0;
                while (i < n)
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { prof++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { prof--; i += 2; if (prof == 0) break; }
                    else i++;
                }
                continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Token(Tk.Cadena, sb.ToString())); continue;
            }
            // A double-quoted text always becomes a name here, whereas SQL Server reads it as a
            // string literal when QUOTED_IDENTIFIER is OFF.
            if (c == '[' || c == '"')
            {
                char fin = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (s[i] == fin) { if (i + 1 < n && s[i + 1] == fin) { sb.Append(fin); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Token(Tk.Nombre, sb.ToString())); continue;
            }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                int j = i + 2; while (j < n && Uri.IsHexDigit(s[j])) j++;
                r.Add(new Token(Tk.Hex, s[(i + 2)..j])); i = j; continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int j = i; while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || ((s[j + 1] == '-' || s[j + 1] == '+') && j + 2 < n && char.IsDigit(s[j + 2]))))
                { j += 2; while (j < n && char.IsDigit(s[j])) j++; }
                r.Add(new Token(Tk.Numero, s[i..j])); i = j; continue;
            }
            if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
            {
                int j = i + 1; while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                r.Add(new Token(c == '@' ? Tk.Variable : Tk.Palabra, s[i..j])); i = j; continue;
            }
            if (c == ';') { r.Add(new Token(Tk.PuntoComa, ";")); i++; continue; }
            string dos = i + 1 < n ? s.Substring(i, 2) : "";
            if (dos is "<>" or ">=" or "<=" or "!=" or "!<" or "!>" or "||" or "::" or "+=" or "-=")
            { r.Add(new Token(Tk.Op, dos == "!=" ? "<>" : dos)); i += 2; continue; }
            r.Add(new Token(Tk.Op, c.ToString())); i++;
        }
        return r;
    }
}

/// <summary>A statement of a batch: plain, IF/ELSE or BEGIN…END block.</summary>
sealed class Sentencia
{
    public List<Token> T = new();
    public List<Token> Condicion;            // IF
    public Sentencia Entonces, SiNo;
    public List<Sentencia> Bloque;           // BEGIN … END
}

static class Lotes
{
    /// <summary>
    /// GO is taken as a statement start and then ignored by Sesion, whereas SQL Server itself has
    /// no GO statement: only client tools such as sqlcmd treat it as a batch separator.
    /// </summary>
    static readonly HashSet<string> Inicios = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "CREATE", "ALTER", "DROP", "EXEC", "EXECUTE",
      "IF", "BEGIN", "COMMIT", "ROLLBACK", "PRINT", "USE", "BACKUP", "RETURN", "GRANT", "ELSE", "END", "WHILE", "MERGE", "GO" };

    public static List<Sentencia> Partir(List<Token> t)
    {
        int i = 0; var r = new List<Sentencia>();
        while (i < t.Count) { var s = Una(t, ref i); if (s != null) r.Add(s); }
        return r;
    }

    static Sentencia Una(List<Token> t, ref int i)
    {
        while (i < t.Count && t[i].Tipo == Tk.PuntoComa) i++;
        if (i >= t.Count) return null;
        var p = t[i];
        if (p.Es("IF"))
        {
            i++; var s = new Sentencia { Condicion = new() };
            int prof = 0;
            while (i < t.Count && !(prof == 0 && EsInicio(t, i, s.Condicion)))
            {
                if (t[i].EsOp("(")) prof++; else if (t[i].EsOp(")")) prof--;
                s.Condicion.Add(t[i++]);
            }
            s.Entonces = Una(t, ref i);
            while (i < t.Count && t[i].Tipo == Tk.PuntoComa) i++;
            if (i < t.Count && t[i].Es("ELSE")) { i++; s.SiNo = Una(t, ref i); }
            return s;
        }
        // BEGIN TRY and BEGIN CATCH are not read as blocks here. They become plain statements, so
        // Sesion opens a transaction for them, whereas SQL Server runs the CATCH block when the
        // TRY block fails.
        if (p.Es("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Es("TRAN") || t[i + 1].Es("TRANSACTION") || t[i + 1].Es("TRY") || t[i + 1].Es("CATCH"))))
        {
            i++; var s = new Sentencia { Bloque = new() };
            while (i < t.Count)
            {
                while (i < t.Count && t[i].Tipo == Tk.PuntoComa) i++;
                if (i < t.Count && t[i].Es("END")) { i++; break; }
                var x = Una(t, ref i); if (x != null) s.Bloque.Add(x);
            }
            return s;
        }
        var r = new Sentencia(); r.T.Add(t[i++]);
        bool todo = r.T[0].Es("CREATE") || r.T[0].Es("ALTER");
        if (todo && i < t.Count && !(t[i].Es("VIEW") || t[i].Es("PROCEDURE") || t[i].Es("PROC") || t[i].Es("FUNCTION") || t[i].Es("TRIGGER"))) todo = false;
        int pr = 0, caso = 0;
        while (i < t.Count)
        {
            var x = t[i];
            if (!todo && pr == 0 && caso == 0 && (x.Tipo == Tk.PuntoComa || EsInicio(t, i, r.T))) break;
            if (x.EsOp("(")) pr++; else if (x.EsOp(")")) pr--;
            else if (x.Es("CASE")) caso++; else if (x.Es("END") && caso > 0) caso--;
            r.T.Add(x); i++;
        }
        return r;
    }

    static bool EsInicio(List<Token> t, int i, List<Token> actual)
    {
        var x = t[i];
        if (x.Tipo != Tk.Palabra || !Inicios.Contains(x.Texto)) return false;
        if (actual.Count == 0) return true;
        var ant = actual[^1]; var primero = actual[0];
        string k = x.Texto.ToUpperInvariant();
        if (ant.EsOp(".") || (i + 1 < t.Count && t[i + 1].EsOp("."))) return false;
        switch (k)
        {
            case "SELECT":
                if (ant.EsOp("(") || ant.Es("UNION") || ant.Es("ALL") || ant.Es("EXCEPT") || ant.Es("INTERSECT") || ant.Es("AS")) return false;
                if (primero.Es("INSERT") && !actual.Any(a => a.Es("VALUES") || a.Es("SELECT"))) return false;
                if (primero.Es("IF") || primero.Es("WHILE")) return false;
                return true;
            case "SET":
                if (primero.Es("UPDATE") && !actual.Any(a => a.Es("SET"))) return false;
                if (actual.Count >= 2 && actual[^2].Es("ON") && (ant.Es("DELETE") || ant.Es("UPDATE"))) return false;
                return true;
            case "UPDATE": case "DELETE":
                return !ant.Es("ON") && !ant.Es("FOR");
            case "DROP": case "ALTER":
                return !primero.Es("ALTER");
            default: return true;
        }
    }
}
