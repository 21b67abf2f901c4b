// Stand-in for SQL Server: the TDS 7.4 wire format (packets, tokens, RPC parameters) as
// System.Data.SqlClient speaks it, without encryption.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServer;

enum TipoCol { Int1, Int2, Int4, Int8, Bit, Decimal, Float, Real, DateTime, NVarChar, NVarCharMax, Guid, VarBinary, VarBinaryMax }

sealed class Columna
{
    public string Nombre = "";
    public TipoCol Tipo;
    public byte Precision = 38, Escala;
    public bool Nulo = true, Identidad, Llave, Expresion = true;
    public int Tabla;              // 1-based index into TABNAME, 0 for expressions
    public string ColumnaBase;     // base column name when it differs from Nombre
}

sealed class Paquetes
{
    readonly Stream s;
    public int Tamanio = 4096;
    public Paquetes(Stream s) { this.s = s; }

    public (byte tipo, byte estado, byte[] datos)? Leer()
    {
        var ms = new MemoryStream();
        byte tipo = 0, estado = 0; bool primero = true;
        while (true)
        {
            var h = LeerExacto(8);
            if (h == null) return null;
            if (primero) { tipo = h[0]; estado = h[1]; primero = false; }
            int len = (h[2] << 8) | h[3];
            var cuerpo = LeerExacto(len - 8);
            if (cuerpo == null) return null;
            ms.Write(cuerpo);
            if ((h[1] & 1) != 0) break;
        }
        return (tipo, estado, ms.ToArray());
    }

    byte[] LeerExacto(int n)
    {
        var b = new byte[n]; int o = 0;
        while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) return null; o += r; }
        return b;
    }

    public void Enviar(byte tipo, byte[] datos)
    {
        int max = Tamanio - 8, o = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, datos.Length - o);
            var h = new byte[8] { tipo, (byte)(o + n >= datos.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, id++, 0 };
            s.Write(h); s.Write(datos, o, n); o += n;
        } while (o < datos.Length);
        s.Flush();
    }
}

