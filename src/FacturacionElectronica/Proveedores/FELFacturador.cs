/*
 * Sends invoice data to a remote SOAP stamping service and passes the answer back to Comprobante.
 * Generar flattens each part of the Comprobante into its own ArrayOfString field through the
 * CrearDatos methods, then calls GenerarCFDIv32 with all ten arrays. On success it loads the
 * returned XML, reads the UUID and date, and saves them. Cancelar, GenerarCodigoBidimensional and
 * Enviar send only the credentials array and a UUID. Each CrearDatos method empties its field and
 * fills it again, and the order of its Add calls sets each value's position. Answers use index 0
 * as a success flag and index 1 as the message.
 */
using System;
using CarWash.FacturacionElectronica.Proveedores.FELServices;
using System.Windows.Forms;

namespace CarWash.FacturacionElectronica.Proveedores
{
    public class FELFacturador : IFacturador
    {
        /// <summary>
        /// Created once per instance. Its EnviarCFDICompleted event is wired in the constructor, so
        /// Enviar's answer comes back through _client_EnviarCFDICompleted.
        /// </summary>
        ConexionRemota32SoapClient _client;
        ArrayOfString _usuario;
        ArrayOfString _receptor;
        ArrayOfString _comprobante;
        ArrayOfString _etiquetas;
        ArrayOfString _conceptos;
        ArrayOfString _infoAduanera;
        ArrayOfString _retenidos;
        ArrayOfString _trasladados;
        ArrayOfString _retenidosLocales;
        ArrayOfString _trasladadosLocales;
        /// <summary>
        /// Holds the last answer from the service; every call and the asynchronous send completion
        /// overwrite it.
        /// </summary>
        ArrayOfString _respuestas;

        #region Inicializacion
        public FELFacturador()
        {
            _client = new ConexionRemota32SoapClient();
            _client.EnviarCFDICompleted += new EventHandler<EnviarCFDICompletedEventArgs>(_client_EnviarCFDICompleted);
            _usuario = new ArrayOfString();
            _receptor = new ArrayOfString();
            _comprobante = new ArrayOfString();
            _etiquetas = new ArrayOfString();
            _conceptos = new ArrayOfString();
            _infoAduanera = new ArrayOfString();
            _retenidos = new ArrayOfString();
            _trasladados = new ArrayOfString();
            _retenidosLocales = new ArrayOfString();
            _trasladadosLocales = new ArrayOfString();
        }
        #endregion

        /// <summary>
        /// The order of the ten CrearDatos calls does not matter because each fills its own array,
        /// but the arguments to GenerarCFDIv32 must stay in this order.
        /// </summary>
        public void Generar(Comprobante comprobante)
        {
            CrearDatosUsuario(comprobante.Usuario);
            CrearDatosReceptor(comprobante.Receptor);
            CrearDatosComprobante(comprobante);
            CrearDatosEtiquetas(comprobante.Etiquetas);
            CrearDatosConceptos(comprobante.Conceptos);
            CrearDatosInfoAduanera(comprobante.InformacionAduanera);
            CrearDatosRetenidos(comprobante.ImpuestosRetenidos);
            CrearDatosTrasladados(comprobante.ImpuestosTrasladados);
            CrearDatosRetenidosLocales(comprobante.ImpuestosRetenidosLocales);
            CrearDatosTrasladadosLocales(comprobante.ImpuestosTrasladadosLocales);
            
            this._respuestas = _client.GenerarCFDIv32(this._usuario, this._receptor, this._comprobante,
                this._etiquetas, this._conceptos, this._infoAduanera, this._retenidos,
                    this._trasladados, this._retenidosLocales, this._trasladadosLocales);
            // A refused answer throws here, so nothing is saved.
            RevisarRespuestas();
            // On success, index 3 holds the stamped XML. These three calls must run in this
            // order: CargarUuid_Fecha needs the loaded XML, and Guardar needs the UUID and
            // date it reads.
            comprobante.CargarXml(_respuestas[3]);
            comprobante.CargarUuid_Fecha();
            comprobante.Guardar();
        }

        /// <summary>
        /// Index 0 of the last answer carries the success flag as text for Convert.ToBoolean. When
        /// it is false, the message at index 1 is logged and thrown, so the caller sees it.
        /// </summary>
        private void RevisarRespuestas()
        {
            if (!Convert.ToBoolean(_respuestas[0]))
            {
                DNet.Tools.TraceLog.Write(_respuestas[1]);
                throw new ApplicationException(_respuestas[1]);
            }
        }

