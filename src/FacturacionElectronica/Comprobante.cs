/*
 * Carries the data for one electronic invoice as text fields and lists, and after stamping it
 * holds the returned XML. The expected sequence is CargarXml with the service's answer, then
 * CargarUuid_Fecha to read the stamp UUID and invoice date, then Guardar. Guardar records the
 * UUID, receiver RFC and date in the Factura table and writes the XML to a dated folder. The
 * constructor creates every list empty, so callers can add items without null checks.
 */
using System;
using System.Xml;
using System.IO;
using DNet.Tools;
using System.Collections.Generic;

namespace CarWash.FacturacionElectronica 
{
    public class Comprobante
    {
        public Usuario Usuario { get; set; }
        public Receptor Receptor { get; set; }
        public List<Etiqueta> Etiquetas { get; set; }
        public List<Concepto> Conceptos { get; set; }
        public List<InformacionAduanera> InformacionAduanera { get; set; }
        public List<Impuesto> ImpuestosRetenidos { get; set; }
        public List<Impuesto> ImpuestosTrasladados { get; set; }
        public List<Impuesto> ImpuestosRetenidosLocales { get; set; }
        public List<Impuesto> ImpuestosTrasladadosLocales { get; set; }
        public string Uuid { get; set; }
        public string FechaFactura { get; set; }
        public string Clave { get; set; }
        public string FormaPago { get; set; }
        public string PagosParcialidades { get; set; }
        public string CondicionPago { get; set; }
        public string MetodoPago { get; set; }
        public string Descuento { get; set; }
        public string Porcentaje { get; set; }
        public string MotivoDescuento { get; set; }
        public string Moneda { get; set; }
        public string TipoCambio { get; set; }
        public string FechaTipoCambio { get; set; }
        public string TotalImpuestosRetenidos { get; set; }
        public string TotalImpuestosTrasladados { get; set; }
        public string SubTotalComprobante { get; set; }
        public string TotalComprobante { get; set; }
        public string ImporteLetra { get; set; }
        public string LugarExpedicion { get; set; }
        public string NumCuentaPago { get; set; }
        public string FolioFiscalOrig { get; set; }
        public string SerieFolioFiscalOrig { get; set; }
        public string FechaFolioFiscalOrig { get; set; }
        public string MontoFolioFiscalOrig { get; set; }
        public XmlDocument Factura { get; set; }

        public Comprobante()
        {
            this.Usuario = new Usuario();
            this.Receptor = new Receptor();
            this.Etiquetas = new List<Etiqueta>();
            this.Conceptos = new List<Concepto>();
            this.InformacionAduanera = new List<InformacionAduanera>();
            this.ImpuestosRetenidos = new List<Impuesto>();
            this.ImpuestosTrasladados = new List<Impuesto>();
            this.ImpuestosRetenidosLocales = new List<Impuesto>();
            this.ImpuestosTrasladadosLocales = new List<Impuesto>();
        }

        /// <summary>
        /// Text that is not well-formed XML is logged and leaves Factura null, which makes the
        /// later steps skip the XML work.
        /// </summary>
        public void CargarXml(string xmlString)
        {
            Factura = new XmlDocument();
            try
            {
                Factura.LoadXml(xmlString);
                TraceLog.Write(xmlString);
            }
            catch (XmlException ex)
            {
                TraceLog.Write(ex.Message + " : " + ex.StackTrace);
                Factura = null;
            }
        }

        /// <summary>
        /// Resolves the invoice and stamp namespaces to read the stamp's UUID attribute and the
        /// root's fecha attribute. If either node is missing, SelectSingleNode returns null and the
        /// attribute access throws.
        /// </summary>
        public void CargarUuid_Fecha()
        {
            if (Factura != null)
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(Factura.NameTable);
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
                nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
                this.Uuid = Factura.SelectSingleNode("//cfdi:Comprobante/cfdi:Complemento/tfd:TimbreFiscalDigital", nsmgr).Attributes["UUID"].Value;
                this.FechaFactura = Factura.SelectSingleNode("//cfdi:Comprobante", nsmgr).Attributes["fecha"].Value;
            }
        }
        
        public void Guardar()
        {
            // The database row is written first and regardless of whether XML was loaded, so a
            // later failure writing the file leaves the row in place.
            GuardarDB();
            if (Factura != null)
            {
                DateTime fechaFactura;
                // A date that does not parse skips the file entirely.
                if (DateTime.TryParse(FechaFactura, out fechaFactura))
                {
                    // Month and day are not zero-padded, so day 7 of month 3 goes to
                    // Facturas\year\3\7 under the shared application-data folder.
                    string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        string.Format(@"Facturas\{0}\{1}\{2}", fechaFactura.Year, fechaFactura.Month, fechaFactura.Day));
                    try
                    {
                        if (!Directory.Exists(folderPath))
                            Directory.CreateDirectory(folderPath);
                        folderPath = Path.Combine(folderPath, Uuid + ".xml");
                        Factura.Save(folderPath);
                    }
                    catch (Exception ex)
                    {
                        // Disk errors are only logged, and Guardar does not rethrow them.
                        TraceLog.Write("Error al guardar el XML: " + ex.Message);
                    }
                }
            }
        }

        public void GuardarDB()
        {
            Database db = new Database();
            // Positional insert, so the Factura table's columns must be in the order UUID, RFC,
            // date.
            string query = string.Format(@"insert into Factura Values('{0}','{1}','{2}')",
                EscaparSql(Uuid), EscaparSql(Receptor.RFC), EscaparSql(FechaFactura));
            db.BeginTransaction();
            db.ExecuteTransaction(query);
            db.Commit();
        }

        private static string EscaparSql(string valor)
        {
            // Doubles single quotes so that AB'C is stored as AB''C inside the quoted literal. A
            // null value passes through and formats as nothing between the quotes.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