/// <summary>Builds the token stream of one response.</summary>
sealed class Tokens
{
    public readonly MemoryStream M = new();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void B(byte v) => M.WriteByte(v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); M.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); M.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); M.Write(b); }
    public void BVar(string s) { s ??= ""; B((byte)s.Length); M.Write(Encoding.Unicode.GetBytes(s)); }
    public void USVar(string s) { s ??= ""; U16(s.Length); M.Write(Encoding.Unicode.GetBytes(s)); }

    byte[] Sub(Action<Tokens> a) { var t = new Tokens(); a(t); return t.M.ToArray(); }
    void ConLargo(byte token, Action<Tokens> a) { var d = Sub(a); B(token); U16(d.Length); M.Write(d); }

    public void EnvChange(byte tipo, string nuevo, string viejo) => ConLargo(0xE3, t => { t.B(tipo); t.BVar(nuevo); t.BVar(viejo); });
    public void EnvChangeBytes(byte tipo, byte[] nuevo, byte[] viejo) => ConLargo(0xE3, t =>
    {
        t.B(tipo); t.B((byte)nuevo.Length); t.M.Write(nuevo); t.B((byte)viejo.Length); t.M.Write(viejo);
    });

    /// <summary>
    /// The acknowledgement always sends the same fixed interface and version bytes, whatever the
    /// client asked for. A real SQL Server negotiates the TDS version in its reply to the client's
    /// login.
    /// </summary>
    public void LoginAck() => ConLargo(0xAD, t =>
    {
        t.B(1); t.M.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        t.BVar("Microsoft SQL Server"); t.M.Write(new byte[] { 12, 0, 0x07, 0xD0 });
    });

    public void Mensaje(bool error, int numero, byte clase, string texto) => ConLargo(error ? (byte)0xAA : (byte)0xAB, t =>
    {
        t.I32(numero); t.B(1); t.B(clase); t.USVar(texto.Length > 4000 ? texto[..4000] : texto);
        t.BVar("CARWASH"); t.BVar(""); t.I32(1);
    });

    public const int Mas = 0x01, Error = 0x02, Cuenta = 0x10;
    public void Done(byte token, int estado, int comando, long filas) { B(token); U16(estado); U16(comando); I64(filas); }
    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void Metadatos(List<Columna> cols, List<string> tablas)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            I32(0);
            int flags = (c.Nulo ? 1 : 0) | (c.Identidad || c.Expresion ? 0 : 8) | (c.Identidad ? 0x10 : 0);
            U16(flags);
            if (!c.Nulo && Fijo(c.Tipo) is byte fijo) { B(fijo); BVar(c.Nombre); continue; }
            switch (c.Tipo)
            {
                case TipoCol.Int1: B(0x26); B(1); break;
                case TipoCol.Int2: B(0x26); B(2); break;
                case TipoCol.Int4: B(0x26); B(4); break;
                case TipoCol.Int8: B(0x26); B(8); break;
                case TipoCol.Bit: B(0x68); B(1); break;
                // Decimal columns always announce a 17-byte value whatever their precision, and
                // Fila always writes 16 magnitude bytes to match. A real SQL Server sizes the
                // value at 5, 9, 13 or 17 bytes by precision.
                case TipoCol.Decimal: B(0x6A); B(17); B(c.Precision); B(c.Escala); break;
                case TipoCol.Float: B(0x6D); B(8); break;
                case TipoCol.Real: B(0x6D); B(4); break;
                case TipoCol.DateTime: B(0x6F); B(8); break;
                // Every nvarchar column is announced with a maximum of 8000 bytes and the one
                // fixed collation. A real SQL Server sends the column's declared length and its
                // own collation.
                case TipoCol.NVarChar: B(0xE7); U16(8000); M.Write(Collation); break;
                case TipoCol.NVarCharMax: B(0xE7); U16(0xFFFF); M.Write(Collation); break;
                case TipoCol.Guid: B(0x24); B(16); break;
                case TipoCol.VarBinary: B(0xA5); U16(8000); break;
                case TipoCol.VarBinaryMax: B(0xA5); U16(0xFFFF); break;
            }
            BVar(c.Nombre);
        }
        if (tablas == null) return;
        ConLargo(0xA4, t => { foreach (var n in tablas) { t.B(1); t.USVar(n); } });
        ConLargo(0xA5, t =>
        {
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                t.B((byte)(i + 1)); t.B((byte)c.Tabla);
                t.B((byte)((c.Expresion ? 4 : 0) | (c.Llave ? 8 : 0) | (c.ColumnaBase != null ? 0x20 : 0)));
                if (c.ColumnaBase != null) t.BVar(c.ColumnaBase);
            }
        });
    }

    static byte? Fijo(TipoCol t) => t switch
    {
        TipoCol.Int1 => 0x30, TipoCol.Int2 => 0x34, TipoCol.Int4 => 0x38, TipoCol.Int8 => 0x7F, TipoCol.Bit => 0x32,
        TipoCol.Float => 0x3E, TipoCol.Real => 0x3B, TipoCol.DateTime => 0x3D, _ => null
    };

    public void Fila(List<Columna> cols, object[] v)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var x = v[i]; bool nulo = x == null || x is DBNull;
            bool fijo = !cols[i].Nulo && Fijo(cols[i].Tipo) != null;
            void L(byte n) { if (!fijo) B(n); }   // fixed-length types (NOT NULL columns) carry no length byte
            switch (cols[i].Tipo)
            {
                case TipoCol.Int1: if (nulo) B(0); else { L(1); B(Convert.ToByte(x)); } break;
                case TipoCol.Int2: if (nulo) B(0); else { L(2); U16(Convert.ToInt16(x)); } break;
                case TipoCol.Int4: if (nulo) B(0); else { L(4); I32(Convert.ToInt32(x)); } break;
                case TipoCol.Int8: if (nulo) B(0); else { L(8); I64(Convert.ToInt64(x)); } break;
                case TipoCol.Bit: if (nulo) B(0); else { L(1); B((byte)(Convert.ToBoolean(x) ? 1 : 0)); } break;
                case TipoCol.Decimal:
                    if (nulo) { B(0); break; }
                    var d = Convert.ToDecimal(x); var n = Escalar(d, cols[i].Escala);
                    B(17); B((byte)(n.Sign < 0 ? 0 : 1));
                    var bytes = new byte[16]; BigInteger.Abs(n).TryWriteBytes(bytes, out _, true); M.Write(bytes);
                    break;
                case TipoCol.Float: if (nulo) B(0); else { L(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(x))); } break;
                case TipoCol.Real: if (nulo) B(0); else { L(4); I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(x))); } break;
                case TipoCol.DateTime:
                    if (nulo) { B(0); break; }
                    var f = x is DateTimeOffset o ? o.DateTime : x is DateOnly dO ? dO.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(x);
                    int dias = (f.Date - new DateTime(1900, 1, 1)).Days;
                    long tics = (long)Math.Round(f.TimeOfDay.Ticks * 300m / TimeSpan.TicksPerSecond, MidpointRounding.AwayFromZero);
                    if (tics >= 25920000) { dias++; tics = 0; }
                    L(8); I32(dias); I32((int)tics);
                    break;
                case TipoCol.NVarChar:
                    if (nulo) U16(0xFFFF); else { var b = Encoding.Unicode.GetBytes(Texto(x)); U16(b.Length); M.Write(b); }
                    break;
                case TipoCol.NVarCharMax: Plp(nulo ? null : Encoding.Unicode.GetBytes(Texto(x))); break;
                case TipoCol.Guid: if (nulo) B(0); else { B(16); M.Write(((Guid)x).ToByteArray()); } break;
                case TipoCol.VarBinary: if (nulo) U16(0xFFFF); else { var b = (byte[])x; U16(b.Length); M.Write(b); } break;
                case TipoCol.VarBinaryMax: Plp(nulo ? null : (byte[])x); break;
            }
        }
    }

    void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); M.Write(b); }
        I32(0);
    }

    public static string Texto(object x) => x switch
    {
        string s => s,
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => x.ToString()
    };

    public static BigInteger Escalar(decimal d, int escala)
    {
        int[] bits = decimal.GetBits(d);
        int e = (bits[3] >> 16) & 0xFF;
        var m = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
        if (escala >= e) m *= BigInteger.Pow(10, escala - e);
        else { var p = BigInteger.Pow(10, e - escala); m = (m + p / 2) / p; }
        return bits[3] < 0 ? -m : m;
    }
}

