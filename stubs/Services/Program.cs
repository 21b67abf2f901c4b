// Stand-in for the SOAP 1.1 services CarWash reaches through its WCF clients (basicHttpBinding):
// the licence server (ActivationService.asmx), the branch synchronisation service
// (SyncClientes.asmx) and the invoicing provider (ConexionRemota32.asmx), on http://127.0.0.1:8085/.
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Services;

static class Program
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    const string NsLicencia = "http://www.elbedex.example/clientes/ActivationService.asmx";
    const string NsSucursal = "http://www.elbedex.example/sucursal/";
    const string NsFacturacion = "https://www.fel.mx/ConexionRemotaCFDI";

    static void Main()
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8085/");
        listener.Start();
        Console.WriteLine("Servicios en http://127.0.0.1:8085/");
        while (true)
        {
            // Each request on its own thread: a client that is slow to send its body holds up no other.
            var ctx = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Servir(ctx));
        }
    }

    static readonly object Estado = new();

    static void Servir(HttpListenerContext ctx)
    {
        try { Atender(ctx); }
        catch (Exception ex)
        {
            // Any error goes back as a SOAP fault, which the WCF client throws as FaultException.
            Console.WriteLine(ex);
            var falla = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
            try { Escribir(ctx, 500, "text/xml; charset=utf-8", Sobre(falla).ToString(SaveOptions.DisableFormatting)); } catch (Exception) { }
        }
        finally { ctx.Response.Close(); }
    }

    static void Atender(HttpListenerContext ctx)
    {
        string servicio = ctx.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
        if (ctx.Request.HttpMethod != "POST")
        {
            Escribir(ctx, 200, "text/plain", servicio);
            return;
        }
        XElement peticion;
        using (var lector = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            peticion = XDocument.Parse(lector.ReadToEnd()).Root.Element(Soap + "Body").Elements().First();
        string op = peticion.Name.LocalName;
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} {servicio} {op}");
        lock (Estado)
            Responder(ctx, servicio, peticion, op);
    }

    static void Responder(HttpListenerContext ctx, string servicio, XElement peticion, string op)
    {
        string ns;
        object resultado;
        switch (servicio)
        {
            case "activationservice.asmx":
                ns = NsLicencia;
                // The licence server refuses every copy.
                resultado = op switch { "ValidarLicencia" => false, "ActivarLicencia" => null, _ => Falla(op) };
                break;
            case "syncclientes.asmx":
                ns = NsSucursal;
                resultado = op switch
                {
                    "SincronizarConvenios" => Sincronizacion.Subir("Convenio", Texto(peticion, "xml")),
                    "SincronizarClientes" => Sincronizacion.Subir("Cliente", Texto(peticion, "xml")),
                    "GetConveniosNuevos" => Sincronizacion.ConveniosNuevos(int.Parse(Texto(peticion, "sucursalId")), Fecha(peticion, "desde")),
                    "GetClientesNuevos" => Sincronizacion.ClientesNuevos(int.Parse(Texto(peticion, "sucursalId")), Fecha(peticion, "desde")),
                    "QuedanClientes" => Sincronizacion.QuedanClientes(),
                    _ => Falla(op)
                };
                break;
            case "conexionremota32.asmx":
                ns = NsFacturacion;
                resultado = op switch
                {
                    "GenerarCFDIv32" => Facturacion.Generar(Lista(peticion, "datosUsuario"), Lista(peticion, "datosReceptor"),
                        Lista(peticion, "datosCFDI"), Lista(peticion, "conceptos"), Lista(peticion, "retenciones"), Lista(peticion, "traslados")),
                    "EnviarCFDI" => Facturacion.Enviar(Texto(peticion, "UUID"), Texto(peticion, "email")),
                    _ => Falla(op)
                };
                break;
            default:
                Escribir(ctx, 404, "text/plain", "No existe " + servicio);
                return;
        }
        XNamespace x = ns;
        var respuesta = new XElement(x + (op + "Response"));
        if (resultado is List<string> lista)
            respuesta.Add(new XElement(x + (op + "Result"), lista.Select(s => new XElement(x + "string", s))));
        else if (resultado != null)
            respuesta.Add(new XElement(x + (op + "Result"), resultado));
        Escribir(ctx, 200, "text/xml; charset=utf-8", Sobre(respuesta).ToString(SaveOptions.DisableFormatting));
    }

    static XElement Sobre(XElement contenido) =>
        new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", contenido));

    static object Falla(string op) => throw new NotSupportedException("Operación no disponible: " + op);

    static string Texto(XElement peticion, string nombre) =>
        peticion.Elements().FirstOrDefault(e => e.Name.LocalName == nombre)?.Value ?? "";

    static DateTime Fecha(XElement peticion, string nombre) =>
        System.Xml.XmlConvert.ToDateTime(Texto(peticion, nombre), System.Xml.XmlDateTimeSerializationMode.Local);

    static List<string> Lista(XElement peticion, string nombre) =>
        peticion.Elements().FirstOrDefault(e => e.Name.LocalName == nombre)?.Elements().Select(e => e.Value).ToList() ?? new List<string>();

    static void Escribir(HttpListenerContext ctx, int estado, string tipo, string texto)
    {
        byte[] datos = new UTF8Encoding(false).GetBytes(texto);
        ctx.Response.StatusCode = estado;
        ctx.Response.ContentType = tipo;
        ctx.Response.ContentLength64 = datos.Length;
        ctx.Response.OutputStream.Write(datos);
    }
}
