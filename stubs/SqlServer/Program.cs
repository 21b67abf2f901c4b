// Stand-in for SQL Server: a TDS listener on 127.0.0.1:1433 that runs the program's T-SQL on
// PostgreSQL (database carwash on 127.0.0.1:5432, role carwash/carwash).
//   dotnet SqlServer.dll                           serve (port: env SQLSERVER_PORT, default 1433)
//   dotnet SqlServer.dll --init a.sql b.sql …      run the scripts (split at GO lines as
//                                                  InstallDatabase does) only if carwash has no tables
//   dotnet SqlServer.dll --script a.sql …          run the scripts always
// PostgreSQL connection: env SQLSERVER_PG overrides the Npgsql connection string;
// SQLSERVER_TRACE=1 prints the TDS requests and responses.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using SqlServer;

if (Environment.GetEnvironmentVariable("SQLSERVER_PG") is { Length: > 0 } pgEnv) Sesion.CadenaPg = pgEnv;
Soporte.Instalar();

if (args.Length > 0 && (args[0] == "--init" || args[0] == "--script"))
{
    if (args[0] == "--init" && Soporte.HayTablas()) { Console.WriteLine("carwash ya tiene tablas: no se ejecutan los scripts."); return 0; }
    int fallos = 0;
    using var s = new Sesion();
    foreach (var archivo in args.Skip(1))
    {
        var texto = File.ReadAllText(archivo);
        foreach (var lote in Regex.Split(texto, "^GO", RegexOptions.IgnoreCase | RegexOptions.Multiline))
        {
            if (lote.Trim().Length == 0) continue;
            s.Salida = new Tokens();
            s.Errores.Clear();
            s.Lote(lote, null, false);
            foreach (var m in s.Errores) { fallos++; Console.Error.WriteLine($"{archivo}: {m}\n  en: {lote.Trim()[..Math.Min(200, lote.Trim().Length)]}"); }
        }
        Console.WriteLine($"{archivo}: ejecutado");
    }
    return fallos == 0 ? 0 : 1;
}

int puerto = int.TryParse(Environment.GetEnvironmentVariable("SQLSERVER_PORT"), out var pp) ? pp : 1433;
var oyente = new TcpListener(IPAddress.Loopback, puerto);
oyente.Start();
Console.WriteLine($"Sustituto de SQL Server escuchando en 127.0.0.1:{puerto}");
while (true)
{
    var cliente = oyente.AcceptTcpClient();
    _ = Task.Run(() => new Conexion(cliente).Atender());
}

sealed class Conexion
{
    readonly TcpClient cliente;
    Sesion sesion;
    int nuevoTamanio;
    static readonly bool Traza = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";
    public Conexion(TcpClient c) { cliente = c; c.NoDelay = true; }

    public void Atender()
    {
        using var _ = cliente;
        var p = new Paquetes(cliente.GetStream());
        try
        {
            while (p.Leer() is var (tipo, estado, datos))
            {
                var tk = new Tokens();
                if (Traza) Console.Error.WriteLine($"<- {tipo:X2} {estado:X2} {datos.Length}: {Convert.ToHexString(datos[..Math.Min(datos.Length, 120)])}");
                if (sesion != null) { sesion.Salida = tk; if ((estado & 0x18) != 0) { sesion.Reiniciar(); tk.EnvChangeBytes(18, Array.Empty<byte>(), Array.Empty<byte>()); } }
                switch (tipo)
                {
                    case 0x12: p.Enviar(0x04, Prelogin()); continue;
                    case 0x10: Login(datos, tk); break;
                    case 0x01:
                        {
                            var l = new Lector(datos); l.SaltarEncabezados();
                            sesion.Lote(Encoding.Unicode.GetString(datos, l.P, datos.Length - l.P), null, false);
                            break;
                        }
                    case 0x03: Rpc(datos); break;
                    case 0x0E: Transaccion(datos, tk); break;
                    case 0x06: tk.Done(0xFD, 0x20, 0, 0); break;
                    default: tk.Mensaje(true, 50000, 16, "Paquete TDS no soportado: " + tipo); tk.Done(0xFD, Tokens.Error, 0, 0); break;
                }
                if (Traza) Console.Error.WriteLine($"-> {Convert.ToHexString(tk.M.ToArray()[..Math.Min((int)tk.M.Length, 3000)])}");
                p.Enviar(0x04, tk.M.ToArray());
                if (nuevoTamanio > 0) { p.Tamanio = nuevoTamanio; nuevoTamanio = 0; }
            }
        }
        catch (IOException ex) { if (Traza) Console.Error.WriteLine(ex); }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally { sesion?.Dispose(); }
    }