/// <summary>Reads RPC parameters and turns them into PostgreSQL literals.</summary>
sealed class Lector
{
    readonly byte[] d; public int P;
    public Lector(byte[] d) { this.d = d; }
    public bool Fin => P >= d.Length;
    public byte B() => d[P++];
    public int U16() { int v = d[P] | (d[P + 1] << 8); P += 2; return v; }
    public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(P)); P += 4; return v; }
    public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(P)); P += 8; return v; }
    public byte[] Bytes(int n) { var b = d.AsSpan(P, n).ToArray(); P += n; return b; }
    public string Uni(int chars) { var s = Encoding.Unicode.GetString(d, P, chars * 2); P += chars * 2; return s; }
    public void SaltarEncabezados() { if (d.Length >= 4) P += BinaryPrimitives.ReadInt32LittleEndian(d); }

    /// <summary>Reads one parameter value (TYPE_INFO + value) and returns it as a SQL literal.</summary>
    public string Valor()
    {
        byte t = B();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUID
                {
                    B(); int n = B();
                    return n == 0 ? "NULL" : Fijo(t, n);
                }
            case 0x30: return Fijo(0x26, 1);
            case 0x34: return Fijo(0x26, 2);
            case 0x38: return Fijo(0x26, 4);
            case 0x7F: return Fijo(0x26, 8);
            case 0x32: return Fijo(0x68, 1);
            case 0x3B: return Fijo(0x6D, 4);
            case 0x3E: return Fijo(0x6D, 8);
            case 0x3C: return Fijo(0x6E, 8);
            case 0x7A: return Fijo(0x6E, 4);
            case 0x3D: return Fijo(0x6F, 8);
            case 0x3A: return Fijo(0x6F, 4);
            case 0x6A: case 0x6C:
                {
                    B(); B(); int escala = B(); int n = B();
                    if (n == 0) return "NULL";
                    bool pos = B() == 1; var m = new BigInteger(Bytes(n - 1), true);
                    var s = m.ToString().PadLeft(escala + 1, '0');
                    if (escala > 0) s = s[..^escala] + "." + s[^escala..];
                    return (pos ? "" : "-") + s;
                }
            case 0x28: { int n = B(); return n == 0 ? "NULL" : Lit(new DateTime(1, 1, 1).AddDays(Fecha3())); }
            case 0x29: { int esc = B(); int n = B(); return n == 0 ? "NULL" : "'" + TimeSpan.FromTicks(Hora(n, esc)).ToString() + "'::time"; }
            case 0x2A: case 0x2B:
                {
                    int esc = B(); int n = B();
                    if (n == 0) return "NULL";
                    long h = Hora(t == 0x2A ? n - 3 : n - 5, esc); var f = new DateTime(1, 1, 1).AddDays(Fecha3()).AddTicks(h);
                    if (t == 0x2B) { int off = (short)U16(); f = f.AddMinutes(off); }
                    return Lit(f);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16(); bool texto = t != 0xA5 && t != 0xAD;
                    if (texto) P += 5;
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                    if (b == null) return "NULL";
                    if (!texto) return "'\\x" + Convert.ToHexString(b) + "'::bytea";
                    // Single-byte text parameters are always decoded as Latin-1, ignoring the
                    // collation bytes skipped above. A real SQL Server decodes them with the code
                    // page of the sent collation.
                    return Cadena(t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b));
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32(); if (t != 0x22) P += 5;
                    int n = I32(); if (n == -1) return "NULL";
                    var b = Bytes(n);
                    if (t == 0x22) return "'\\x" + Convert.ToHexString(b) + "'::bytea";
                    return Cadena(t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b));
                }
            // Parameter types outside the cases above end the call with NotSupportedException. A
            // real SQL Server also accepts other types, such as sql_variant, xml and table-valued
            // parameters.
            default: throw new NotSupportedException("Tipo de parámetro TDS no soportado: 0x" + t.ToString("X2"));
        }
    }

    int Fecha3() { int v = d[P] | (d[P + 1] << 8) | (d[P + 2] << 16); P += 3; return v; }
    long Hora(int n, int esc) { long v = 0; for (int i = 0; i < n; i++) v |= (long)d[P + i] << (8 * i); P += n; for (int i = esc; i < 7; i++) v *= 10; return v; }

    byte[] Plp()
    {
        long total = I64(); if (total == -1) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(d, P, n); P += n; }
        return ms.ToArray();
    }

    string Fijo(byte t, int n)
    {
        switch (t)
        {
            case 0x26: return n switch { 1 => B().ToString(), 2 => ((short)U16()).ToString(), 4 => I32().ToString(), _ => I64().ToString() };
            case 0x68: return B() != 0 ? "true" : "false";
            case 0x6D:
                {
                    double v = n == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
                    return double.IsFinite(v) ? v.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + "::float8" : "'" + v + "'::float8";
                }
            case 0x6E:
                {
                    long v = n == 4 ? I32() : ((long)I32() << 32) | (uint)I32();
                    return (v / 10000m).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            case 0x6F:
                {
                    if (n == 4) { int dd = U16(), mm = U16(); return Lit(new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mm)); }
                    int dias = I32(); long tics = (uint)I32();
                    return Lit(new DateTime(1900, 1, 1).AddDays(dias).AddTicks((long)Math.Round(tics * (TimeSpan.TicksPerSecond / 300m))));
                }
            case 0x24: return "'" + new Guid(Bytes(16)) + "'::uuid";
        }
        throw new NotSupportedException();
    }

    public static string Lit(DateTime f) => "'" + f.ToString("yyyy-MM-dd HH:mm:ss.ffffff", System.Globalization.CultureInfo.InvariantCulture) + "'::timestamp";
    public static string Cadena(string s) => "'" + s.Replace("\0", "").Replace("'", "''") + "'";
}