        /// <summary>
        /// Asks the service for the two-dimensional code of an already stamped invoice, identified
        /// by its UUID.
        /// </summary>
        public void GenerarCodigoBidimensional(Usuario usuario, string uuid)
        {
            CrearDatosUsuario(usuario);
            this._respuestas = _client.GenerarCodigoBidimensional(this._usuario, uuid.ToString());
            RevisarRespuestas();
        }

        /// <summary>
        /// The service takes a list of UUIDs, so the single UUID is wrapped in a one-item array.
        /// </summary>
        public void Cancelar(Usuario usuario, string uuid)
        {
            CrearDatosUsuario(usuario);
            ArrayOfString uuids = new ArrayOfString();
            uuids.Add(uuid.ToString());
            this._respuestas = _client.CancelarCFDI(this._usuario, uuids);
            RevisarRespuestas();
        }

        /// <summary>
        /// Returns at once; the service's answer arrives later in _client_EnviarCFDICompleted.
        /// </summary>
        public void Enviar(Usuario usuario, string uuid, string email)
        {
            CrearDatosUsuario(usuario);
            _client.EnviarCFDIAsync(this._usuario , uuid, email);
            
        }
        
        #region Crear Datos SAT 3.2
        
        /// <summary>
        /// Runs when the asynchronous send finishes, with no caller to catch an exception. A
        /// failed call or a false flag logs and shows the error; otherwise a localized
        /// confirmation is shown.
        /// </summary>
        private void _client_EnviarCFDICompleted(object sender, EnviarCFDICompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DNet.Tools.TraceLog.Write(e.Error.Message);
                DNet.Tools.Misc.MessageError(e.Error.Message);
                return;
            }
            _respuestas = e.Result;
            if (!Convert.ToBoolean(_respuestas[0]))
            {
                DNet.Tools.TraceLog.Write(_respuestas[1]);
                DNet.Tools.Misc.MessageError(_respuestas[1]);
                return;
            }
            MessageBox.Show(Localization.Get("MensajeFacturarion3"),
                Localization.Get("MensajeFacturarionTitulo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Adds the credentials as RFC, account and password, in that order. Every service call in
        /// this class sends this array first.
        /// </summary>
        private void CrearDatosUsuario(Usuario user)
        {
            this._usuario.Clear();
            this._usuario.Add(user.RFC);
            this._usuario.Add(user.Cuenta);
            this._usuario.Add(user.Password);
        }
        
        /// <summary>
        /// Adds sixteen receiver values in fixed positions, so reordering these Add calls changes
        /// the position in which each value is sent.
        /// </summary>
        private void CrearDatosReceptor(Receptor recept)
        {
            this._receptor.Clear();
            this._receptor.Add(recept.NombreCliente);
            this._receptor.Add(recept.Contacto);
            this._receptor.Add(recept.Telefono);
            this._receptor.Add(recept.Email);
            this._receptor.Add(recept.RFC);
            this._receptor.Add(recept.NombreReceptor);
            this._receptor.Add(recept.CalleReceptor);
            this._receptor.Add(recept.NoExterior);
            this._receptor.Add(recept.NoInterior);
            this._receptor.Add(recept.Colonia);
            this._receptor.Add(recept.Localidad);
            this._receptor.Add(recept.Referencia);
            this._receptor.Add(recept.Municipio);
            this._receptor.Add(recept.Estado);
            this._receptor.Add(recept.Pais);
            this._receptor.Add(recept.CodigoPostal);
        }

        /// <summary>
        /// Adds twenty-two header values in fixed positions. Null or empty properties still take
        /// their slot, which keeps the later values in place.
        /// </summary>
        private void CrearDatosComprobante(Comprobante comprob)
        {
            this._comprobante.Clear();
            this._comprobante.Add(comprob.Clave);
            this._comprobante.Add(comprob.FormaPago);
            this._comprobante.Add(comprob.PagosParcialidades);
            this._comprobante.Add(comprob.CondicionPago);
            this._comprobante.Add(comprob.MetodoPago);
            this._comprobante.Add(comprob.Descuento);
            this._comprobante.Add(comprob.Porcentaje);
            this._comprobante.Add(comprob.MotivoDescuento);
            this._comprobante.Add(comprob.Moneda);
            this._comprobante.Add(comprob.TipoCambio);
            this._comprobante.Add(comprob.FechaTipoCambio);
            this._comprobante.Add(comprob.TotalImpuestosRetenidos);
            this._comprobante.Add(comprob.TotalImpuestosTrasladados);
            this._comprobante.Add(comprob.SubTotalComprobante);
            this._comprobante.Add(comprob.TotalComprobante);
            this._comprobante.Add(comprob.ImporteLetra);
            this._comprobante.Add(comprob.LugarExpedicion);
            this._comprobante.Add(comprob.NumCuentaPago);
            this._comprobante.Add(comprob.FolioFiscalOrig);
            this._comprobante.Add(comprob.SerieFolioFiscalOrig);
            this._comprobante.Add(comprob.FechaFolioFiscalOrig);
            this._comprobante.Add(comprob.MontoFolioFiscalOrig);
        }

        /// <summary>
        /// Each tag becomes one pipe-delimited entry, so Nombre A and Valor B are sent as |A|B|.
        /// </summary>
        private void CrearDatosEtiquetas(System.Collections.Generic.List<Etiqueta> etique)
        {
            this._etiquetas.Clear();
            foreach (Etiqueta etiqueta in etique)
            {
                this._etiquetas.Add(string.Format("|{0}|{1}|", etiqueta.Nombre, etiqueta.Valor));
            }
        }

        /// <summary>
        /// Six fields per line: 2 units of 50.00 totalling 100.00 become
        /// |2|unit|id|description|50.00|100.00| with the line's own unit, identifier and
        /// description.
        /// </summary>
        private void CrearDatosConceptos(System.Collections.Generic.List<Concepto> concep)
        {
            this._conceptos.Clear();
            foreach (Concepto concepto in concep)
            {
                this._conceptos.Add(string.Format("|{0}|{1}|{2}|{3}|{4}|{5}|", 
                    concepto.Cantidad, concepto.Unidad, concepto.NoIdentificacion, concepto.Descripcion,
                    concepto.ValorUnitario, concepto.Importe));
            }
        }

        /// <summary>
        /// A null entry adds an empty string instead of being skipped, so the array keeps one slot
        /// per list item.
        /// </summary>
        private void CrearDatosInfoAduanera(System.Collections.Generic.List<InformacionAduanera> info)
        {
            this._infoAduanera.Clear();
            foreach (InformacionAduanera inf in info)
            {
                if(inf != null)
                    _infoAduanera.Add(string.Format("|{0}|{1}|{2}|", inf.Numero, inf.Fecha, inf.Aduana));
                else
                    _infoAduanera.Add("");
            }
        }

        /// <summary>
        /// Retained taxes are sent with three fields and no rate. The transferred and local lists
        /// below send four fields, with Tasa third.
        /// </summary>
        private void CrearDatosRetenidos(System.Collections.Generic.List<Impuesto> imp)
        {
            this._retenidos.Clear();
            foreach (Impuesto impuesto in imp)
            {
                this._retenidos.Add(string.Format("|{0}|{1}|{2}|", impuesto.NombreImpuesto, 
                    impuesto.ClaveImpuesto, impuesto.Importe));
            }
        }

        private void CrearDatosTrasladados(System.Collections.Generic.List<Impuesto> imp)
        {
            this._trasladados.Clear();
            foreach (Impuesto impuesto in imp)
            {
                this._trasladados.Add(string.Format("|{0}|{1}|{2}|{3}|", impuesto.NombreImpuesto, 
                    impuesto.ClaveImpuesto, impuesto.Tasa, impuesto.Importe));
            }
        }

        private void CrearDatosRetenidosLocales(System.Collections.Generic.List<Impuesto> imp)
        {
            this._retenidosLocales.Clear();
            foreach (Impuesto impuesto in imp)
            {
                this._retenidosLocales.Add(string.Format("|{0}|{1}|{2}|{3}|", impuesto.NombreImpuesto, 
                    impuesto.ClaveImpuesto, impuesto.Tasa, impuesto.Importe));
            }
        }

        private void CrearDatosTrasladadosLocales(System.Collections.Generic.List<Impuesto> imp)
        {
            this._trasladadosLocales.Clear();
            foreach (Impuesto impuesto in imp)
            {
                this._trasladadosLocales.Add(string.Format("|{0}|{1}|{2}|{3}|", impuesto.NombreImpuesto, 
                    impuesto.ClaveImpuesto, impuesto.Tasa, impuesto.Importe));
            }
        }
        #endregion

    }
}