    static byte[] Prelogin()
    {
        // Option 1 (encryption) answers 2, encryption not supported, so nothing on the link is
        // encrypted, not even the login, whereas SQL Server encrypts the login when the client
        // supports it.
        var datos = new List<(byte op, byte[] v)> { (0, new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        var ms = new MemoryStream(); int off = datos.Count * 5 + 1;
        foreach (var (op, v) in datos) { ms.WriteByte(op); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte((byte)(v.Length >> 8)); ms.WriteByte((byte)v.Length); off += v.Length; }
        ms.WriteByte(0xFF);
        foreach (var (_, v) in datos) ms.Write(v);
        return ms.ToArray();
    }

    /// <summary>
    /// Only the database name and the packet size are read. User name and password are never
    /// checked, whereas SQL Server refuses a bad login with error 18456. The database name is only
    /// echoed back, since every session works on the PostgreSQL database of CadenaPg.
    /// </summary>
    void Login(byte[] d, Tokens tk)
    {
        var l = new Lector(d);
        l.P = 8; int tamanio = l.I32();
        string Campo(int pos) { l.P = pos; int o = l.U16(), n = l.U16(); l.P = o; return l.Uni(n); }
        string baseDatos = Campo(68);
        if (string.IsNullOrEmpty(baseDatos)) baseDatos = "carwash";
        bool extension = (d[27] & 0x10) != 0;
        try { sesion = new Sesion(); }
        catch (Exception ex)
        {
            tk.Mensaje(true, 18456, 14, "Login failed: " + ex.Message); tk.Done(0xFD, Tokens.Error, 0, 0); return;
        }
        sesion.Salida = tk;
        if (tamanio < 512 || tamanio > 32767) tamanio = 4096;
        tk.EnvChange(1, baseDatos, "master");
        tk.Mensaje(false, 5701, 0, $"Changed database context to '{baseDatos}'.");
        tk.EnvChangeBytes(7, Tokens.Collation, Array.Empty<byte>());
        tk.EnvChange(2, "us_english", "");
        tk.LoginAck();
        if (extension) tk.B(0xAE); if (extension) tk.B(0xFF);
        tk.EnvChange(4, tamanio.ToString(), "4096");
        tk.Done(0xFD, 0, 0, 0);
        nuevoTamanio = tamanio;
    }

    void Rpc(byte[] d)
    {
        var l = new Lector(d); l.SaltarEncabezados();
        var tk = sesion.Salida;
        while (!l.Fin)
        {
            int n = l.U16(); string proc; int id;
            if (n == 0xFFFF) { id = l.U16(); proc = id == 10 ? "sp_executesql" : "#" + id; } else proc = l.Uni(n);
            l.U16();
            var pars = new List<(string nombre, string valor)>();
            try
            {
                while (!l.Fin && d[l.P] != 0xFF && d[l.P] != 0x80)
                {
                    string nombre = l.Uni(l.B()); l.B();
                    pars.Add((nombre, l.Valor()));
                }
            }
            catch (Exception ex) { sesion.Error(ex); tk.ReturnStatus(-6); tk.Done(0xFE, Tokens.Error, 0, 0); return; }
            if (!l.Fin) l.B();
            string p = proc.ToLowerInvariant(); if (p.StartsWith("sys.")) p = p[4..]; if (p.StartsWith("dbo.")) p = p[4..];
            // Only sp_executesql (by name or by proc id 10) and sp_reset_connection are run. Any
            // other procedure, including other numbered system procedures, gets error 2812,
            // whereas SQL Server runs it.
            if (p == "sp_executesql")
            {
                string Crudo(string lit) => lit == "NULL" ? "" : lit[1..^1].Replace("''", "'");
                var vars = new Dictionary<string, string>();
                foreach (var x in pars.Skip(2)) vars[x.nombre.ToLowerInvariant()] = x.valor;
                sesion.Lote(Crudo(pars[0].valor), vars, true);
            }
            else if (p == "sp_reset_connection") { sesion.Reiniciar(); tk.ReturnStatus(0); tk.Done(0xFE, 0, 0, 0); }
            else
            {
                tk.Mensaje(true, 2812, 16, $"Could not find stored procedure '{proc}'.");
                tk.ReturnStatus(-6); tk.Done(0xFE, Tokens.Error, 0, 0);
            }
        }
    }

    void Transaccion(byte[] d, Tokens tk)
    {
        var l = new Lector(d); l.SaltarEncabezados();
        int tipo = l.U16();
        try
        {
            // Only begin, commit and rollback act, and the isolation level and names they carry
            // are ignored. A rollback to a savepoint therefore undoes the whole transaction, and
            // any other request, such as a savepoint, only gets a DONE.
            switch (tipo)
            {
                case 5: sesion.Comenzar(false); break;
                case 7: l.Uni(l.B()); sesion.Confirmar(false); if (!l.Fin && l.B() != 0) sesion.Comenzar(false); break;
                case 8: l.Uni(l.B()); sesion.Deshacer(false); if (!l.Fin && l.B() != 0) sesion.Comenzar(false); break;
            }
            tk.Done(0xFD, 0, 0, 0);
        }
        catch (Exception ex) { sesion.Error(ex); tk.Done(0xFD, Tokens.Error, 0, 0); }
    }
}

static class Soporte
{
    public static void Instalar()
    {
        using var pg = new NpgsqlConnection(Sesion.CadenaPg);
        pg.Open();
        using var st = typeof(Soporte).Assembly.GetManifestResourceStream("Soporte.sql");
        var texto = new StreamReader(st).ReadToEnd();
        new NpgsqlCommand("SET check_function_bodies = off", pg).ExecuteNonQuery();
        foreach (var sentencia in Regex.Split(texto, @";\s*\n(?=[A-Z-])"))
        {
            if (sentencia.Trim().Length == 0) continue;
            try { new NpgsqlCommand(sentencia, pg).ExecuteNonQuery(); }
            catch (PostgresException e) when (e.SqlState is "42723" or "42710" or "42P07" or "23505" or "XX000") { }
        }
        var b = new NpgsqlConnectionStringBuilder(Sesion.CadenaPg);
        new NpgsqlCommand($"ALTER DATABASE \"{b.Database}\" SET search_path = public, tsql, sys", pg).ExecuteNonQuery();
    }

    public static bool HayTablas()
    {
        using var pg = new NpgsqlConnection(Sesion.CadenaPg);
        pg.Open();
        return (long)new NpgsqlCommand("SELECT count(*) FROM pg_tables WHERE schemaname = 'public'", pg).ExecuteScalar() > 0;
    }
}
