// Stand-in for the invoicing provider (ConexionRemota32.asmx): GenerarCFDIv32 builds a CFDI 3.2
// from the arrays FELFacturador sends and stamps it with a new UUID and date; EnviarCFDI mails a
// stamped invoice through the SMTP server on 127.0.0.1:2525.
using System.Net.Mail;
using System.Text;
using System.Xml.Linq;

namespace Services;

static class Facturacion
{
    static readonly XNamespace Cfdi = "http://www.sat.gob.mx/cfd/3";
    static readonly XNamespace Tfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
    static readonly Dictionary<string, string> Timbrados = new();

    public static List<string> Generar(List<string> usuario, List<string> receptor, List<string> cfdi,
        List<string> conceptos, List<string> retenciones, List<string> traslados)
    {
        if (usuario.Count < 3 || usuario.Take(3).Any(string.IsNullOrWhiteSpace))
            return new List<string> { "False", "Usuario, cuenta o contraseña vacíos" };
        if (receptor.Count < 16 || cfdi.Count < 22 || conceptos.Count == 0)
            return new List<string> { "False", "Datos del comprobante incompletos" };

        string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
        string fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        var impuestos = new XElement(Cfdi + "Impuestos");
        if (retenciones.Count > 0)
            impuestos.Add(new XElement(Cfdi + "Retenciones", retenciones.Select(r => Campos(r)).Select(c =>
                new XElement(Cfdi + "Retencion", new XAttribute("impuesto", c[2]), new XAttribute("importe", c[3])))));
        if (traslados.Count > 0)
            impuestos.Add(new XElement(Cfdi + "Traslados", traslados.Select(t => Campos(t)).Select(c =>
                new XElement(Cfdi + "Traslado", new XAttribute("impuesto", c[2]), new XAttribute("tasa", c[3]), new XAttribute("importe", c[4])))));
        if (cfdi[12] != "") impuestos.SetAttributeValue("totalImpuestosTrasladados", cfdi[12]);

        // The comprobante here has no sello, certificado or noCertificado, and its
        // TimbreFiscalDigital has only version, UUID and FechaTimbrado, whereas a stamp under
        // SAT's TimbreFiscalDigital 1.0 also carries selloCFD, noCertificadoSAT and selloSAT.
        var comprobante = new XElement(Cfdi + "Comprobante",
            new XAttribute(XNamespace.Xmlns + "cfdi", Cfdi),
            new XAttribute("version", "3.2"),
            new XAttribute("serie", cfdi[0]),
            new XAttribute("fecha", fecha),
            new XAttribute("formaDePago", cfdi[1]),
            new XAttribute("metodoDePago", cfdi[4]),
            new XAttribute("Moneda", cfdi[8]),
            new XAttribute("TipoCambio", cfdi[9]),
            new XAttribute("subTotal", cfdi[13]),
            new XAttribute("total", cfdi[14]),
            new XAttribute("tipoDeComprobante", "ingreso"),
            new XAttribute("LugarExpedicion", cfdi[16]),
            new XElement(Cfdi + "Emisor", new XAttribute("rfc", usuario[0])),
            new XElement(Cfdi + "Receptor", new XAttribute("rfc", receptor[4]), new XAttribute("nombre", receptor[5]),
                new XElement(Cfdi + "Domicilio",
                    new XAttribute("calle", receptor[6]), new XAttribute("noExterior", receptor[7]),
                    new XAttribute("colonia", receptor[9]), new XAttribute("municipio", receptor[12]),
                    new XAttribute("estado", receptor[13]), new XAttribute("pais", receptor[14]),
                    new XAttribute("codigoPostal", receptor[15]))),
            new XElement(Cfdi + "Conceptos", conceptos.Select(t => Campos(t)).Select(c =>
                new XElement(Cfdi + "Concepto", new XAttribute("cantidad", c[1]), new XAttribute("unidad", c[2]),
                    new XAttribute("noIdentificacion", c[3]), new XAttribute("descripcion", c[4]),
                    new XAttribute("valorUnitario", c[5]), new XAttribute("importe", c[6])))),
            impuestos,
            new XElement(Cfdi + "Complemento",
                new XElement(Tfd + "TimbreFiscalDigital", new XAttribute(XNamespace.Xmlns + "tfd", Tfd),
                    new XAttribute("version", "1.0"), new XAttribute("UUID", uuid), new XAttribute("FechaTimbrado", fecha))));
        string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + comprobante.ToString(SaveOptions.DisableFormatting);
        Timbrados[uuid] = xml;
        Console.WriteLine($"  timbrado {uuid} para {receptor[4]}");
        return new List<string> { "True", "Comprobante timbrado", uuid, xml };
    }

    public static List<string> Enviar(string uuid, string email)
    {
        if (!Timbrados.TryGetValue(uuid, out string xml))
            return new List<string> { "False", "No existe el comprobante " + uuid };
        try
        {
            using var correo = new MailMessage { From = new MailAddress("facturacion@localhost") };
            foreach (string destino in email.Split(',', ';').Select(d => d.Trim()).Where(d => d != ""))
                correo.To.Add(destino);
            if (correo.To.Count == 0)
                return new List<string> { "False", "Sin dirección de correo" };
            correo.Subject = "Comprobante Fiscal Digital " + uuid;
            correo.Body = "Se anexa el comprobante fiscal digital " + uuid + ".";
            correo.Attachments.Add(new Attachment(new MemoryStream(Encoding.UTF8.GetBytes(xml)), uuid + ".xml", "text/xml"));
            using var smtp = new SmtpClient("127.0.0.1", 2525);
            smtp.Send(correo);
        }
        catch (Exception ex) when (ex is SmtpException || ex is FormatException)
        {
            return new List<string> { "False", ex.Message };
        }
        Console.WriteLine($"  enviado {uuid} a {email}");
        return new List<string> { "True", "Comprobante enviado a " + email };
    }

    // "|a|b|c|" → ["", "a", "b", "c", ""]; short entries are padded so the indexes above exist.
    // A tax comes as |name|key|rate|amount| (a retention without the rate).
    static string[] Campos(string texto)
    {
        var campos = (texto ?? "").Split('|').ToList();
        while (campos.Count < 8) campos.Add("");
        return campos.ToArray();
    }
}
