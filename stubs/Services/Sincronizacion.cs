// Stand-in for the branch synchronisation service (SyncClientes.asmx): keeps in memory the
// agreements and customers each branch uploads and hands each branch those that other branches
// changed since the date it asks, in the layout FormMain.SincronizarConvenios/SincronizarClientes read.
using System.Globalization;
using System.Xml.Linq;

namespace Services;

static class Sincronizacion
{
    const int Pagina = 50;

    class Registro
    {
        public int Sucursal;
        public DateTime Cambio;
        public XElement Elemento;
    }

    // Keyed by CodigoBarra, the only key the branches share.
    static readonly Dictionary<string, Registro> Convenios = new();
    static readonly Dictionary<string, Registro> Clientes = new();

    // GetClientesNuevos is called again with the same arguments for each page; QuedanClientes says
    // whether the page just handed out had any customer.
    static string _consulta;
    static int _siguiente, _ultimos;

    public static bool Subir(string elemento, string xml)
    {
        var tabla = elemento == "Convenio" ? Convenios : Clientes;
        foreach (var origen in XDocument.Parse(xml).Root.Elements(elemento))
        {
            string codigo = (string)origen.Attribute("CodigoBarra") ?? "";
            if (codigo == "") continue; // a branch can only match a downloaded row by its barcode
            string cultura = (string)origen.Attribute("language") ?? "";
            var copia = new XElement(elemento);
            foreach (var a in origen.Attributes())
            {
                if (a.Name == "language") continue; // not a column: the download would fail on it
                if (elemento == "Cliente" && a.Name == "fkConvenio")
                {
                    // The upload carries the agreement's barcode here; the download names it ConvenioCodigoBarra.
                    if (a.Value != "") copia.SetAttributeValue("ConvenioCodigoBarra", a.Value);
                    continue;
                }
                copia.SetAttributeValue(a.Name, a.Name == "FechaContrato" ? FechaEnUS(a.Value, cultura) : a.Value);
            }
            int.TryParse((string)origen.Attribute("fkSucursal"), out int sucursal);
            tabla[codigo] = new Registro { Sucursal = sucursal, Cambio = DateTime.Now, Elemento = copia };
        }
        Console.WriteLine($"  {elemento}: {tabla.Count} guardados");
        return true;
    }

    // A sync run downloads the agreements before the customers: the customers' paging starts over.
    public static string ConveniosNuevos(int sucursal, DateTime desde)
    {
        _ultimos = 0;
        return Documento("Convenios", Nuevos(Convenios, sucursal, desde));
    }

    public static string ClientesNuevos(int sucursal, DateTime desde)
    {
        string consulta = sucursal + "|" + desde.ToString("o");
        if (consulta != _consulta || _ultimos == 0) _siguiente = 0;
        _consulta = consulta;
        var pagina = Nuevos(Clientes, sucursal, desde).Skip(_siguiente).Take(Pagina).ToList();
        _siguiente += pagina.Count;
        _ultimos = pagina.Count;
        return Documento("Clientes", pagina);
    }

    public static bool QuedanClientes() => _ultimos > 0;

    static List<XElement> Nuevos(Dictionary<string, Registro> tabla, int sucursal, DateTime desde) =>
        tabla.Values.Where(r => r.Sucursal != sucursal && r.Cambio > desde)
            .OrderBy(r => r.Cambio).Select(r => r.Elemento).ToList();

    // FormMain reads ChildNodes[1] as the root, so the declaration must come first.
    static string Documento(string raiz, List<XElement> registros) =>
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement(raiz, registros).ToString(SaveOptions.DisableFormatting);

    // FormMain parses FechaContrato as en-US first: the date the branch wrote in its own culture is
    // passed on in en-US.
    static string FechaEnUS(string valor, string cultura)
    {
        try
        {
            if (valor != "" && DateTime.TryParse(valor, new CultureInfo(cultura), DateTimeStyles.None, out DateTime fecha))
                return fecha.ToString(new CultureInfo("en-US"));
        }
        catch (CultureNotFoundException) { }
        return valor;
    }
}
