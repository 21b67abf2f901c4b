/*
 * Drives one point-of-sale transaction for a vehicle and also offers static helpers for electronic
 * invoicing and spreadsheet export. A Venta instance keeps the current car, client, membership,
 * sale, detail lines and payments as shared state. Each step reads or writes database rows and
 * then refreshes that state. The normal order of calls is: set Matricula, optionally call
 * BuscarCliente, call IniciarVenta, set Departamento and Categoria, add services with
 * AgregarServicio, then RegistrarPago, CerrarVenta, and finally Imprimir, EnviarCorreo or
 * CrearFactura. Discounts are worked out per detail line by DeterminarDescuento,
 * AplicarDescuentosEspeciales and the promotion, folded into each line by CalcularPrecioVenta, and
 * summed by ActualizarVentaDetalle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DNet.Tools;
using System.Data;
using CarWash.Properties;
using CarWash.FacturacionElectronica.Proveedores;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using CarWash.Entidades;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Mime;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CarWash
{
    /// <summary>
    /// Holds one sale at a time. LimpiarVenta clears the per-sale state so the same instance can
    /// start over, and the constructor that takes a sale key rebuilds an already stored sale so it
    /// can be reprinted.
    /// </summary>
    public class Venta
    {
        /// <summary>
        /// Receipt built by PrepararTicket. Imprimir and EnviarCorreo both rebuild it before they
        /// use it, and LimpiarVenta drops it.
        /// </summary>
        private DNet.Tools.Ticket ticket;
        /// <summary>
        /// Plate the whole lookup starts from. BuscarCliente and IniciarVenta refuse to run while
        /// it is empty.
        /// </summary>
        private string _Matricula = string.Empty;
        /// <summary>
        /// Matches two or three groups of two or three uppercase letters or digits, with an
        /// optional single hyphen or space between groups. For example, "ABC-123" captures "ABC"
        /// and "123" and leaves the third group empty. "AB 12 CD" captures all three groups, and
        /// "A-123" fails because the first group needs at least two characters.
        /// </summary>
        public const string _MatriculaRegEx = @"^([A-Z0-9]{2,3})[- ]?([A-Z0-9]{2,3})(?:[- ]?([A-Z0-9]{2,3}))?$";
        /// <summary>
        /// Reimpresion stops ActualizarVentaDetalle from rewriting PagoEfectivo on stored lines.
        /// The parameterless constructor leaves the enum default, Normal.
        /// </summary>
        private TipoAccionEnum _tipoAccion;
        /// <summary>
        /// Only the Matricula setter sets this to true. IniciarVenta throws while it is still
        /// false.
        /// </summary>
        private bool _EsMatriculaValida;
        private Entidades.Departamento _departamento;
        /// <summary>
        /// Shared connection helper for most queries. A few methods create their own Database
        /// instance for a second table.
        /// </summary>
        private Database db = new Database();
        /// <summary>
        /// Vehicle category used to pick the price row in ServicioCategoria. BuscarCliente loads it
        /// from the car, and CerrarVenta writes it back to both the sale and the car.
        /// </summary>
        private int? _Categoria = null;
        /// <summary>
        /// Amount due. ActualizarVentaDetalle sets it from the rounded cash subtotal, and
        /// CerrarVenta then reduces it by the client's discount.
        /// </summary>
        private decimal _total;
        private decimal _subtotalEfectivo;
        private decimal _subtotalSpapesos;
        /// <summary>
        /// Cleared by LimpiarVenta but not read anywhere else in this class.
        /// </summary>
        private decimal? _saldoSpaPesos = null;
        /// <summary>
        /// Current row of the Auto table, taken from the plate lookup or from the row IniciarVenta
        /// creates.
        /// </summary>
        private DataRowView _AutoActual;
        private DataRowView _ClienteActual;
        /// <summary>
        /// Current Venta row. A null value means no sale has been started, which most mutating
        /// methods check first.
        /// </summary>
        private DataRowView _VentaActual;
        /// <summary>
        /// TipoMembresia row. It is only set when the car has a membership type and the client's
        /// contract date plus one year has not passed.
        /// </summary>
        private DataRowView _MembresiaActual;
        /// <summary>
        /// Joined view of this sale's detail lines with department and service names. It feeds the
        /// receipt, the invoice concepts and the checks in CerrarVenta.
        /// </summary>
        private DataView _VentaDetalles;
        /// <summary>
        /// The client's other cars, meaning every car with the same fkCliente except the current
        /// one, with their membership type and category name.
        /// </summary>
        private DataView _MembresiasAdicionales;
        /// <summary>
        /// Payments already stored for this sale. RegistrarPago replaces the list with a fresh read
        /// after each insert.
        /// </summary>
        private List<Pagos> _Pagos;
        /// <summary>
        /// Chosen promotion. It stays null until AplicarPromocion or AutoAplicarPromocion sets it,
        /// and ActualizarVentaDetalle applies it only when it is set.
        /// </summary>
        private int? _pkPromocion = null;
        /// <summary>
        /// Promotion helper bound to the sale. IniciarVenta creates it with the new sale's
        /// identity.
        /// </summary>
        private Promocion _promocion;
        /// <summary>
        /// Currency code copied into the invoice by the instance AsignarDatosComprobante.
        /// </summary>
        private string _moneda = "MXN";
        /// <summary>
        /// The three discount fields below are sums over the detail lines, refreshed by
        /// ActualizarVentaDetalle. Their properties return formatted currency text.
        /// </summary>
        private decimal _descuentoPromocion;
        private decimal _descuentoMembresia;
        private decimal _descuentoEspecial;
        /// <summary>
        /// Key of the signed-in user, looked up by identity name in IniciarVenta. It is also
        /// written into a client row created on the fly, but that happens before the lookup, so
        /// that write happens before the key is filled in for this sale.
        /// </summary>
        private int _pkUsuario;
        /// <summary>
        /// When true, every detail-line change re-runs AplicarDescuentosEspeciales, which applies
        /// each service's fixed Descuento amount.
        /// </summary>
        private bool _HayDescuentosEspeciales = false;
        /// <summary>
        /// User recorded as authorizer on lines that receive the per-service special discount.
        /// </summary>
        private int _fkUsuarioAutorizo = 0;
        private string _referencia;
        /// <summary>
        /// Register session captured when the object is created. CerrarVenta records one income
        /// movement per payment through it.
        /// </summary>
        Caja caja = Caja.Actual();
        /// <summary>
        /// The two fields below cache the car's brand and colour. They are filled lazily by their
        /// properties and reset to empty by LimpiarVenta.
        /// </summary>
        private string _marcaAuto = "";
        private string _color = "";

        /// <summary>
        /// Rebuilds a stored sale for reprinting. It finds the plate through the sale's car,
        /// re-runs the client lookup, loads the sale row and its payments, and recalculates the
        /// detail totals.
        /// </summary>
        public Venta(int pkVenta)
        {
            // This must be set before ActualizarVentaDetalle runs at the end of the constructor,
            // so that the stored PagoEfectivo values of the old lines are not overwritten.
            _tipoAccion = TipoAccionEnum.Reimpresion;
            this._Matricula = db.GetOne("select auto.Matricula " +
                                       " from venta" +
                                       " inner join auto on auto.pkAuto = venta.fkAuto" +
                                       " where pkVenta = " + pkVenta.ToString()).TrimEnd();
            // A sale whose car has no plate, or no matching car, cannot be rebuilt, so the
            // constructor stops here.
            if (this._Matricula == string.Empty)
            {
                throw new CarWashException("La venta no tiene un cliente valido, imposible continu ar.");
            }
            BuscarCliente();
            this._VentaActual = db.GetRowView("SELECT * FROM Venta where pkVenta = " + pkVenta, null);
            // Reads the payment type name and reference together with the amount, because the
            // receipt prints the name and the invoice uses the reference.
            var _PagoVenta = db.GetView("SELECT VP.Pago, TP.Nombre, TP.pkTipoPago, VP.Referencia FROM VentaPago VP inner join TipoPago TP on VP.fkTipoPago = TP.pkTipoPago where fkVenta = " + pkVenta);
            _Pagos = new List<Pagos>();
            foreach (DataRowView d in _PagoVenta)
            {
                _Pagos.Add(new Pagos
                {
                    pkTipoPago = Convert.ToInt32(d["pkTipoPago"].ToString()),
                    TipoPago = d["Nombre"].ToString(),
                    Pago = Convert.ToDecimal(d["Pago"].ToString()),
                    Referencia = d["Referencia"].ToString()
                });
            }
            // Referencia takes the first payment's reference. The element is compared with
            // default(Pagos) to decide whether there is one.
            Referencia = (_Pagos.FirstOrDefault().Equals(default(Pagos))) ? "" : _Pagos.FirstOrDefault().Referencia;

            this.ActualizarVentaDetalle();
        }

        public Venta()
        {
        }

        /// <summary>
        /// Turns on automatic per-service special discounts for every later detail change.
        /// </summary>
        public bool HayDescuentosEspeciales
        {
            get { return _HayDescuentosEspeciales; }
            set { _HayDescuentosEspeciales = value; }
        }

        public int UsuarioIDAutorizo
        {
            get { return _fkUsuarioAutorizo; }
            set { _fkUsuarioAutorizo = value; }
        }

        /// <summary>
        /// The value read from the car row the first time is kept. A value set by the caller wins
        /// over it.
        /// </summary>
        public string MarcaAuto
        {
            get {
                if (string.IsNullOrEmpty(_marcaAuto))
                {
                    _marcaAuto = _AutoActual["Marca"].ToString();
                }
                return _marcaAuto; 
            }
            set { _marcaAuto = value; }
        }
        /// <summary>
        /// Same lazy rule as MarcaAuto: it is read from the car row only while the backing field is
        /// empty.
        /// </summary>
        public string Color { get
        {
            if (string.IsNullOrEmpty(_color))
            {
                _color = _AutoActual["Color"].ToString();
            }
                return _color; }
            set { _color = value; } }
        /// <summary>
        /// Category name printed on the receipt footer. Nothing in this class fills it.
        /// </summary>
        public string CatNombre { get; set; }
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        
        public Promocion Promociones
        {
            get{ return _promocion;}
        }
        public bool EsMatriculaValida
        {
            get { return _EsMatriculaValida; }
        }
        /// <summary>
        /// Set by ActualizarVentaDetalle and adjusted by CerrarVenta, so reading it mid-sale gives
        /// the rounded cash subtotal.
        /// </summary>
        public decimal Total
        {
            get { return _total;}
        }
        public decimal SubtotalEfectivo
        {
            get { return _subtotalEfectivo; }
        }
        public decimal SubtotalSpapesos
        {
            get { return _subtotalSpapesos; }
        }
        public string DescuentoPromocion
        {
            get { return Format.Currency(_descuentoPromocion); }
        }
        public string DescuentoMembresia
        {
            get { return Format.Currency(_descuentoMembresia); }
        }
        public string DescuentoEspecial
        {
            get { return Format.Currency(_descuentoEspecial); }
        }

        /// <summary>
        /// Any assignment marks the plate valid, which IniciarVenta requires. The value is stored
        /// upper-cased, so "abc-123" becomes "ABC-123". Assigning null throws, because ToUpper is
        /// called on the value.
        /// </summary>
        public string Matricula
        {
            get { return _Matricula; }
            set { _EsMatriculaValida = true; _Matricula = value.ToUpper(); }
        }
        public int? Categoria
        {
            get { return _Categoria; }
            set { _Categoria = value; }
        }
        /// <summary>
        /// Must be set before AgregarServicio, which reads the department's SinCategoria flag to
        /// decide whether the price lookup filters by vehicle category.
        /// </summary>
        public int? Departamento
        {
            get {
                return _departamento.pkDepartamento;
            }
            set {
                _departamento = new Entidades.Departamento(value);
            }
        }
        public DataView Detalle
        {
            get { return _VentaDetalles; }
        }
        public List<Pagos> Pagos
        {
            get { return _Pagos; }
        }
        public DataView Adicionales
        {
            get { return _MembresiasAdicionales; }
        }
        public int ClienteID
        {
            get { return Database.NotNullInt(_ClienteActual["pkCliente"]); }
        }

        /// <summary>
        /// Day offsets that InformacionCliente compares with the gap between this year's birthday
        /// and today. Negative values mean the birthday has already passed.
        /// </summary>
        private enum DiasFaltantes
        {
            Antier = -2,
            Ayer = -1,
            Hoy = 0,
            Maniana = 1,
            Pasado = 2
        }

        /// <summary>
        /// Stored in Venta.fkStatus. Only Cobrado sales count as history, visits and prior
        /// membership uses.
        /// </summary>
        public enum Status
        {
            SinCobrar = 0,
            Cobrado = 1,
            Cancelado = 2,
            Facturado = 3
        }

        public enum TipoAccionEnum
        {
            Normal = 0,
            Reimpresion = 1
        }

        /// <summary>
        /// RegistrarSpaPesosMovimiento and RegistrarSpaPesosMovimientoConvenio store Ingreso as "I"
        /// and Egreso as "E".
        /// </summary>
        public enum TipoMovimiento
        {
            Ingreso = 0,
            Egreso = 1
        }

        /// <summary>
        /// Replaces the cached client row with a fresh read. The key passes through NotNullInt
        /// before it is put into the query.
        /// </summary>
        public void ActualizarCliente(int pkCliente)
        {
            _ClienteActual = db.GetRowView("SELECT * FROM cliente where pkCliente = " + Database.NotNullInt(pkCliente), null);
        }

        /// <summary>
        /// Builds the multi-line text shown to the cashier. It covers car and client data, birthday
        /// proximity, agreement or wallet balance, membership expiry, notes and recent visits. It
        /// returns an empty string when no client has been found.
        /// </summary>
        public string InformacionCliente()
        {
            int resultado = 0;
            if (_ClienteActual == null)
            {
                return string.Empty;
            }
            StringBuilder info = new StringBuilder();
            int pkCliente = Database.NotNullInt(_ClienteActual["pkcliente"]);
            // Reloads the client so that wallet balance and notes reflect changes made earlier in
            // this sale.
            ActualizarCliente(pkCliente);
            int pkAuto = Database.NotNullInt(_AutoActual["pkAuto"]);
            info.Append("Matricula: " + "*** " + Database.NotNull(_AutoActual["Matricula"]) + " *** " + Environment.NewLine);
            info.Append("Marca / Modelo / Año : " + Database.NotNull(_AutoActual["Marca"]) + " "
                                                + Database.NotNull(_AutoActual["Modelo"]) + " "
                                                + Database.NotNull(_AutoActual["Anio"]) + "." + Environment.NewLine + Environment.NewLine);
            info.Append("Cliente / Contacto: " + Database.NotNull(_ClienteActual["Nombre"]) + " "
                                                + Database.NotNull(_ClienteActual["Apellidos"]) + Environment.NewLine);
            var fecCumpleanios = _ClienteActual["Cumpleanios"].ToString();
            var diagonal = "/";
            DateTime fecha;
            var hoy = DateTime.Today;
            // The stored birthday text is combined with the current year and parsed using the
            // current culture. A birthday within two days on either side of today produces a line.
            // For example, a birthday falling tomorrow gives resta.Days equal to 1, and the line
            // says one day remains. Unparseable text adds nothing.
            if (DateTime.TryParse(fecCumpleanios + diagonal + hoy.Year, out fecha))
            {
                var resta = fecha - DateTime.Today;
                
                switch (resta.Days)
                {
                    case (int)DiasFaltantes.Antier:
                        info.AppendLine("Hace 2 días fue su cumpleaños");
                        break;
                    case (int)DiasFaltantes.Ayer:
                        info.AppendLine("Hace 1 día fue su cumpleaños");
                        break;
                    case (int)DiasFaltantes.Hoy:
                        info.AppendLine("Hoy es su cumpleaños");
                        break;
                    case (int)DiasFaltantes.Maniana:
                        info.AppendLine("Falta 1 día para su cumpleaños");
                        break;
                    case (int)DiasFaltantes.Pasado:
                        info.AppendLine("Falta 2 días para su cumpleaños");
                        break;
                }
                
            }
            

           // A non-empty, non-zero agreement key takes precedence. Its wallet balance is shown
           // only when the agreement's AplicarConvenio flag parses as true. Without an agreement,
           // the client's own positive balance is shown instead.
           if (_ClienteActual["fkConvenio"].ToString() != "0" && !string.IsNullOrEmpty(_ClienteActual["fkConvenio"].ToString()))
            {
                info.AppendLine("Convenio: " + db.GetOne(string.Format("Select Nombre from Convenio where pkConvenio = {0}", _ClienteActual["fkConvenio"].ToString())));
                bool aplicarConv = false;
                if (bool.TryParse(db.GetOne(string.Format("Select AplicarConvenio from Convenio where pkConvenio = {0}", _ClienteActual["fkConvenio"].ToString())), out aplicarConv))
                {
                    if (aplicarConv)
                    {
                        decimal monedero = Database.NotNullDec(db.GetOne(string.Format("Select SpaPesos from Convenio where pkConvenio = {0}", _ClienteActual["fkConvenio"].ToString())));
                        info.AppendLine("Monedero: $" + monedero.ToString("#.00"));
                    }
                }
            }
            else if(Database.NotNullDec(_ClienteActual["SpaPesos"]) > 0)
            {
                info.AppendLine("Monedero: $" + Database.NotNullDec(_ClienteActual["SpaPesos"]).ToString("#.00"));
            }


            if (_ClienteActual["CodigoBarra"] != DBNull.Value && !string.IsNullOrEmpty(_ClienteActual["CodigoBarra"].ToString()))
            {
                info.AppendLine("Membresia: " + _ClienteActual["CodigoBarra"].ToString());
            }
            
            if (Database.NotNull(_ClienteActual["NombreEmpresa"]) != string.Empty)
            {
                info.Append("Empresa: " + Database.NotNull(_ClienteActual["NombreEmpresa"]) + Environment.NewLine);
            }
            info.Append("Notas: " + Database.NotNull(_ClienteActual["Notas"]) + Environment.NewLine);
            // NotNullDec returns a non-nullable decimal here, so this balance line is appended for
            // every client, including those whose balance is zero.
            decimal? SpaPesos = Database.NotNullDec(_ClienteActual["SpaPesos"]);
            if (SpaPesos != null) info.Append("Cliente Frecuente - Monedero. Saldo: " + Format.Currency(SpaPesos) + Environment.NewLine);
            if (_MembresiaActual != null)
            {
                // Membership is treated as lasting one year from FechaContrato, the same rule
                // BuscarCliente uses to accept it.
                info.Append("Programa de Membresias - Miembro " + _MembresiaActual["Nombre"] + ". Vence el dia " +
                            ((DateTime)_ClienteActual["FechaContrato"]).AddYears(1).ToShortDateString() + "." +
                            Environment.NewLine);
            }

            // Counts Cobrado sales of this client with this same car in the last three months,
            // using the database server's clock.
            resultado = Database.NotNullInt(db.GetOne("select count(*) from venta where fkCliente = " + pkCliente + " AND Fecha > dateadd(month,-3,getdate()) AND fkAuto = " + pkAuto + " AND fkStatus = " + (int)Venta.Status.Cobrado));

            if (resultado == 0)
            {
                info.AppendLine("Cliente sin historial de venta.");
            }
            else
            {
                info.AppendLine("----------------------------------------------------------------------------");
                info.AppendLine("Este cliente nos ha vistado " + resultado + " en los últimos 3 meses.");
                // The last visit date covers all of the client's sales, whatever their car or
                // status, so it can be more recent than the counted visits.
                var ultimaVisita = Convert.ToDateTime(db.GetOne("select top 1 fecha from venta where fkcliente = " + pkCliente + " order by fecha desc"));
                info.AppendLine("Ultima visita: " + ultimaVisita.ToLongDateString());
            }
            
            return info.ToString();
            
        }

        /// <summary>
        /// Lists services bought for the current car in charged sales over the last three months,
        /// grouped by department and service and ordered by count, highest first. It returns null
        /// when no client is loaded.
        /// </summary>
        public DataView detalleServicios()
        {
            if (_ClienteActual == null)
            {
                return null;
            }

            string query = "select d.nombre as NombreDepartamento, s.nombre as NombreServicio, count(*) as Cantidad from venta v inner join ventadetalle dv on dv.fkVenta = v.pkVenta inner join servicio s on s.pkServicio = dv.fkservicio inner join departamento d on d.pkDepartamento = s.fkDepartamento where fkAuto = {0} AND v.fkStatus = " + (int)Venta.Status.Cobrado + " AND Fecha > dateadd(month,-3,getdate()) group by d.nombre,s.nombre order by Cantidad DESC ";
            
            int fkAuto = Database.NotNullInt(_AutoActual["pkauto"]);

            return db.GetView(string.Format(query,fkAuto));
        }

        /// <summary>
        /// Re-reads this sale's payments from VentaPago. It returns null before a sale exists and
        /// an empty list when none are stored. Amounts pass through Database.CleanMoney, and the
        /// reference is not loaded here.
        /// </summary>
        public List<Pagos> RevisarPagos()
        {
            if (_VentaActual == null)
                return null;
            string query = "select TP.pkTipoPago[pkTipoPago], TP.Nombre[TipoPago], VP.Pago[Pago]from VentaPago VP inner join TipoPago TP on VP.fkTipoPago = TP.pkTipoPago where fkVenta = " + this._VentaActual["pkVenta"].ToString();
            var _PagoVenta = db.GetView(query);
            List<Pagos> pagos = new List<Pagos>();
            foreach (DataRowView tp in _PagoVenta)
            {
                pagos.Add(new Pagos
                {
                    pkTipoPago = Database.NotNullInt(tp["pkTipoPago"]),
                    TipoPago = tp["TipoPago"].ToString(),
                    Pago = Database.CleanMoney(tp["Pago"].ToString())
                });
            }
            return pagos;
        }

        /// <summary>
        /// Resolves the plate to a car, client, other cars and active membership. It returns false
        /// and clears the sale when nothing matches.
        /// </summary>
        public bool BuscarCliente()
        {
            DataView Autos=null;
            
            if (_Matricula == string.Empty)
            {
                throw new CarWashException(Localization.Get("VentaFaltaMatricula"));
            }

            Hashtable parameters = new Hashtable();
            parameters.Add("Matricula", this.Matricula);
         
            try
            {
                // The plate goes in as a parameter rather than being concatenated into the query.
                Autos = db.GetView("SELECT * FROM auto WHERE Matricula = @Matricula", parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
           
            // The first matching car is used when several share a plate.
            if (Autos.Count > 0) 
            {
                _AutoActual = Autos[0];
                if (Autos[0]["fkCategoria"] != DBNull.Value)
                {
                    _Categoria = Database.NotNullInt(Autos[0]["fkCategoria"]);
                }
                else
                {
                    _Categoria = null;
                }
                try
                {
                    this.ActualizarCliente(Database.NotNullInt(_AutoActual["fkCliente"]));
                    this._MembresiasAdicionales = db.GetView("select pkAuto,fkTipoMembresia,Matricula,c.Nombre as Categoria from auto a inner join Categoria c on c.pkCategoria = a.fkCategoria where fkCliente =  " + this._ClienteActual["pkCliente"] + " AND pkAuto <> " + this._AutoActual["pkAuto"]);
                    // The membership is dropped when the car has no type, when the contract date
                    // is missing, or when the contract date plus one year is before today. For
                    // example, a contract dated one year and one day ago no longer qualifies.
                    if(this._AutoActual["fkTipoMembresia"]==DBNull.Value)
                    {
                        this._MembresiaActual = null;
					}
                    else if (this._ClienteActual["FechaContrato"] == DBNull.Value)
                    {
                        Misc.MessageStop("Este cliente tiene membersia pero no tiene Fecha de Contrato, se tratara como cliente normal hasta que no sea arreglado por un usuario autorizado");
						this._MembresiaActual = null;
                    }
                    else if(Convert.ToDateTime(this._ClienteActual["FechaContrato"]).AddYears(1) >= DateTime.Today)
                    {
                        this._MembresiaActual = db.GetRowView("select * from TipoMembresia where pkTipoMembresia = "+this._AutoActual["fkTipoMembresia"],null);
                    }
                    else
                    {
                        this._MembresiaActual = null;
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }

                return true;
            }
            else
            {
                try
                {   
                    // With no car for this plate, the text is tried as a client membership
                    // barcode. On a match, a car row is created with that text as its plate and
                    // linked to the client. The recursive call then finds the new car and follows
                    // the normal path.
                    Autos = db.GetView("SELECT * FROM Cliente WHERE CodigoBarra = @Matricula", parameters);
                    if (Autos.Count > 0)
                    {
                        DataTable Auto = db.GetTable("SELECT top 0 * FROM Auto");
                        DataRow _auto = Auto.NewRow();
                        _auto["Matricula"] = this.Matricula;
                        _auto["fkCliente"] = Autos[0]["pkCliente"];
                        Auto.Rows.Add(_auto);
                        db.UpdateTable(Auto);
                        return BuscarCliente();
                    }
                    else     
                    {
                        // Neither a car nor a barcode matched, so any earlier state is cleared.
                        // IniciarVenta takes the false result as a signal to create a new client.
                        LimpiarVenta();
                        return false;
                    }
                }
                catch (Exception)
                {
                    LimpiarVenta();
                    throw;
                }
            }
        }

        /// <summary>
        /// Resets everything that belongs to one sale. _Matricula, _total, _tipoAccion, the
        /// special-discount flag, the authorizer and Referencia are left as they are.
        /// </summary>
        public void LimpiarVenta()
        {
            this._AutoActual = null;
            this._ClienteActual = null;
            this._VentaActual = null;
            this._MembresiaActual = null;
            this._VentaDetalles = null;
            this._Categoria = null;
            this._MembresiasAdicionales = null;
            this._subtotalEfectivo = 0;
            this._saldoSpaPesos = null;
            this._subtotalSpapesos = 0;
            this._promocion = null;
            this._descuentoPromocion = 0;
            this._descuentoMembresia = 0;
            this._descuentoEspecial = 0;
            this._pkPromocion = null;
            this._color = "";
            this._marcaAuto = "";

            this._Pagos = null;
            ticket = null;

        }

        /// <summary>
        /// Reading this property has the side effects of BuscarCliente. It can insert a car row for
        /// a barcode match, or clear the sale when nothing is found.
        /// </summary>
        public bool ExisteCliente
        {
            get { return BuscarCliente(); }
        }

        /// <summary>
        /// Creates the Venta row with status SinCobrar. If the plate matches no client, it first
        /// creates a client and a car. The client's name and barcode are both set to the plate.
        /// Throws if a sale is already open or if the plate was never assigned.
        /// </summary>
        public void IniciarVenta()
        {
            if (this._VentaActual != null)
            {
                throw new CarWashException(Localization.Get("VentaIniciada"));
            }

            if (!this._EsMatriculaValida)
            {
                throw new CarWashException(Localization.Get("VentaMatriculaInvalida"));
            }
            // The user is looked up by the thread principal's identity name. An unknown user gives
            // whatever value NotNullInt returns for an empty result.
            Hashtable usuario = new Hashtable();
            usuario.Add("Usuario", Thread.CurrentPrincipal.Identity.Name);
            _pkUsuario = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = @Usuario", usuario));
            if (this._ClienteActual == null)
            {
                if (!BuscarCliente())
                {
                    // The placeholder client gets the plate as both Nombre and CodigoBarra.
                    // PrepararTicket later relies on Nombre equalling the plate to leave client
                    // lines off the receipt.
                    DataTable table = db.GetTable("SELECT top 0 * FROM Cliente");
                    DataRow values = table.NewRow();
                    values["Nombre"] = this._Matricula;
                    values["fkUsuarioModifico"] = this._pkUsuario;
                    values["FechaModificacion"] = DateTime.Now;
                    values["GenerarFactura"] = false;
                    values["CodigoBarra"] = this._Matricula;
                    values["EnviarCorreo"] = false;
                    table.Rows.Add(values);
                    try
                    {
                        db.UpdateTable(table);
                        this._ClienteActual = db.GetRowView("SELECT * FROM Cliente where pkCliente = " + db.LastIdentity, null);
                    }
                    catch
                    {
                        throw new CarWashException(Localization.Get("ErroralAgregaralCliente"));
                    }
                    
                    table = db.GetTable("SELECT top 0 * FROM Auto");
                    DataRow row = table.NewRow();
                    row["Matricula"] = this._Matricula;
                    // LastIdentity still holds the client just inserted, so this line has to run
                    // before any other insert on db.
                    row["fkCliente"] = db.LastIdentity;
                    this._Pagos = RevisarPagos();
                    table.Rows.Add(row);
                     

                    try
                    {
                        db.UpdateTable(table);
                        this._AutoActual = db.GetRowView("SELECT * FROM Auto where pkAuto = " + db.LastIdentity, null);
                    }
                    catch (Exception e)
                    {
                        throw new CarWashException(e.Message);
                    }
                }
            }
                
            if (this._VentaActual == null)
            {
                try
                {
                    DataTable table = db.GetTable("SELECT TOP 0 * FROM Venta");
                    DataRow row = table.NewRow();
                    row["fkStatus"] = (int)Status.SinCobrar;
                    row["fkCliente"] = this._ClienteActual["pkCliente"];
                    row["fkAuto"] = this._AutoActual["pkAuto"];
                    if(this._Categoria != null)
                    {
                        row["fkCategoria"] = this._Categoria;
                    }
                    row["fkUsuario"] = _pkUsuario;
                    row["Fecha"] = DateTime.Now;
                    table.Rows.Add(row);
                    db.UpdateTable(table);
                    this._VentaActual = db.GetRowView("SELECT * FROM Venta where pkVenta = " + db.LastIdentity, null);
                }
                catch (Exception e)
                {
                    throw e;
                }
                // LastIdentity here is the new sale's key, so the promotion helper is bound to
                // this sale before any other insert runs.
                this._promocion = new Promocion(db.LastIdentity);
                this._Pagos = new List<Pagos>();
            }                                                
        }

        /// <summary>
        /// Stores one payment and refreshes the payment list. It does nothing while no sale is
        /// open. A wallet-type payment also reduces a wallet balance and logs an outgoing movement.
        /// </summary>
        public void RegistrarPago(Pagos pago)
        {
            if (this._VentaActual == null)
            {
                return;
            }

            DataTable dt = db.GetTable("select * from VentaPago where fkVenta = " + this._VentaActual["pkVenta"].ToString(), true);
            DataRow dr = dt.NewRow();
            dr["fkTipoPago"] = pago.pkTipoPago;
            dr["fkVenta"] = this._VentaActual["pkVenta"];
            dr["Pago"] = pago.Pago;
            dr["Referencia"] = pago.Referencia;
            dt.Rows.Add(dr);
            try
            {
                db.UpdateTable(dt);
                this._Pagos = RevisarPagos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Wallet payments come out of the agreement's balance only when the client has an
            // agreement, that agreement's AplicarConvenio is true and the Convenios setting is on.
            // In every other case they come out of the client's own SpaPesos.
            if (pago.pkTipoPago == Settings.Default.TipoPagoMonedero)
            {
                DataTable dt2 = db.GetTable("SELECT * FROM Cliente where pkCliente = " + _ClienteActual["pkCliente"]);
                if ((dt2.Rows[0]["fkConvenio"] != DBNull.Value && dt2.Rows[0]["fkConvenio"].ToString() != "0" && dt2.Rows[0]["fkConvenio"].ToString() != ""))
                {
                    Database db2 = new Database();
                    DataTable dt3 = db2.GetTable("SELECT * FROM Convenio where pkConvenio = " + dt2.Rows[0]["fkConvenio"]);
                    if (Convert.ToBoolean(dt3.Rows[0]["AplicarConvenio"]) && Settings.Default.Convenios)
                    {
                        if (dt3.Rows[0]["SpaPesos"] != DBNull.Value)
                        {
                            // Example: a balance of 300 and a payment of 120 leave 180. A null
                            // balance becomes minus the payment, so a 120 payment against no
                            // balance stores -120.
                            dt3.Rows[0]["SpaPesos"] = (decimal)dt3.Rows[0]["SpaPesos"] - pago.Pago;
                        }
                        else
                        {
                            dt3.Rows[0]["SpaPesos"] = ((-1) * pago.Pago);
                        }
                        db2.UpdateTable(dt3);
                        RegistrarSpaPesosMovimientoConvenio(dt3.Rows[0]["pkConvenio"].ToString(), pago.Pago, TipoMovimiento.Egreso);
                        // Returning here skips the client-wallet branches, so an agreement payment
                        // is never also charged to the client.
                        return;
                    }
                    else
                    {
                        if (dt2.Rows[0]["SpaPesos"] != DBNull.Value)
                        {
                            dt2.Rows[0]["SpaPesos"] = (decimal)dt2.Rows[0]["SpaPesos"] - pago.Pago;
                        }
                        else
                        {
                            dt2.Rows[0]["SpaPesos"] = ((-1) * pago.Pago);
                        }
                        db.UpdateTable(dt2);
                        RegistrarSpaPesosMovimiento(dt2.Rows[0]["pkCliente"].ToString(), pago.Pago, TipoMovimiento.Egreso);
                    }
                }
                else
                {
                    if (dt2.Rows[0]["SpaPesos"] != DBNull.Value)
                    {
                        dt2.Rows[0]["SpaPesos"] = (decimal)dt2.Rows[0]["SpaPesos"] - pago.Pago;
                    }
                    else
                    {
                        dt2.Rows[0]["SpaPesos"] = ((-1) * pago.Pago);
                    }
                    db.UpdateTable(dt2);
                    RegistrarSpaPesosMovimiento(dt2.Rows[0]["pkCliente"].ToString(), pago.Pago, TipoMovimiento.Egreso);
                }

            }
        }

        /// <summary>
        /// Adds one service line to the open sale and then re-runs every discount step. It throws
        /// if no sale is open. Departamento must already be set, and Categoria must be set unless
        /// the department is SinCategoria.
        /// </summary>
        public void AgregarServicio(int pkServicio, int? fkEmpleado, int? fkUsuarioAutorizo)
        {
            DataTable dt = null;
            DataRowView Servicio = null;

            if (this._VentaActual == null)
            {
                throw new CarWashException(Localization.Get("VentaErrorNoHaIniciadoLaVenta"));
            }
            int pkVenta;
            try
            {
                pkVenta = Database.NotNullInt(_VentaActual["pkVenta"]);
                dt = db.GetTable("SELECT * FROM VentaDetalle WHERE fkVenta = " + pkVenta.ToString());
                // Departments without categories take their price from any ServicioCategoria row
                // of the service. All other departments need the row that matches the car's
                // category.
                if (_departamento.SinCategoria)
                {
                    Servicio = db.GetRowView(@"select s.pkServicio,d.pkDepartamento, sc.Precio,d.Nombre as Departamento,s.Descuento 
                        from servicio  s inner join ServicioCategoria sc on sc.fkServicio = s.pkServicio
                        inner join departamento d on s.fkDepartamento = d.pkDepartamento WHERE fkServicio = " + pkServicio);
                }
                else
                {
                    Servicio = db.GetRowView(@"select s.pkServicio,d.pkDepartamento, sc.Precio,d.Nombre as Departamento,s.Descuento 
                        from servicio  s inner join ServicioCategoria sc on sc.fkServicio = s.pkServicio
                        inner join departamento d on s.fkDepartamento = d.pkDepartamento WHERE fkCategoria = " + Categoria + " AND fkServicio = " + pkServicio);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
           
            DataRow venta = dt.NewRow();
            venta["fkVenta"] = this._VentaActual["pkVenta"];
            venta["fkServicio"] = Servicio["pkServicio"];
            venta["fkDepartamento"] = Servicio["pkDepartamento"];
            if (fkEmpleado != null)
            {
                venta["fkEmpleado"] = fkEmpleado;
            }
            if (fkUsuarioAutorizo != null)
            {
                venta["fkUsuarioAutorizo"] = fkUsuarioAutorizo;
            }
            if(this._MembresiaActual != null)
            {
                venta["fkTipoMembresia"] = this._MembresiaActual["pkTipoMembresia"];
            }
            // DeterminarDescuento returns a whole percentage, 0 to 100, for membership, agreement
            // or wallet. CalcularPrecioVenta then subtracts it from the list price together with
            // any fixed discounts.
            venta["DescuentoPorcentaje"] = DeterminarDescuento(Servicio);
            venta["PrecioLista"] = Database.NotNullDec(Servicio["Precio"]);
            CalcularPrecioVenta(venta);
            dt.Rows.Add(venta);
            try
            {
                db.UpdateTable(dt);
                // The view has to be refreshed before AutoAplicarPromocion, which only acts when
                // _VentaDetalles has rows.
                this._VentaDetalles = db.GetView("SELECT vd.pkVentaDetalle,vd.fkEmpleado,d.Nombre as NombreDepartamento,d.pkDepartamento, s.Nombre as NombreServicio, s.Descripcion as Descripcion, s.Notas as Notas, vd.PrecioLista,vd.DescuentoPorcentaje, vd.DescuentoPromocion, vd.DescuentoEspecial, vd.PrecioVenta FROM Venta v " +
                                                    " INNER JOIN VentaDetalle vd on vd.fkVenta = v.pkVenta " +
                                                    " INNER JOIN Servicio s on s.pkServicio = vd.fkServicio " +
                                                    " INNER JOIN Departamento d on d.pkDepartamento = s.fkDepartamento WHERE pkVenta = " + pkVenta.ToString());
            }
            catch(Exception e)
            {
                throw e;
            }

            // Promotion eligibility is re-evaluated with the new line. The chosen promotion is
            // applied inside ActualizarVentaDetalle, which also recalculates the totals.
            _promocion.Actualizar();
            AutoAplicarPromocion();
            if (_HayDescuentosEspeciales)
                AplicarDescuentosEspeciales("");
            ActualizarVentaDetalle();
        }

        /// <summary>
        /// Overwrites the Notas column of the current client. A client must be loaded, because
        /// ClienteID reads _ClienteActual.
        /// </summary>
        public void ActualizaNotasCliente(string notas)
        {
            DataTable dt = null;
            try
            {
                dt = db.GetTable("SELECT * FROM Cliente WHERE pkCliente = " + this.ClienteID);
            }
            catch (Exception e)
            {
                throw e;
            }
            DataRow row = dt.Rows[0];
            row["notas"] = notas.ToString();
            try
            {
                db.UpdateTable(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// For every line of this sale whose service has a positive Descuento amount, it sets
        /// DescuentoEspecial to that amount, capped at the line's price before the special
        /// discount. The authorizer and justification are written on those lines. Lines whose
        /// service has no Descuento are left untouched.
        /// </summary>
        private void AplicarDescuentosEspeciales(string justificacion)
        {
            DataView Servicios = null;
            DataTable VD = null;
            try
            {
                Servicios = db.GetView("select * from servicio s");
                VD = db.GetTable("select * from VentaDetalle where fkVenta = " + _VentaActual["pkVenta"]);
            }
            catch (Exception e)
            {
                throw e;
            }
            foreach (DataRow venta in VD.Rows)
            {
                Servicios.RowFilter = "pkServicio = " + venta["fkServicio"];
                // Each detail's service must exist in Servicio, because the filtered view is read
                // at index 0.
                decimal descuento = Database.NotNullDec(Servicios[0]["Descuento"]);
                if (descuento > 0)
                {
                    // Clearing the old special discount first makes the cap use the price after
                    // every other discount, so running this repeatedly does not stack the
                    // discount. Example: a price of 160 with a service Descuento of 200 caps the
                    // discount at 160, and the line's PrecioVenta becomes 0.
                    venta["DescuentoEspecial"] = 0;
                    CalcularPrecioVenta(venta);
                    decimal precioventa = Database.NotNullDec(venta["PrecioVenta"]);
                    if (descuento >= precioventa)
                    {
                        descuento = precioventa;
                    }
                    venta["DescuentoEspecial"] = descuento;
                    venta["fkUsuarioAutorizo"] = this._fkUsuarioAutorizo;
                    venta["JustificacionDescuento"] = justificacion;
                    CalcularPrecioVenta(venta);
                }
            }
            try
            {
                db.UpdateTable(VD);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void AgregarServicio(int pkServicio, int? fkEmpleado)
        {
            this.AgregarServicio(pkServicio, fkEmpleado, null);
        }

        /// <summary>
        /// Deletes one line by its own key. A key that matches nothing changes nothing. The totals
        /// and the automatic promotion are then refreshed in that order, because
        /// AutoAplicarPromocion checks the refreshed view.
        /// </summary>
        public void BorrarServicio(int pkVentaDetalle)
        {
            DataTable dt = null;
            if (this._VentaActual == null)
            {
                throw new CarWashException("No se puede borrar un servicio si no se ha iniciado la venta");
            }
            try
            {
                dt = db.GetTable("SELECT * FROM VentaDetalle WHERE pkVentaDetalle = " + pkVentaDetalle);
                if (dt.Rows.Count > 0)
                {
                    dt.Rows[0].Delete();
                    db.UpdateTable(dt);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            this.ActualizarVentaDetalle();
            this.AutoAplicarPromocion();
        }

        /// <summary>
        /// Writes a special discount on one line, recording the authorizer and justification. It
        /// then re-applies automatic promotion and, when enabled, the per-service special
        /// discounts, and recalculates totals. Throws if no sale is open.
        /// </summary>
        public void AplicarPrecioEspecial(int pkVentaDetalle, decimal precioEspecial, int fkUsuarioAutorizo, string justificacion)
        {
            DataTable dt = null;
            if (this._VentaActual == null)
            {
                throw new CarWashException("No se puede aplicar descuento si no se ha iniciado la venta.");
            }
            try
            {
                dt = db.GetTable("SELECT * FROM VentaDetalle WHERE pkVentaDetalle = " + pkVentaDetalle);
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    decimal descuentoEspecial;
                    decimal precioLista = Database.NotNullDec(row["PrecioLista"]);
                    decimal descuentoPorcentaje = Database.NotNullDec(row["DescuentoPorcentaje"]);
                    descuentoEspecial = precioLista - (precioLista * descuentoPorcentaje / 100) - Database.NotNullDec(row["DescuentoEfectivo"]) - Database.NotNullDec(row["DescuentoPromocion"]) - precioEspecial;
                    // The computed value is capped at the line's list price before it is stored as
                    // DescuentoEspecial.
                    if (descuentoEspecial >= precioLista)
                    {
                        descuentoEspecial = precioLista;
                    }
                    row["DescuentoEspecial"] = descuentoEspecial;
                    row["fkUsuarioAutorizo"] = fkUsuarioAutorizo;
                    row["JustificacionDescuento"] = justificacion;
                    Venta.CalcularPrecioVenta(row);
                    db.UpdateTable(dt);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            AutoAplicarPromocion();
            if (this._HayDescuentosEspeciales)
            {
                AplicarDescuentosEspeciales(justificacion);
            }
            ActualizarVentaDetalle();
        }

        /// <summary>
        /// Central recalculation. It applies the chosen promotion and optional special discounts,
        /// copies each line's PrecioVenta into PagoEfectivo outside reprint mode, sums the discount
        /// kinds, reloads the detail view, and sets the cash subtotal and total.
        /// </summary>
        private void ActualizarVentaDetalle()
        {
            DataRowView VentasDetalle;
            DataView vistaServicio;
            DataTable VD;
            Database dbManipular = new Database();
            int pkVenta = Database.NotNullInt(_VentaActual["pkVenta"]);
            if (this._pkPromocion != null)
            {
                // The promotion helper writes its discounts into the detail rows, so it must run
                // before the sums below read them.
                this._descuentoPromocion = _promocion.AplicarPromocion(Database.NotNullInt((int)this._pkPromocion), pkVenta, _HayDescuentosEspeciales);
            }
            if (_HayDescuentosEspeciales)
                this.AplicarDescuentosEspeciales("");
            try
            {
                // The membership discount is the sum of each line's percentage times its list
                // price, divided by 100. Example: lines of 200 at 10% and 100 at 50% give (2000 +
                // 5000) / 100 = 70.
                VentasDetalle = db.GetRowView(@"select isnull(sum(DescuentoPorcentaje * PrecioLista),0) / 100 as DescuentoMembresia, isnull(sum (DescuentoPromocion),0) as DescuentoPromocion, isnull(sum (DescuentoEspecial),0) as DescuentoEspecial from ventadetalle where fkVenta = " + pkVenta);

                vistaServicio = db.GetView("select pkServicio,fkDepartamento,AplicaSpaPesos from servicio s inner join departamento d on d.pkDepartamento = s.fkDepartamento");
                VD = dbManipular.GetTable("select * from VentaDetalle where fkVenta = " + pkVenta);
            }
            catch (Exception e)
            {
                throw e;
            }
            // In reprint mode the stored PagoEfectivo values are kept as they were charged.
            if (this._tipoAccion == TipoAccionEnum.Normal)
            {
                foreach (var item in VD.Rows)
                {
                    vistaServicio.RowFilter = "pkServicio = " + Database.NotNullInt((item as DataRow)["fkServicio"]);
                    (item as DataRow)["PagoEfectivo"] = (item as DataRow)["PrecioVenta"];
                }
                try
                {
                    dbManipular.UpdateTable(VD);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            this._subtotalEfectivo = Database.NotNullDec(db.GetOne("select sum(PagoEfectivo) from VentaDetalle where fkVenta = " + pkVenta));
            this._descuentoPromocion = Database.NotNullDec(VentasDetalle["DescuentoPromocion"]);
            this._descuentoEspecial = Database.NotNullDec(VentasDetalle["DescuentoEspecial"]);
            this._descuentoMembresia = Database.NotNullDec(VentasDetalle["DescuentoMembresia"]);
            if (this._pkPromocion != null)
                this._promocion.Actualizar();
            this._VentaDetalles = db.GetView("SELECT vd.pkVentaDetalle,vd.fkEmpleado,d.Nombre as NombreDepartamento,d.pkDepartamento, s.Nombre as NombreServicio,vd.PrecioLista,vd.DescuentoPorcentaje, s.Descripcion as Descripcion, s.Notas as Notas, vd.DescuentoPromocion, vd.DescuentoEspecial, vd.PrecioVenta FROM Venta v " +
                                                    " INNER JOIN VentaDetalle vd on vd.fkVenta = v.pkVenta " +
                                                    " INNER JOIN Servicio s on s.pkServicio = vd.fkServicio " +
                                                    " INNER JOIN Departamento d on d.pkDepartamento = s.fkDepartamento WHERE pkVenta = " + pkVenta.ToString());
            // The subtotal is rounded to whole units with the default to-even rule. For example,
            // 148.50 becomes 148 and 149.50 becomes 150.
            this._subtotalEfectivo = Math.Round(this._subtotalEfectivo, 0);
            this._total = this._subtotalEfectivo;

        }
        /// <summary>
        /// Picks the first currently valid auto-applicable promotion and applies it, but only when
        /// the sale already has at least one line.
        /// </summary>
        public void AutoAplicarPromocion()
        {
            if (_promocion.ExisteAutoAplicable && this._VentaDetalles != null && this._VentaDetalles.Count > 0)
            {
                int PromocionID = Database.NotNullInt(this._promocion.VigenteAutoAplicable[0]["pkPromocion"]);
                this.AplicarPromocion(PromocionID);
            }
        }

        /// <summary>
        /// Voids the open sale, then clears local state. If the client already has charged sales
        /// with this car, the sale is kept and marked Cancelado with the justification and the
        /// cancelling user. Otherwise its rows are deleted in one transaction.
        /// </summary>
        public void CancelarVenta(string justificacion)
        {
            try
            {
                int pkVenta = Database.NotNullInt(_VentaActual["pkVenta"]);
                int pkAuto = Database.NotNullInt(_AutoActual["pkAuto"]);
                int pkCliente = Database.NotNullInt(_ClienteActual["pkCliente"]);
                // Wallet payments already taken are reversed through RegistrarPago with the amount
                // negated, so the client's or agreement's balance that paid them gets it back.
                foreach (Pagos pago in _Pagos)
                    if (pago.pkTipoPago == Settings.Default.TipoPagoMonedero) RegistrarPago(new Pagos { pkTipoPago = pago.pkTipoPago, Pago = -pago.Pago });

                if (Database.NotNullInt(db.GetOne("select count(*) from venta where fkCliente = " + pkCliente + "  and fkAuto = " + pkAuto + " and fkStatus = " + (int)Venta.Status.Cobrado)) > 0)
                {
                    DataTable venta = db.GetTable("SELECT * FROM Venta where pkVenta = " + pkVenta);
                    venta.Rows[0]["fkStatus"] = (int)Venta.Status.Cancelado;
                    venta.Rows[0]["JustificacionCancelacion"] = justificacion;
                    Hashtable usuario = new Hashtable();
                    usuario.Add("Usuario", Thread.CurrentPrincipal.Identity.Name);
                    int fkUsuarioCancelo = Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = @Usuario", usuario));
                    venta.Rows[0]["fkUsuarioCancelo"] = fkUsuarioCancelo;
                    db.UpdateTable(venta);
                }
                else
                {
                    try
                    {
                        db.BeginTransaction();
                        db.ExecuteTransaction("DELETE FROM ventaPago where fkVenta = " + pkVenta);
                        db.ExecuteTransaction("DELETE FROM spaPesosMovimiento where fkVenta = " + pkVenta);
                        db.ExecuteTransaction("DELETE FROM spaPesosMovimientoConvenio where fkVenta = " + pkVenta);
                        db.ExecuteTransaction("DELETE FROM ventaDetalle where fkVenta = " + pkVenta);
                        db.ExecuteTransaction("DELETE FROM venta where pkVenta = " + pkVenta);
                        // The car, the client's abonos and the client are deleted only when
                        // nothing else refers to them. That means no abonos, no sales for the car
                        // or client, no wallet balance, and no membership car. This is the case of
                        // the placeholder created by IniciarVenta.
                        if (Database.NotNullInt(db.GetOne("select count(*) from ClienteAbono where fkCliente = " + pkCliente)) <= 0 &&
                            Database.NotNullInt(db.GetOne("select count(*) from venta where fkAuto = " + pkAuto)) <= 0 &&
                        Database.NotNullInt(db.GetOne("select count(*) from venta where fkCliente = " + pkCliente)) <= 0 &&
                        Database.NotNullInt(db.GetOne("select count(*) from cliente where spapesos is not null and pkCliente = " + pkCliente)) <= 0 &&
                        Database.NotNullInt(db.GetOne("select count(*) from auto where fkTipoMembresia is not null and fkCliente =  " + pkCliente)) <= 0)
                        {
                            db.ExecuteTransaction("DELETE FROM auto where pkAuto = " + pkAuto);
                            db.ExecuteTransaction("DELETE FROM clienteAbono where fkCliente = " + pkCliente);
                            db.ExecuteTransaction("DELETE FROM cliente where pkCliente = " + pkCliente);
                            
                        }
                        db.Commit();
                        
                    }
                    catch(Exception e)
                    {
                        // Any failure during the deletes rolls the whole transaction back before
                        // the exception is rethrown, so the sale and its lines are never half
                        // removed.
                        db.RollBack();
                        throw e;
                    }
                }
                this.LimpiarVenta();
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Remembers the promotion and recalculates, which is the step that actually writes the
        /// promotion discounts into the lines.
        /// </summary>
        public void AplicarPromocion(int pkPromocion)
        {
            this._pkPromocion = pkPromocion;
            this.ActualizarVentaDetalle();
        }
        
        /// <summary>
        /// Marks the sale Cobrado and stores its totals. It then records one register movement per
        /// payment, saves the category on the car, and subtracts the products consumed by the sold
        /// services from stock. Throws if no sale, no lines or no payment list exists.
        /// </summary>
        public void CerrarVenta()
        {
            if (this._VentaActual == null)
            {
                throw new CarWashException("No se puede cerrar una venta si ni si quiera se ha comenzado.");
            }
            if (this._VentaDetalles == null || this._VentaDetalles.Count <= 0)
            {
                throw new CarWashException("No se ha agregado ningun servicio a la venta");
            }
            if (this._Pagos == null)
            {
                throw new CarWashException("No se ha registrado ningun pago");
            }
            try
            {
                Entidades.Cliente cliente = new Entidades.Cliente(Database.NotNullInt(this._ClienteActual["pkCliente"]));
                // Points are added on the total before the client discount is taken off the line
                // after. Swapping these two calls changes the points earned.
                cliente.AgregarPuntosMonedero(this._total);
                this._total = this._total - cliente.CalcularDescuento(this._total);
                int ventaID = Database.NotNullInt(this._VentaActual["pkVenta"]);
                DataTable venta = db.GetTable("SELECT * FROM Venta where pkVenta = " + ventaID);
                venta.Rows[0]["fkStatus"] = (int)Status.Cobrado;
                venta.Rows[0]["fkCategoria"] = _Categoria;
                venta.Rows[0]["Marca"] = this.MarcaAuto;
                venta.Rows[0]["Color"] = this.Color;
                venta.Rows[0]["SubtotalEfectivo"] = this._subtotalEfectivo;
                decimal? SaldoMonedero;
                // NotNullDec gives a non-nullable value, so SaldoSpaPesos is always written. It is
                // the balance held in the loaded client row minus _subtotalSpapesos.
                SaldoMonedero = Database.NotNullDec(_ClienteActual["SpaPesos"]);
                if (SaldoMonedero != null)
                {
                    venta.Rows[0]["SaldoSpaPesos"] = SaldoMonedero - this._subtotalSpapesos;
                }
                venta.Rows[0]["Total"] = this._total;
                // The promotion is linked to the sale only if one was chosen and the helper
                // reports that it actually applied.
                if (this._pkPromocion != null && _promocion.AplicoPromocion)
                {
                    venta.Rows[0]["fkPromocion"] = this._pkPromocion;
                }
                db.UpdateTable(venta);

                foreach (var pago in Pagos)
                {
                    caja.RegistrarMovimiento(pago.Pago, Database.NotNullInt(_VentaActual["pkVenta"]), pago.pkTipoPago, Caja.TipoMovimiento.Ingreso);
                }

                DataTable _auto = db.GetTable("select * from auto where pkAuto = " + _AutoActual["pkAuto"]);

                _auto.Rows[0]["fkCategoria"] = _Categoria;
                db.UpdateTable(_auto);

                // Sums, per product, the consumption that ServicioProducto defines for each sold
                // service under the sale's category.
                DataView _ConsumoProductos = db.GetView("select sp.fkProducto,sum(sp.CantidadConsumo) as CantidadConsumoTotal from ventadetalle vd inner join venta v on v.pkVenta = vd.fkVenta inner join servicioProducto sp on sp.fkCategoria = v.fkCategoria AND sp.fkServicio = vd.fkServicio where fkventa = " + ventaID.ToString() + "group by sp.fkProducto ");
                List<string> Productos = new List<string>();
                // The leading "0" keeps the IN list non-empty when the services consume no
                // products.
                Productos.Add("0");
                foreach (DataRowView pro in _ConsumoProductos)
                {
                    Productos.Add(Database.NotNull(pro["fkProducto"]));
                }
                DataTable table = db.GetTable("select * from producto where pkProducto in (" + String.Join(",", Productos.ToArray()) + ")");

                foreach (DataRowView _ConsumoProducto in _ConsumoProductos)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        if ((int)dr["pkProducto"] == (int)_ConsumoProducto["fkProducto"])
                        {
                            // Example: a product with CantidadConsumo 50 and a sale consuming 3.5
                            // is left at 46.5.
                            dr["CantidadConsumo"] = Convert.ToDouble(dr["CantidadConsumo"]) - Convert.ToDouble(_ConsumoProducto["CantidadConsumoTotal"]);
                        }
                    }
                }
                try
                {
                    db.UpdateTable(table);
                }
                catch(Exception e)
                {
                    throw e;
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Appends one wallet movement for a client, linked to the current sale. A sale must be
        /// open, because the sale key is read from _VentaActual.
        /// </summary>
        public void RegistrarSpaPesosMovimiento(string pkCliente, decimal efectivo, TipoMovimiento tipoMovimiento)
        {
            Database db = new Database();
            DataTable dt = db.GetTable("SELECT * FROM SpaPesosMovimiento");
            DataRow dr = dt.NewRow();
            dr["fkCliente"] = pkCliente;
            dr["fkVenta"] = Database.NotNullInt(_VentaActual["pkVenta"]);
            dr["Efectivo"] = efectivo;
            if(tipoMovimiento == TipoMovimiento.Ingreso)
            {
                dr["TipoMovimiento"] = "I";
            }
            else
            {
                dr["TipoMovimiento"] = "E";
            }
            dt.Rows.Add(dr);
            db.UpdateTable(dt);
        }

        /// <summary>
        /// Same as RegistrarSpaPesosMovimiento, but the movement is recorded against an agreement
        /// instead of a client.
        /// </summary>
        public void RegistrarSpaPesosMovimientoConvenio(string pkConvenio, decimal efectivo, TipoMovimiento tipoMovimiento)
        {
            Database db = new Database();
            DataTable dt = db.GetTable("SELECT * FROM SpaPesosMovimientoConvenio");
            DataRow dr = dt.NewRow();
            dr["fkConvenio"] = pkConvenio;
            dr["fkVenta"] = Database.NotNullInt(_VentaActual["pkVenta"]);
            dr["Efectivo"] = efectivo;
            if (tipoMovimiento == TipoMovimiento.Ingreso)
            {
                dr["TipoMovimiento"] = "I";
            }
            else
            {
                dr["TipoMovimiento"] = "E";
            }
            dt.Rows.Add(dr);
            db.UpdateTable(dt);
        }

        /// <summary>
        /// Returns the whole-number percentage discount for one service line, between 0 and 100. A
        /// client with neither membership nor wallet gets 0. An agreement client gets the
        /// agreement's permanent discount. Otherwise membership rules are checked first, then the
        /// wallet discount for departments with AplicaSpaPesos.
        /// </summary>
        private int DeterminarDescuento(DataRowView Servicio)
        {
            decimal? SpaBalance = null;
            if (_ClienteActual["SpaPesos"] != DBNull.Value)
            {
                SpaBalance = Database.NotNullDec(_ClienteActual["SpaPesos"]);
            }
            if (_MembresiaActual == null && SpaBalance == null)
            {
                return 0;
            }
            bool tieneMonedero = Database.NotNullInt(db.GetOne("select count(pkDepartamento) from departamento where AplicaSpaPesos = 1 AND pkDepartamento = " + Database.NotNullInt(Servicio["pkDepartamento"]))) > 0;
            if(!string.IsNullOrEmpty(_ClienteActual["fkConvenio"].ToString()) && _ClienteActual["fkConvenio"].ToString() != "0")
            {
                // The agreement's DescuentoPermanente is cut at the decimal point, so "15.50"
                // becomes 15. The agreement rule runs before membership, so it overrides it.
                return Database.NotNullInt(db.GetOne(string.Format("select DescuentoPermanente from Convenio where pkConvenio = {0}", _ClienteActual["fkConvenio"])).Split('.')[0]);
            }
            else if(_MembresiaActual == null && SpaBalance != null)
            {
                if (tieneMonedero)
                {
                    return Database.NotNullInt(_ClienteActual["DescuentoPermanente"]);
                }
                else
                {
                    return 0;
                }
            }
            else if(_MembresiaActual != null)
            {
                int usosDepartamento = 0;
                int usosTotales = 0;
                int repeticiones = 0; 
                DataRowView MembresiaDescuentoActual;
                try
                {
                    // Membership discount rows match on type, and on department and service either
                    // exactly or as a wildcard, where null or 0 means any. The first matching row
                    // is used.
                    DataView _MembresiaDescuentoActual = db.GetView("select * from MembresiaDescuento where fkTipoMembresia = " + (int)_MembresiaActual["pkTipoMembresia"] + " AND (fkDepartamento = " + Servicio["pkDepartamento"] + " or isnull(fkDepartamento,0) = 0) AND (fkServicio = " + Servicio["pkServicio"] + "  or isnull(fkServicio,0) = 0)");
                    // With no matching membership rule, the client falls back to the wallet
                    // discount when it has a balance and the department allows it.
                    if (_MembresiaDescuentoActual.Count <= 0)
                    {
                        if (SpaBalance == null)
                        {
                            return 0;
                        }
                        else if (tieneMonedero)
                        {
                            return Database.NotNullInt(_ClienteActual["DescuentoPermanente"]);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    MembresiaDescuentoActual = _MembresiaDescuentoActual[0];
                    // Usage counts cover only Cobrado sales of this client and car since
                    // FechaContrato. The three counts are for this exact service, for this
                    // department, and for all services.
                    if (MembresiaDescuentoActual["Repeticiones"] != DBNull.Value)
                    {
                        Hashtable hash = new Hashtable();
                        hash.Add("FechaContrato", _ClienteActual["FechaContrato"]);
                        repeticiones = Database.NotNullInt(db.GetOne(" select count(*) from VentaDetalle vd inner join venta v on v.pkVenta = vd.fkVenta inner join Servicio s on s.pkServicio = vd.fkServicio where fkServicio = " + Servicio["pkServicio"] + " AND vd.fkDepartamento = " + Servicio["pkDepartamento"] + " AND fkCliente = " + _ClienteActual["pkCliente"] + " and fkAuto = " + _AutoActual["pkAuto"] + " AND Fecha >= @FechaContrato AND fkStatus = 1", hash));
                        usosDepartamento = Database.NotNullInt(db.GetOne("select count(*) from VentaDetalle vd inner join venta v on v.pkVenta = vd.fkVenta inner join Servicio s on s.pkServicio = vd.fkServicio where vd.fkDepartamento = " + Servicio["pkDepartamento"] + " AND fkCliente = " + _ClienteActual["pkCliente"] + " and fkAuto = " + _AutoActual["pkAuto"] + " AND Fecha >= @FechaContrato  AND fkStatus = 1", hash));
                        usosTotales = Database.NotNullInt(db.GetOne(" select count(*) from VentaDetalle vd inner join venta v on v.pkVenta = vd.fkVenta inner join Servicio s on s.pkServicio = vd.fkServicio where fkCliente = " + _ClienteActual["pkCliente"] + " and fkAuto = " + _AutoActual["pkAuto"] + " AND Fecha >= @FechaContrato AND fkStatus = 1", hash));
                    } 
                }
                catch (Exception ex)
                {
                    Misc.MessageError(ex.Message);
                    return 0;
                }
                // A rule with no repetition limit always gives a 100% discount.
                if (MembresiaDescuentoActual["Repeticiones"] == DBNull.Value)
                {
                    return 100;
                }
                else if (MembresiaDescuentoActual["fkDepartamento"] == DBNull.Value && MembresiaDescuentoActual["fkServicio"] == DBNull.Value && (int)MembresiaDescuentoActual["Repeticiones"] > usosTotales)
                {
                    return 100;
                }
                else if (MembresiaDescuentoActual["fkDepartamento"] != DBNull.Value && MembresiaDescuentoActual["fkServicio"] == DBNull.Value && (int)MembresiaDescuentoActual["Repeticiones"] > usosDepartamento)
                {
                    return 100;
                }
                else if (MembresiaDescuentoActual["fkDepartamento"] != DBNull.Value && MembresiaDescuentoActual["fkServicio"] != DBNull.Value && (int)MembresiaDescuentoActual["Repeticiones"] > repeticiones)
                {
                    return 100;
                }
                else if (SpaBalance != null)
                {
                    if (tieneMonedero)
                    {
                        return Database.NotNullInt(_ClienteActual["DescuentoPermanente"]);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Stretches the image to exactly the requested size and does not keep its aspect ratio.
        /// </summary>
        public static Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            var result = new Bitmap(nWidth, nHeight);
            using (var g = Graphics.FromImage(result))
            {
                g.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return result;
        }

        /// <summary>
        /// Returns the receipt logo at the given size. It prefers the file named in Settings.Logo
        /// under the current directory, falls back to the embedded resource image, and returns null
        /// when NoLogo is set.
        /// </summary>
        public static Image getImagen(int width, int height)
        {
            Image img;
            string picture = Settings.Default.Logo;
            string CurrentFolder = Directory.GetCurrentDirectory();
            string path = CurrentFolder + Path.DirectorySeparatorChar + picture;
            if (File.Exists(path) && !Settings.Default.NoLogo)
            {
                Bitmap b = new Bitmap(path);
                img = ResizeBitmap(b, width, height);
                b.Dispose();
                return img;
            }
            else if(!Settings.Default.NoLogo)
            {
                Bitmap b = new Bitmap(Resources.ElbeDex);
                img = ResizeBitmap(b, width, height);
                b.Dispose();
                return img;
            }
            return null;
        }
        
        /// <summary>
        /// E-mails the receipt as a JPEG when the client's EnviarCorreo flag is true. The
        /// recipients are the client's address and a blind copy to the invoicing address, each
        /// added only if valid. Any failure after the receipt is built is only logged.
        /// </summary>
        public void EnviarCorreo()
        {
            if (!Convert.ToBoolean(_ClienteActual["EnviarCorreo"])) return;
            // Builds the receipt as a non-reprint, so it carries no reprint banner, and leaves the
            // cash drawer shut.
            PrepararTicket(false, 0, false);
            var filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".jpg");
            try
            {
                Bitmap bm = new Bitmap(300, 800);
                // Renders the receipt onto a fixed 300 by 800 canvas, which becomes the attached
                // image.
                ticket.PrintOnImage(bm);

                MailMessage mail = new MailMessage();
                if (!string.IsNullOrEmpty(Settings.Default.Email) && Validation.IsValid(Validation.ValidTypeEnum.Email, Settings.Default.Email))
                {
                    mail.From = new MailAddress(Settings.Default.Email);
                }
                if (!string.IsNullOrEmpty(_ClienteActual["Email"].ToString()) && Validation.IsValid(Validation.ValidTypeEnum.Email, _ClienteActual["Email"].ToString()))
                {
                    mail.To.Add(_ClienteActual["Email"].ToString());
                }
                if(Settings.Default.FE_ClienteEmail != string.Empty && Validation.IsValid(Validation.ValidTypeEnum.Email, Settings.Default.FE_ClienteEmail))
                {
                    mail.Bcc.Add(Settings.Default.FE_ClienteEmail);
                }
                // SaveJpeg leaves the stream open and positioned at its end, so the stream is
                // rewound before it is handed to Attachment.
                FileStream file = SaveJpeg(filePath, bm, 100);
                bm.Dispose();
                file.Position = 0;
                Attachment attachment = new Attachment(file, "Ticket Venta # " + this._VentaActual["pkVenta"] + ".jpg");
                attachment.ContentId = "test001@host";
                mail.Attachments.Add(attachment);

                mail.IsBodyHtml = true;
                mail.Body = "<html><body><p>Anexo Ticket Venta #" + this._VentaActual["pkVenta"] + "</p></body></html>";
                mail.Subject = "Notificacion Venta. Ticket # " + this._VentaActual["pkVenta"];

                Mailer mailer = new Mailer(Settings.Default.SmtpServer, Settings.Default.SmtpPort, Settings.Default.SmtpUserName, Settings.Default.SmtpPassword, Settings.Default.SmtpSsl);
                // The send is asynchronous, so delivery errors may not reach the catch below.
                mailer.SendAsync(mail);
            }
            catch(Exception e)
            {
                TraceLog.Write(e.Message);
            }
        }
        public bool ImprimirDatosFiscales { get; set; }
        /// <summary>
        /// Builds the receipt from the current sale state. It covers header, reprint banner, lines,
        /// discounts, tax split, wallet balance and points, payments, client and car data, optional
        /// fiscal data, folio and footer. With abrirCajon, opening the cash drawer is attempted here
        /// as a side effect.
        /// </summary>
        private void PrepararTicket(bool reImpresion, int pkUsuarioReimprimio, bool abrirCajon)
        {
            ticket = new Ticket();
            Image img;
            img = getImagen(246, 50);
            ticket.HeaderImage = img;
            Config config = new Config();
            // Settings are reloaded so that receipt text and printer changes made elsewhere take
            // effect without a restart.
            Settings.Default.Reload();
            decimal porcIVA1 = Database.NotNullDec(Settings.Default.Iva);
            decimal porcIVA2 = Database.NotNullDec(Settings.Default.Iva);
            string printerName = Settings.Default.Impresora;
            if (Settings.Default.TamanoLetraTicket != string.Empty)
            {
                ticket.FontSize = Convert.ToInt32(Settings.Default.TamanoLetraTicket);
            }
            
            //open the cashdrawer
            //These are the bytes to send
            if (abrirCajon && Settings.Default.CajonDeDinero && printerName != string.Empty && Settings.Default.CodigoAbrirCajonDinero != string.Empty)
            {
                // The drawer command is a comma-separated list of decimal byte values from
                // settings. Each item must convert to a byte, or Convert.ToByte throws before any
                // bytes are sent.
                int Numero = Settings.Default.CodigoAbrirCajonDinero.Split(',').Length;
                int i = 0;
                Byte[] cmdCashDrawerOpen;
                cmdCashDrawerOpen = new Byte[Numero];
                foreach (string c in Settings.Default.CodigoAbrirCajonDinero.Split(','))
                {
                    cmdCashDrawerOpen[i++] = Convert.ToByte(c);
                }
                try
                {
                    // A printer error while opening the drawer is shown and traced, but the
                    // receipt is still built.
                    RawPrinterHelper.SendBytesToPrinter(printerName, cmdCashDrawerOpen);
                }
                catch (Exception ex)
                {
                    Misc.MessageError(ex.Message);
                    Trace.WriteLine(ex.Message);
                }
            }



            string Encabezado = Settings.Default.EncabezadoTicket;
            // The multi-line header is split on carriage returns and leftover line feeds are
            // stripped. For example, "Line1\r\nLine2" gives the lines "Line1" and "Line2".
            foreach (var item in Encabezado.Split('\r'))
            {
                ticket.AddHeaderLine(item.Replace("\n", string.Empty).Replace("\r", string.Empty));
            }

            ticket.AddHeaderLine(string.Format("Sucursal: {0}", Settings.Default.SucursalId));

            // The banner names the user stored for pkUsuarioReimprimio, or the current identity
            // when that key finds no user. It is printed only when settings require authorization
            // for reprints.
            if (reImpresion && Settings.Default.ReimpresionRequiereAutorizacion)
            {
                string UsuarioReimpresion = Convert.ToString(db.GetOne("select usuario from usuario where pkUsuario = "+pkUsuarioReimprimio.ToString()));
                if(UsuarioReimpresion == string.Empty)
                {
                    UsuarioReimpresion = Thread.CurrentPrincipal.Identity.Name;
                }
                ticket.AddSubHeaderLine("** REIMPRESION (" + UsuarioReimpresion + ") **");
            }
            string empleados = string.Empty;
            List<string> EmpleadosAgregados = new List<string>();
            // Collects each distinct employee key above zero, so each employee's name is looked up
            // and printed once even if they did several services.
            foreach (DataRowView item in this._VentaDetalles)
            {
                int fkEmpleado = Database.NotNullInt(item["fkEmpleado"]);
                if (!EmpleadosAgregados.Contains(fkEmpleado.ToString()) && fkEmpleado > 0)
                {
                    EmpleadosAgregados.Add(fkEmpleado.ToString());
                }
            }
            if (EmpleadosAgregados.Count > 0)
            {
                string IDs = string.Empty;
                IDs = string.Join(",", EmpleadosAgregados.ToArray());
                DataTable emp = this.db.GetTable("SELECT pkEmpleado, isnull(nombre,'') + ' ' + isnull(apellidos,'') as Nombre FROM Empleado WHERE pkEmpleado IN(" + IDs + ")", false);
                foreach (DataRow item in emp.Rows)
                {
                    empleados = empleados + " " + item["Nombre"].ToString();
                }
            }
            if (empleados != string.Empty)
            {
                ticket.AddFooterLine("Empleado: " + empleados);
            }

            StringBuilder notas = new StringBuilder();
            foreach (DataRowView item in this._VentaDetalles)
            {
                // Lines print at list price. The discounts follow as separate totals, so the
                // printed lines plus discounts reconcile to the amount due.
                ticket.AddItem("1", Database.NotNull(item["NombreDepartamento"]) + " - " + Database.NotNull(item["NombreServicio"]), Format.Currency(item["PrecioLista"]));
                if (!string.IsNullOrEmpty(item["Notas"].ToString()))
                {
                    notas.AppendFormat("{0} : {1}", Database.NotNull(item["NombreServicio"]), Database.NotNull(item["Notas"]));
                }

            }
            if (this._descuentoMembresia > 0)
            {
                ticket.AddTotal("Dscto. Membr: ", Format.Currency(this._descuentoMembresia));
            }
            if (this._descuentoPromocion > 0)
            {
                ticket.AddTotal("Dscto. Promoc:", Format.Currency(this._descuentoPromocion));
            }
            if (this._descuentoEspecial > 0)
            {
                ticket.AddTotal("Dscto. Espec: ", Format.Currency(this._descuentoEspecial));
            }
            ticket.AddTotal("", "");
            if (this._subtotalSpapesos > 0)
            {
                ticket.AddTotal("TOTAL Monedero: ", Format.Currency(this._subtotalSpapesos));
            }

            // The cash subtotal already includes tax, so tax is split back out. Example: a
            // subtotal of 116 at Iva 16 gives a base of 100.00, tax of 16.00 and a total of
            // 116.00. porcIVA1 is reused from here on to hold the tax amount.
            decimal subtotalSinIva = Math.Round(_subtotalEfectivo / (1 + porcIVA1 / 100), 2);

            porcIVA1 = subtotalSinIva * (porcIVA1 / 100);
            decimal totalConIva = Math.Round(subtotalSinIva + porcIVA1, 2);

            ticket.AddTotal("SUBTOTAL", Format.Currency(subtotalSinIva));
            ticket.AddTotal(porcIVA2.ToString() + "% Impuesto", Format.Currency(porcIVA1));
            ticket.AddTotal("TOTAL A PAGAR", Format.Currency(totalConIva));
            ticket.AddTotal("", "");
            if(this._MembresiaActual != null)
                ticket.AddTotal("Tipo Membresia:", Database.NotNull(this._MembresiaActual["Nombre"]));
            Entidades.Cliente cliente = new CarWash.Entidades.Cliente(Database.NotNullInt(_ClienteActual["pkcliente"]));
            decimal? Monedero=null;
            // The wallet balance shown comes from the agreement when the agreement applies, and
            // from the client otherwise.
            if (_ClienteActual["fkConvenio"] != DBNull.Value && _ClienteActual["fkConvenio"].ToString() != "0" && _ClienteActual["fkConvenio"].ToString() != "")
            {
                bool aplicarConv = Convert.ToBoolean(db.GetOne(string.Format("Select AplicarConvenio from Convenio where pkConvenio = {0}", _ClienteActual["fkConvenio"])));
                if (aplicarConv)
                {
                    Monedero = Database.NotNullDec(db.GetOne("SELECT SpaPesos FROM Convenio where pkConvenio = " + _ClienteActual["fkConvenio"]));
                }
                else
                {
                    Monedero = Database.NotNullDec(db.GetOne("SELECT SpaPesos FROM Cliente where pkCliente = " + _ClienteActual["pkCliente"]));
                }
            }
            else
            {
                Monedero = Database.NotNullDec(db.GetOne("SELECT SpaPesos FROM Cliente where pkCliente = " + _ClienteActual["pkCliente"]));
            }
            
            if (Monedero != null)
            {
                ticket.AddTotal("Saldo Monedero:", Format.Currency(Monedero));
                // Points generated are calculated by the client entity from the tax-inclusive
                // total printed above.
                ticket.AddTotal("Generados:", Format.Currency(cliente.CalcularPuntosGenerados(totalConIva)));
            }
            ticket.AddTotal("", "");
            ticket.AddTotal("TIPOS DE PAGO", "");
            foreach (var pago in Pagos)
            {
                ticket.AddTotal(pago.TipoPago, Format.Currency(pago.Pago));
            }
            // Placeholder clients created from a plate have Nombre equal to the plate, so their
            // name and number lines are left out.
            if (Database.NotNull(_AutoActual["Matricula"]) != Database.NotNull(_ClienteActual["Nombre"]))
            {
                ticket.AddFooterLine("Cliente : " + Database.NotNull(_ClienteActual["Nombre"]) + " " + Database.NotNull(_ClienteActual["Apellidos"]));
                if (this._MembresiaActual != null || Monedero != null)
                {
                    ticket.AddFooterLine("Num Cliente : " + Database.NotNull(_ClienteActual["pkCliente"]));
                }
            }
            ticket.AddFooterLine("Matricula: " + Database.NotNull(_AutoActual["Matricula"]));
            ticket.AddFooterLine("Marca: " + this.MarcaAuto);
            ticket.AddFooterLine("Color: " + this.Color);
            ticket.AddFooterLine("Categoria: " + this.CatNombre);
            // Fiscal lines print only when the caller set ImprimirDatosFiscales and the client has
            // an RFC.
            if (ImprimirDatosFiscales && Database.NotNull(_ClienteActual["RFC"]) != string.Empty)
            {
                ticket.AddFooterLine(string.Empty);
                ticket.AddFooterLine("Cedula: " + Database.NotNull(_ClienteActual["RFC"]));
                ticket.AddFooterLine("Razon social: " + Database.NotNull(_ClienteActual["RazonSocial"]));
                ticket.AddFooterLine("Domicilio: " + Database.NotNull(_ClienteActual["DomicilioFiscal"]));
                ticket.AddFooterLine("Telefono: " + Database.NotNull(_ClienteActual["TelefonoEmpresa"]));
            }
            ticket.AddFooterLine(string.Empty);
            ticket.AddFooterLine("Atendio: " + Thread.CurrentPrincipal.Identity.Name);
            DateTime fechaDate = Convert.ToDateTime(this._VentaActual["Fecha"]);
            ticket.AddFooterLine(fechaDate.ToShortDateString() + " " + fechaDate.ToShortTimeString());
            CarWash.Reportes.Vistas vistas = new Reportes.Vistas();
            var ta = new Reportes.VistasTableAdapters.VentaContadorTableAdapter();
            // The folio is this sale's one-based position among the sales that VentaContador
            // returns since the most recent register movement not tied to a sale. For example,
            // being the third row gives Folio 3. No folio line is printed when the sale is not
            // among the rows.
            DateTime maxDate = DateTime.Parse(db.GetOne("select top 1 Fecha from CajaMovimiento where fkVenta is null order by Fecha desc"));
            ta.Connection = new System.Data.SqlClient.SqlConnection(Database.GetConnectionString);
            ta.Fill(vistas.VentaContador, maxDate);
            int folio = 1;
            foreach (Reportes.Vistas.VentaContadorRow item in vistas.VentaContador)
            {
                if (item.pkVenta == Database.NotNullInt(_VentaActual["pkVenta"]))
                {
                    ticket.AddFooterLine("Folio: " + folio.ToString());
                    break;
                }
                folio = folio + 1;
            }
            
            if (!string.IsNullOrEmpty(notas.ToString()))
            {
                ticket.AddFooterLine("Notas: " + notas.ToString());
            }
            ticket.AddFooterLine(string.Empty);
            string Pie = Settings.Default.PieTicket;
            // The footer text is split the same way as the header.
            foreach (var item in Pie.Split('\r'))
            {
                ticket.AddFooterLine(item.Replace("\n", string.Empty).Replace("\r", string.Empty));
            }
            ticket.FontName = Settings.Default.TipoLetra;
            ticket.FontSize = Database.NotNullInt(Settings.Default.TamanoLetraTicket);
        }
        /// <summary>
        /// Builds the receipt and sends it to the configured printer. With no printer configured,
        /// only the drawer attempt and the receipt building happen.
        /// </summary>
        public void Imprimir(bool reImpresion, int pkUsuarioReimprimio)
        {
            PrepararTicket(reImpresion, pkUsuarioReimprimio, true);
            string printerName = Settings.Default.Impresora;
            if (printerName != string.Empty)
            {
                ticket.PrintTicket(printerName);
            }
        }
        /// <summary>
        /// Encodes the image as JPEG at the given quality into memory, writes it to a new file at
        /// path, and returns that file stream still open. The caller owns the stream and must
        /// dispose it; closing the stream deletes the file.
        /// </summary>
        public FileStream SaveJpeg(string path, Image img, int quality)
        {
            // Encoder parameter for image quality 
            EncoderParameter qualityParam =
                new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            // Jpeg image codec 
            ImageCodecInfo jpegCodec = this.GetEncoderInfo("image/jpeg");

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            MemoryStream mems = new MemoryStream();
            var fs = new FileStream(path,FileMode.Create,FileAccess.ReadWrite,FileShare.Read,4096,FileOptions.DeleteOnClose);
            img.Save(mems, jpegCodec, encoderParams);
            byte[] data = mems.ToArray();
            fs.Write(data, 0, data.Length);
            mems.Close();
            return fs;
        }

        /// <summary>
        /// Returns the image codec with the given mime type 
        /// </summary>
        private ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Find the correct image codec 
            for (int i = 0; i < codecs.Length; i++)
            {
                // Mime types are compared exactly. No match returns null.
                if (codecs[i].MimeType == mimeType)
                {
                    return codecs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Reports whether the list contains the given key, using ordinal string equality and
        /// stopping at the first match.
        /// </summary>
        private bool existeUsuario(string fkUsuario, List<string> usuarios)
        {
            bool answer = false;

            foreach (string s in usuarios)
            {
                if (fkUsuario == s)
                {
                    answer = true;
                    break;
                }
            }

            return answer;
        }

        /// <summary>
        /// Sets PrecioVenta to list price minus the percentage discount, the cash, promotion and
        /// special fixed discounts, with a floor of zero. Example: list 200, 10%, promotion 20
        /// gives 200 - (20 + 20) = 160. A special discount of 300 would give 0.
        /// </summary>
        public static void CalcularPrecioVenta(DataRow detalleVenta)
        {
            decimal precioLista = Database.NotNullDec(detalleVenta["PrecioLista"]);
            decimal precioEfectivo;
            decimal descuentoPorcentaje = Database.NotNullDec(detalleVenta["DescuentoPorcentaje"]);
            decimal descuentoEfectivo = Database.NotNullDec(detalleVenta["DescuentoEfectivo"]);
            decimal descuentoPromocion = Database.NotNullDec(detalleVenta["DescuentoPromocion"]);
            decimal descuentoEspecial = Database.NotNullDec(detalleVenta["DescuentoEspecial"]);
            precioEfectivo = precioLista - (precioLista * (descuentoPorcentaje / 100) + descuentoEfectivo + descuentoPromocion + descuentoEspecial);
            if (precioEfectivo < 0)
            {
                precioEfectivo = 0;
            }
            detalleVenta["PrecioVenta"] = precioEfectivo;
        } 
        
        /// <summary>
        /// Decides whether to invoice this sale. It returns false when GenerarFactura is not a
        /// valid boolean. When preguntar is false it always asks, naming the client. When preguntar
        /// is true it asks only if the flag is true and the culture name contains "MX", such as
        /// "es-MX".
        /// </summary>
        public bool ClientePuedeFacturar(bool preguntar)
        {
            bool generarFactura = false;
            if (!Boolean.TryParse(_ClienteActual["GenerarFactura"].ToString(), out generarFactura)) return false;

            if (!preguntar)
            {
                if (MessageBox.Show(string.Format(Localization.Get("MensajeFacturarion2"),String.Concat(_ClienteActual["Nombre"]," ",_ClienteActual["Apellidos"])), Localization.Get("MensajeFacturarionTitulo"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            else if (generarFactura && CultureInfo.CurrentCulture.Name.Contains("MX"))
            {
                if (MessageBox.Show(Localization.Get("MensajeFacturarion"), Localization.Get("MensajeFacturarionTitulo"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Issues an electronic invoice for the current sale. It checks the provider is reachable
        /// and the issuer and receiver data are complete, fills the voucher, generates it and sends
        /// it. It then marks the sale Facturado with the returned UUID.
        /// </summary>
        public void CrearFactura()
        {
            //confirmar que server este online
            var isOnline = Misc.CheckConnection("https://www.fel.mx/ConexionRemotaCFDI32/ConexionRemota32.asmx");
            if(!isOnline)
            {
                Misc.MessageInfo("Por algun motivo ajeno a ElbeDex no podemos conectarnos a FEL.mx. Pruebe que tenga conexion a Internet o intente en un momento mas.  La factura NO fué emitida.");
                return;
            }

            if (!TieneDatosUsuario()) return;
            if (!TieneDatosReceptor(_ClienteActual,false)) return;

            IFacturador facturador = new FELFacturador();
            CarWash.FacturacionElectronica.Comprobante comprobante = new CarWash.FacturacionElectronica.Comprobante();

            Venta.AsignarDatosUsuarioEmisor(comprobante.Usuario);
            AsignarDatosClienteReceptor(comprobante.Receptor);
            AsignarDatosComprobante(comprobante);
            AsignarDatosConceptos(comprobante.Conceptos,comprobante.InformacionAduanera);
            AsignarDatosImpuestosTrasladadosIVA(comprobante.ImpuestosTrasladados);
            Venta.AsignarTotalesComprobante(comprobante);

            // Uuid is read only after Generar, so generating has to come before sending and
            // saving.
            facturador.Generar(comprobante);
            facturador.Enviar(comprobante.Usuario,comprobante.Uuid,comprobante.Receptor.Email + "," + Settings.Default.FE_ClienteEmail);
            this.GuardarVentaFacturada(comprobante.Uuid);
        }

        /// <summary>
        /// Collects every missing issuer setting, meaning account, RFC and password, into one
        /// message so they are all reported at once.
        /// </summary>
        private static bool TieneDatosUsuario()
        {
            StringBuilder mensajeError = new StringBuilder();
            if (string.IsNullOrEmpty(Settings.Default.FE_UserSetting))
            {
                mensajeError.AppendLine("La cuenta del usuario");
            }
            if (string.IsNullOrEmpty(Settings.Default.FE_RFCSetting))
            {
                mensajeError.AppendLine("El RFC del usuario");
            }
            if (string.IsNullOrEmpty(Settings.Default.FE_PassSetting))
            {
                mensajeError.AppendLine("La contraseña del usuario");
            }

            if(mensajeError.Length > 0)
            {
                MessageBox.Show(String.Format("Faltan los siguientes datos. \r\n {0}. Se pueden guardar en la configuracion de facturacion", mensajeError.ToString()), "Datos de facturación");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that receiver data is present and well formed and lists every problem in one
        /// message box. Data comes from the client row for a normal client and from the invoicing
        /// settings for the monthly client. Returns false when anything is missing.
        /// </summary>
        public static bool TieneDatosReceptor(DataRowView cliente,bool esClienteMensual)
        {
            StringBuilder mensajeError = new StringBuilder();
            if (!esClienteMensual)
            {
                // For a client row, only DBNull counts as missing, so an empty string passes these
                // checks.
                if (cliente["Nombre"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El nombre del receptor esta vacío");
                }
                if (cliente["Apellidos"] == DBNull.Value)
                {
                    mensajeError.AppendLine("Los apellidos del receptor estan vacios");
                }
                if (cliente["RazonSocial"] == DBNull.Value)
                {
                    mensajeError.AppendLine("La razon social del receptor esta vacía");
                }
                if (cliente["EmailEmpresa"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El email del receptor esta vacío");
                }
                else if (!Validation.IsValid(Validation.ValidTypeEnum.Email, cliente["EmailEmpresa"].ToString()))
                {
                    mensajeError.AppendLine("El formato del email es incorrecto");
                }
                if (cliente["RFC"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El RFC del receptor esta vacía");
                }
                else if (!Validation.IsValid(Validation.ValidTypeEnum.RFC, cliente["RFC"].ToString()))
                {
                    mensajeError.AppendLine("El formato del RFC es incorrecto");
                }
                if (cliente["CalleFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("La calle del receptor esta vacía");
                }
                if (cliente["CodigoPostalFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El codigo postal del receptor esta vacío");
                }
                if (cliente["ColoniaFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("La colonia del receptor esta vacía");
                }
                if (cliente["EstadoFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El estado del receptor esta vacío");
                }
                if (cliente["MunicipioFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El municipio del receptor esta vacío");
                }
                if (cliente["NoExteriorFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El # exterior del receptor esta vacío");
                }
                if (cliente["PaisFiscal"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El país del receptor esta vacío");
                }
                if (cliente["Telefono"] == DBNull.Value)
                {
                    mensajeError.AppendLine("El telefono del receptor esta vacío");
                }
            } else
            {
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteNombre)) mensajeError.AppendLine("El nombre del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteNombre)) mensajeError.AppendLine("Los apellidos del receptor estan vacios");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteRazon)) mensajeError.AppendLine("La razon social del receptor esta vacía");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteEmail)) mensajeError.AppendLine("El email del receptor esta vacío");
                else if (!Validation.IsValid(Validation.ValidTypeEnum.Email, Settings.Default.FE_ClienteEmail)) mensajeError.AppendLine("El formato del email es incorrecto");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteCalle)) mensajeError.AppendLine("La calle del receptor esta vacía");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteCP)) mensajeError.AppendLine("El codigo postal del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteColonia)) mensajeError.AppendLine("La colonia del receptor esta vacía");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteEstado)) mensajeError.AppendLine("El estado del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteMunicipio)) mensajeError.AppendLine("El municipio del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteNoExterior)) mensajeError.AppendLine("El # exterior del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClientePais)) mensajeError.AppendLine("El país del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteTelefono)) mensajeError.AppendLine("El telefono del receptor esta vacío");
                if (string.IsNullOrEmpty(Settings.Default.FE_ClienteRFC)) mensajeError.AppendLine("El RFC del receptor esta vacía");
                else if (!Validation.IsValid(Validation.ValidTypeEnum.RFC, Settings.Default.FE_ClienteRFC)) mensajeError.AppendLine("El formato del RFC es incorrecto");
            }

            if (mensajeError.Length > 0)
            {
                MessageBox.Show(String.Format("Se encontraron los siguientes problemas: \r\n {0}. Dichos datos pueden ser agregados en {1}", mensajeError.ToString(), (esClienteMensual) ? "los datos de facturación" : "el formulario de membresias"), "Datos del receptor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the invoice totals and the joined sale keys for confirmation. For example, keys 12
        /// and 15 are shown as "12,15". Returns true only when the user answers Yes.
        /// </summary>
        private static bool DeseaFacturar(List<int> idVentas, string rfc, string tipoPago, string total, string nombre)
        {
            string ids = "";
            idVentas.ForEach((e) => ids += e + ",");
            ids = ids.TrimEnd(',');

            string mensaje = string.Format("Esta a punto de hacer una factura con la cantidad de ${0}, con el cliente {1}, el tipo de pago {2}, con el RFC {3}, y con los IDs de las ventas ({4}). Una vez facturadas no se puede cancelar por el sistema. ¿Esta seguro de la siguiente transacción?", total, nombre, tipoPago, rfc, ids);
            var result = MessageBox.Show(mensaje, "Datos de facturación", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Issues one invoice covering several sales. The receiver is the given client, or the
        /// configured monthly client. All the sales' detail lines become concepts, and after
        /// sending, every listed sale is marked Facturado with the same UUID.
        /// </summary>
        public static void CrearFacturaVentas(List<int> idVentas, int idClient, string tipoPago, bool esClienteMensual, decimal total, string referencia)
        {
            var db = new Database();
            DataRowView datosCliente = null;

            //confirmar que server este online
            var isOnline = Misc.CheckConnection("https://www.fel.mx/ConexionRemotaCFDI32/ConexionRemota32.asmx");
            if (!isOnline)
            {
                MessageBox.Show("Por algun motivo ajeno a ElbeDex no podemos conectarnos a FEL.mx. Pruebe que tenga conexion a Internet o intente en un momento mas.  La factura NO fué emitida.", "Datos de facturación");
                return;
            }

            // A client key of zero or less loads no client row. That is expected for the monthly
            // client, whose data comes from settings.
            if (idClient > 0)
            {
               datosCliente = db.GetRowView("SELECT * FROM cliente where pkCliente = " + Database.NotNullInt(idClient),null);
            }

            if (!TieneDatosUsuario()) return;
            if (!TieneDatosReceptor(datosCliente,esClienteMensual)) return;
            if (string.IsNullOrEmpty(tipoPago))
            {
                MessageBox.Show("El tipo de pago esta vacío", "Datos de facturación");
                return;
            }
            if (!DeseaFacturar(idVentas, (esClienteMensual) ? Settings.Default.FE_ClienteRFC : datosCliente["RFC"].ToString(), tipoPago, total.ToString("#.00"), (esClienteMensual) ? Settings.Default.FE_ClienteNombre : string.Concat(datosCliente["Nombre"]," ", datosCliente["Apellidos"]))) return;


            IFacturador facturador = new FELFacturador();
            CarWash.FacturacionElectronica.Comprobante comprobante = new CarWash.FacturacionElectronica.Comprobante();


            Venta.AsignarDatosUsuarioEmisor(comprobante.Usuario);
            AsignarDatosClienteReceptor(comprobante.Receptor, datosCliente, esClienteMensual);
            AsignarDatosComprobante(comprobante, "MXN", tipoPago, referencia);
            string ids = "";
            idVentas.ForEach((e) => ids += e + ",");
            ids = ids.TrimEnd(',');
            var ventasDetalle = db.GetView("SELECT vd.pkVentaDetalle,vd.fkEmpleado,d.Nombre as NombreDepartamento,d.pkDepartamento, s.Nombre as NombreServicio,vd.PrecioLista,vd.DescuentoPorcentaje, vd.DescuentoPromocion, vd.DescuentoEspecial, vd.PrecioVenta FROM Venta v " +
                                                    " INNER JOIN VentaDetalle vd on vd.fkVenta = v.pkVenta " +
                                                    " INNER JOIN Servicio s on s.pkServicio = vd.fkServicio " +
                                                    string.Format(@" INNER JOIN Departamento d on d.pkDepartamento = s.fkDepartamento WHERE pkVenta in ({0}) ", ids)); 
            AsignarDatosConceptos(comprobante.Conceptos, comprobante.InformacionAduanera, ventasDetalle);
            AsignarDatosImpuestosTrasladadosIVA(comprobante.ImpuestosTrasladados,ventasDetalle);
            Venta.AsignarTotalesComprobante(comprobante);

            facturador.Generar(comprobante);
            facturador.Enviar(comprobante.Usuario, comprobante.Uuid, comprobante.Receptor.Email);

            foreach(var idVenta in idVentas)
            {
                GuardarVentaFacturada(comprobante.Uuid,idVenta);
            }
        }

        /// <summary>
        /// Marks the loaded sale as invoiced with the given UUID.
        /// </summary>
        private void GuardarVentaFacturada(string uuid)
        {
            int ventaID = Database.NotNullInt(this._VentaActual["pkVenta"]);
            DataTable venta = db.GetTable("SELECT * FROM Venta where pkVenta = " + ventaID);
            venta.Rows[0]["fkStatus"] = (int)Status.Facturado;
            venta.Rows[0]["FacturaUUID"] = uuid;
            db.UpdateTable(venta);
        }

        /// <summary>
        /// Same as the instance version, but it works on an explicit sale key with its own
        /// connection, so it can run from static code.
        /// </summary>
        private static void GuardarVentaFacturada(string uuid, int idVenta)
        {
            var db = new Database();
            DataTable venta = db.GetTable("SELECT * FROM Venta where pkVenta = " + idVenta);
            venta.Rows[0]["fkStatus"] = (int)Status.Facturado;
            venta.Rows[0]["FacturaUUID"] = uuid;
            db.UpdateTable(venta);
        }

        private static void AsignarDatosUsuarioEmisor(CarWash.FacturacionElectronica.Usuario usuario)
        {
            usuario.Cuenta = Settings.Default.FE_UserSetting;
            usuario.RFC = Settings.Default.FE_RFCSetting;
            usuario.Password = Settings.Default.FE_PassSetting;
        }

        /// <summary>
        /// Fills the receiver from the loaded client row. Every field is then collapsed to single
        /// spaces and trimmed, so a value like "  Av.   Sur " becomes "Av. Sur".
        /// </summary>
        private void AsignarDatosClienteReceptor(CarWash.FacturacionElectronica.Receptor receptor)
        {
            var NombreReceptor = _ClienteActual["Nombre"].ToString() + " " + _ClienteActual["Apellidos"].ToString();
            NombreReceptor = NombreReceptor.Trim(' ');
            NombreReceptor = Regex.Replace(NombreReceptor, @"\s+", " ");

            receptor.NombreCliente = NombreReceptor;
            receptor.NombreReceptor = _ClienteActual["RazonSocial"].ToString();
            receptor.Email = _ClienteActual["EmailEmpresa"].ToString();
            receptor.Contacto = "";
            receptor.RFC = _ClienteActual["RFC"].ToString();
            receptor.CalleReceptor = _ClienteActual["CalleFiscal"].ToString();
            receptor.CodigoPostal = _ClienteActual["CodigoPostalFiscal"].ToString();
            receptor.Colonia = _ClienteActual["ColoniaFiscal"].ToString();
            receptor.Estado = _ClienteActual["EstadoFiscal"].ToString();
            receptor.Municipio = _ClienteActual["MunicipioFiscal"].ToString();
            receptor.NoExterior = _ClienteActual["NoExteriorFiscal"].ToString();
            receptor.Pais = _ClienteActual["PaisFiscal"].ToString();
            receptor.Telefono = _ClienteActual["Telefono"].ToString();
            receptor.Referencia = "";
            receptor.NoInterior = "";
            receptor.Localidad = "";

            receptor.NombreCliente = NormalizarEspacios(receptor.NombreCliente);
            receptor.NombreReceptor = NormalizarEspacios(receptor.NombreReceptor);
            receptor.Email = NormalizarEspacios(receptor.Email);
            receptor.Contacto = NormalizarEspacios(receptor.Contacto);
            receptor.RFC = NormalizarEspacios(receptor.RFC);
            receptor.CalleReceptor = NormalizarEspacios(receptor.CalleReceptor);
            receptor.CodigoPostal = NormalizarEspacios(receptor.CodigoPostal);
            receptor.Colonia = NormalizarEspacios(receptor.Colonia);
            receptor.Estado = NormalizarEspacios(receptor.Estado);
            receptor.Municipio = NormalizarEspacios(receptor.Municipio);
            receptor.NoExterior =NormalizarEspacios(receptor.NoExterior);
            receptor.Pais = NormalizarEspacios(receptor.Pais);
            receptor.Telefono = NormalizarEspacios(receptor.Telefono);
        }

        /// <summary>
        /// Fills the receiver from the given client row. It uses the invoicing settings instead
        /// when desdeConfiguracion is true or the row is null.
        /// </summary>
        private static void AsignarDatosClienteReceptor(CarWash.FacturacionElectronica.Receptor receptor, DataRowView cliente, bool desdeConfiguracion)
        {
            if (!desdeConfiguracion && cliente != null)
            {
                var NombreReceptor = cliente["Nombre"].ToString() + " " + cliente["Apellidos"].ToString();
                NombreReceptor = NombreReceptor.Trim(' ');
                NombreReceptor = Regex.Replace(NombreReceptor, @"\s+", " ");

                receptor.NombreCliente = NombreReceptor;
                receptor.NombreReceptor = cliente["RazonSocial"].ToString();
                receptor.Email = cliente["EmailEmpresa"].ToString();
                receptor.Contacto = "";
                receptor.RFC = cliente["RFC"].ToString();
                receptor.CalleReceptor = cliente["CalleFiscal"].ToString();
                receptor.CodigoPostal = cliente["CodigoPostalFiscal"].ToString();
                receptor.Colonia = cliente["ColoniaFiscal"].ToString();
                receptor.Estado = cliente["EstadoFiscal"].ToString();
                receptor.Municipio = cliente["MunicipioFiscal"].ToString();
                receptor.NoExterior = cliente["NoExteriorFiscal"].ToString();
                receptor.Pais = cliente["PaisFiscal"].ToString();
                receptor.Telefono = cliente["Telefono"].ToString();
                receptor.Referencia = "";
                receptor.NoInterior = "";
                receptor.Localidad = "";
            }
            else
            {
                receptor.NombreCliente = Settings.Default.FE_ClienteNombre;
                receptor.NombreReceptor = Settings.Default.FE_ClienteRazon;
                receptor.Email = Settings.Default.FE_ClienteEmail;
                receptor.Contacto = "";
                receptor.RFC = Settings.Default.FE_ClienteRFC;
                receptor.CalleReceptor = Settings.Default.FE_ClienteCalle;
                receptor.CodigoPostal = Settings.Default.FE_ClienteCP;
                receptor.Colonia = Settings.Default.FE_ClienteColonia;
                receptor.Estado = Settings.Default.FE_ClienteEstado;
                receptor.Municipio = Settings.Default.FE_ClienteMunicipio;
                receptor.NoExterior = Settings.Default.FE_ClienteNoExterior;
                receptor.Pais = Settings.Default.FE_ClientePais;
                receptor.Telefono = Settings.Default.FE_ClienteTelefono;
                receptor.Referencia = "";
                receptor.NoInterior = "";
                receptor.Localidad = "";
            }

            receptor.NombreCliente = NormalizarEspacios(receptor.NombreCliente);
            receptor.NombreReceptor = NormalizarEspacios(receptor.NombreReceptor);
            receptor.Email = NormalizarEspacios(receptor.Email);
            receptor.Contacto = NormalizarEspacios(receptor.Contacto);
            receptor.RFC = NormalizarEspacios(receptor.RFC);
            receptor.CalleReceptor = NormalizarEspacios(receptor.CalleReceptor);
            receptor.CodigoPostal = NormalizarEspacios(receptor.CodigoPostal);
            receptor.Colonia = NormalizarEspacios(receptor.Colonia);
            receptor.Estado = NormalizarEspacios(receptor.Estado);
            receptor.Municipio = NormalizarEspacios(receptor.Municipio);
            receptor.NoExterior = NormalizarEspacios(receptor.NoExterior);
            receptor.Pais = NormalizarEspacios(receptor.Pais);
            receptor.Telefono = NormalizarEspacios(receptor.Telefono);
        }

        /// <summary>
        /// Collapses any run of whitespace to one space and trims the ends, so "a \t b " becomes "a
        /// b".
        /// </summary>
        private static string  NormalizarEspacios(string cadenaSucia)
        {
            return Regex.Replace(cadenaSucia, @"\s+", " ").Trim(' ');
        }

        private void AsignarDatosComprobante(CarWash.FacturacionElectronica.Comprobante comprobante)
        {
            comprobante.Clave = "FAC";
            comprobante.FormaPago = "Pago en una sola exhibición";
            comprobante.PagosParcialidades = "";
            comprobante.CondicionPago = "";
            // The payment method lists the trimmed payment type names joined with commas, for
            // example "Efectivo,Tarjeta". _Pagos must be loaded.
            comprobante.MetodoPago = string.Join(",",Array.ConvertAll(_Pagos.ToArray(), delegate(Pagos i) { return i.TipoPago.Trim();}));
            comprobante.Descuento = "0.00";
            comprobante.Porcentaje = "0.00";
            comprobante.MotivoDescuento = "";
            comprobante.Moneda = _moneda.Trim();
            comprobante.TipoCambio = "1.00";
            comprobante.FechaTipoCambio = "";
            comprobante.LugarExpedicion = Settings.Default.FE_LugarExpSetting.Trim();
            comprobante.NumCuentaPago = "";
            comprobante.FolioFiscalOrig = "";
            comprobante.SerieFolioFiscalOrig = "";
            comprobante.FechaFolioFiscalOrig = "";
            comprobante.MontoFolioFiscalOrig = "";
        }

        private static void AsignarDatosComprobante(CarWash.FacturacionElectronica.Comprobante comprobante,string moneda, string tipoPago, string referencia)
        {
            comprobante.Clave = "FAC";
            comprobante.FormaPago = "Pago en una sola exhibición";
            comprobante.PagosParcialidades = "";
            comprobante.CondicionPago = "";
            // A reference of 13 to 16 characters is reduced to its last four characters, so
            // "ABCDEFGHIJKL1234" becomes "1234". References of 12 characters or fewer, and longer
            // than 16, are used whole.
            comprobante.MetodoPago = tipoPago + ". REF:" + ((referencia.Length <= 16 && referencia.Length > 12) ? referencia.Substring(referencia.Length - 4) : referencia);
            comprobante.Descuento = "0.00";
            comprobante.Porcentaje = "0.00";
            comprobante.MotivoDescuento = "";
            comprobante.Moneda = moneda;
            comprobante.TipoCambio = "1.00";
            comprobante.FechaTipoCambio = "";
            comprobante.LugarExpedicion = "Quintana Roo, Mexico";
            comprobante.NumCuentaPago = "";
            comprobante.FolioFiscalOrig = "";
            comprobante.SerieFolioFiscalOrig = "";
            comprobante.FechaFolioFiscalOrig = "";
            comprobante.MontoFolioFiscalOrig = "";
        }

        /// <summary>
        /// Adds one concept per sold line with quantity 1 and the line's price without tax. A null
        /// customs entry is added for each concept, so both lists keep the same length.
        /// </summary>
        private void AsignarDatosConceptos(List<CarWash.FacturacionElectronica.Concepto> conceptos, List<CarWash.FacturacionElectronica.InformacionAduanera> info)
        {
            CarWash.FacturacionElectronica.Concepto concepto;
            foreach (DataRowView venta in _VentaDetalles)
            {
                concepto = new CarWash.FacturacionElectronica.Concepto();
                concepto.Cantidad = "1";
                concepto.Descripcion = venta["NombreDepartamento"].ToString() + ": " + venta["NombreServicio"].ToString();
                concepto.Importe = Venta.RestarIVA(venta["PrecioVenta"].ToString());
                concepto.NoIdentificacion = "0";
                concepto.Unidad = "srv.";
                concepto.ValorUnitario = Venta.RestarIVA(venta["PrecioVenta"].ToString());
                conceptos.Add(concepto);
                info.Add(null);
            }
        }

        private static void AsignarDatosConceptos(List<CarWash.FacturacionElectronica.Concepto> conceptos, List<CarWash.FacturacionElectronica.InformacionAduanera> info, DataView ventaDetalles)
        {
            CarWash.FacturacionElectronica.Concepto concepto;
            foreach (DataRowView venta in ventaDetalles)
            {
                concepto = new CarWash.FacturacionElectronica.Concepto();
                concepto.Cantidad = "1";
                concepto.Descripcion = venta["NombreDepartamento"].ToString() + ": " + venta["NombreServicio"].ToString();
                concepto.Importe = Venta.RestarIVA(venta["PrecioVenta"].ToString());
                concepto.NoIdentificacion = "0";
                concepto.Unidad = "srv.";
                concepto.ValorUnitario = Venta.RestarIVA(venta["PrecioVenta"].ToString());
                conceptos.Add(concepto);
                info.Add(null);
            }
        }

        /// <summary>
        /// Removes tax from a tax-inclusive amount and formats it with "#.00". For example, "116"
        /// at Iva 16 gives "100.00", and "1" gives ".86" with no leading zero. Text that does not
        /// parse is logged and throws ArgumentException.
        /// </summary>
        public static string RestarIVA(string precioVenta)
        {
            decimal Total;
            var tasaIva = decimal.Parse(Settings.Default.Iva) / 100;
            if (decimal.TryParse(precioVenta, out Total))
            {
                var sinIva = Total / (tasaIva + 1);
                return sinIva.ToString("#.00");
            }
            else
            {
                TraceLog.Write("El parametro es incorrecto");
                throw new ArgumentException("El parametro es incorrecto");
            }
        }
        
        /// <summary>
        /// Returns the tax part of a tax-inclusive amount as the amount minus RestarIVA's rounded
        /// base. The tax therefore absorbs the rounding: 100 at 16% gives a base of 86.21 and tax
        /// of 13.79.
        /// </summary>
        public static string SacarIVA(string precioVenta)
        {
            var Iva = decimal.Parse(Settings.Default.Iva) / 100;
            decimal Total;
            if (decimal.TryParse(precioVenta, out Total))
            {
                decimal SinIVA = Database.NotNullDec(RestarIVA(precioVenta));
                var importeIva = Total - SinIVA;
                return importeIva.ToString("#.00");
            }
            else
            {
                TraceLog.Write("El parametro es incorrecto");
                throw new ArgumentException("El parametro es incorrecto");
            }
        }
        /// <summary>
        /// Sums the tax part of each sold line into a single IVA entry at the configured rate.
        /// Lines whose tax text fails to parse are skipped.
        /// </summary>
        private void AsignarDatosImpuestosTrasladadosIVA(List<CarWash.FacturacionElectronica.Impuesto> impuestosTrasladados)
        {
            decimal subtotal = 0;
            foreach (DataRowView venta in _VentaDetalles)
            {
                decimal ivaLinea;
                if (decimal.TryParse(SacarIVA(venta["PrecioVenta"].ToString()), out ivaLinea))
                {
                    subtotal = subtotal + ivaLinea;
                }
            }
            CarWash.FacturacionElectronica.Impuesto impuesto = new CarWash.FacturacionElectronica.Impuesto();
            impuesto.NombreImpuesto = String.Format("IVA (IVA {0:f2}%)", Settings.Default.Iva);
            impuesto.ClaveImpuesto = "IVA";
            impuesto.Tasa = Convert.ToDecimal(Settings.Default.Iva).ToString("#.00");
            impuesto.Importe = subtotal.ToString("#.00");
            impuestosTrasladados.Add(impuesto);
        }

        private static void AsignarDatosImpuestosTrasladadosIVA(List<CarWash.FacturacionElectronica.Impuesto> impuestosTrasladados, DataView ventaDetalles)
        {
            decimal subtotal = 0;
            foreach (DataRowView venta in ventaDetalles)
            {
                decimal ivaLinea;
                if (decimal.TryParse(Venta.SacarIVA(venta["PrecioVenta"].ToString()), out ivaLinea))
                {
                    subtotal = subtotal + ivaLinea;
                }
            }
            CarWash.FacturacionElectronica.Impuesto impuesto = new CarWash.FacturacionElectronica.Impuesto();
            impuesto.NombreImpuesto = String.Format("IVA (IVA {0:f2}%)", Settings.Default.Iva);
            impuesto.ClaveImpuesto = "IVA";
            impuesto.Tasa = Convert.ToDecimal(Settings.Default.Iva).ToString("#.00");
            impuesto.Importe = subtotal.ToString("#.00");
            impuestosTrasladados.Add(impuesto);
        }

        /// <summary>
        /// Totals the voucher. Transferred taxes are summed, concept amounts become the subtotal,
        /// and the total is their sum. Example: concepts of 86.21 and 43.10 with taxes of 13.79 and
        /// 6.90 give a subtotal of 129.31, taxes of 20.69 and a total of 150.00. The amount in
        /// words is then added.
        /// </summary>
        private static void AsignarTotalesComprobante(CarWash.FacturacionElectronica.Comprobante comprobante)
        {
            comprobante.TotalImpuestosRetenidos = "0.00";

            decimal subtotal = 0;
            decimal importe = 0;
            foreach (var impuesto in comprobante.ImpuestosTrasladados)
            {
                if (decimal.TryParse(impuesto.Importe, out importe))
                {
                    subtotal = subtotal + importe;
                }
            }
            comprobante.TotalImpuestosTrasladados = subtotal.ToString("#.00");

            subtotal = 0;
            importe = 0;
            foreach (var concepto in comprobante.Conceptos)
            {
                if (decimal.TryParse(concepto.Importe, out importe))
                {
                    subtotal = subtotal + importe;
                }
            }
            comprobante.SubTotalComprobante = subtotal.ToString("#.00");
            comprobante.TotalComprobante = (Convert.ToDecimal(comprobante.SubTotalComprobante) + Convert.ToDecimal(comprobante.TotalImpuestosTrasladados)).ToString("#.00");

            Num2Text convertidor = new Num2Text();
            comprobante.ImporteLetra = "SON: " + convertidor.MonedaAPalabras(comprobante.TotalComprobante);
        }
        
        /// <summary>
        /// Copies a grid into a new workbook of the spreadsheet application through COM late
        /// binding, then makes the application visible and hands control to the user. Errors inside
        /// the main block are shown in a message box.
        /// </summary>
        public static void ExportarExcel(DataGridView datagridview, bool captions)
        {
            object oExcel, oBooks, oBook, oSheets, oSheet, oCells, o;
            object[] Parameters;

            /*Declaración de variables*/
            string[] Columnas = new string[datagridview.ColumnCount];
            string[] ExcelCol = new string[datagridview.ColumnCount];
            int Numero = 0;
            int numeroLetra = 0;

            numeroLetra = 0;
            for (numeroLetra = 0; numeroLetra < datagridview.ColumnCount; numeroLetra++)
            {
                // Column names come from the grid's columns, so a grid without rows still has them.
                Columnas[numeroLetra] = datagridview.Columns[numeroLetra].Name;
                // Maps a column index to a spreadsheet letter: 0 gives "A", 25 gives "Z", 26 gives
                // "AA", up to 53 giving "BB". Only the first 54 columns get a letter.
                Numero = numeroLetra + 65;
                if (Numero <= 90)
                {
                    ExcelCol[numeroLetra] = System.Convert.ToString((char)Numero);
                }
                else if (Numero == (90 + 1))
                {
                    ExcelCol[numeroLetra] = "AA";
                }
                else if (Numero == (90 + 2))
                {
                    ExcelCol[numeroLetra] = "AB";
                }
                else if (Numero == (90 + 3))
                {
                    ExcelCol[numeroLetra] = "AC";
                }
                else if (Numero == (90 + 4))
                {
                    ExcelCol[numeroLetra] = "AD";
                }
                else if (Numero == (90 + 5))
                {
                    ExcelCol[numeroLetra] = "AE";
                }
                else if (Numero == (90 + 6))
                {
                    ExcelCol[numeroLetra] = "AF";
                }
                else if (Numero == (90 + 7))
                {
                    ExcelCol[numeroLetra] = "AG";
                }
                else if (Numero == (90 + 8))
                {
                    ExcelCol[numeroLetra] = "AH";
                }
                else if (Numero == (90 + 9))
                {
                    ExcelCol[numeroLetra] = "AI";
                }
                else if (Numero == (90 + 10))
                {
                    ExcelCol[numeroLetra] = "AJ";
                }
                else if (Numero == (90 + 11))
                {
                    ExcelCol[numeroLetra] = "AK";
                }
                else if (Numero == (90 + 12))
                {
                    ExcelCol[numeroLetra] = "AL";
                }
                else if (Numero == (90 + 13))
                {
                    ExcelCol[numeroLetra] = "AM";
                }
                else if (Numero == (90 + 14))
                {
                    ExcelCol[numeroLetra] = "AN";
                }
                else if (Numero == (90 + 15))
                {
                    ExcelCol[numeroLetra] = "AO";
                }
                else if (Numero == (90 + 16))
                {
                    ExcelCol[numeroLetra] = "AP";
                }
                else if (Numero == (90 + 17))
                {
                    ExcelCol[numeroLetra] = "AQ";
                }
                else if (Numero == (90 + 18))
                {
                    ExcelCol[numeroLetra] = "AR";
                }
                else if (Numero == (90 + 19))
                {
                    ExcelCol[numeroLetra] = "AS";
                }
                else if (Numero == (90 + 20))
                {
                    ExcelCol[numeroLetra] = "AT";
                }
                else if (Numero == (90 + 21))
                {
                    ExcelCol[numeroLetra] = "AU";
                }
                else if (Numero == (90 + 22))
                {
                    ExcelCol[numeroLetra] = "AV";
                }
                else if (Numero == (90 + 23))
                {
                    ExcelCol[numeroLetra] = "AW";
                }
                else if (Numero == (90 + 24))
                {
                    ExcelCol[numeroLetra] = "AX";
                }
                else if (Numero == (90 + 25))
                {
                    ExcelCol[numeroLetra] = "AY";
                }
                else if (Numero == (90 + 26))
                {
                    ExcelCol[numeroLetra] = "AZ";
                }
                else if (Numero == (90 + 27))
                {
                    ExcelCol[numeroLetra] = "BA";
                }
                else if (Numero == (90 + 28))
                {
                    ExcelCol[numeroLetra] = "BB";
                }
            }
            try
            {
                // Resolving the application by ProgID means it must be installed and registered on
                // the machine.
                Type TipoExcel = Type.GetTypeFromProgID("Excel.Application");
                oExcel = Activator.CreateInstance(TipoExcel);

                oBooks = oExcel.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, oExcel, null);
                oBook = oBooks.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, oBooks, null);
                oSheets = oBook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, oBook, null);
                Parameters = new Object[1];
                Parameters[0] = 1;
                oSheet = oSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oSheets, Parameters);

                // A failure on one header cell is logged and the remaining headers are still
                // written.
                if (captions == true)
                {
                    for (int m = 0; m < datagridview.ColumnCount; m++)
                    {
                        try
                        {
                            Parameters = new Object[2];
                            Parameters[0] = ExcelCol[m] + "" + "1";
                            Parameters[1] = System.Reflection.Missing.Value;
                            oCells = oSheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, oSheet, Parameters);

                            Parameters = new Object[1];
                            Parameters[0] = Columnas[m];
                            o = oCells.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, oCells, Parameters);
                        }
                        catch (Exception e)
                        {
                            TraceLog.Write("ERROR:" + e.Message);
                        }
                    }
                }

                // Data always starts at spreadsheet row 2, so without captions row 1 is left
                // empty. Each cell value passes through Database.NotNull.
                for (int y = 0; y < datagridview.RowCount; y++)
                {
                    //Llenamos la hoja en este For
                    for (int d = 0; d < datagridview.ColumnCount; d++)
                    {
                        Parameters = new Object[2];
                        Parameters[0] = ExcelCol[d] + System.Convert.ToString(y + 2);
                        Parameters[1] = System.Reflection.Missing.Value;
                        oCells = oSheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, oSheet, Parameters);

                        Parameters = new Object[1];
                        Parameters[0] = Database.NotNull(datagridview.Rows[y].Cells[Columnas[d]].Value);
                        o = oCells.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, oCells, Parameters);
                    }
                }

                Parameters = new Object[1];
                Parameters[0] = true;
                // Visibility and UserControl are both set so the workbook stays open for the user
                // after this method returns.
                oExcel.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, oExcel, Parameters);
                oExcel.GetType().InvokeMember("UserControl", BindingFlags.SetProperty, null, oExcel, Parameters);
                /* Aquí termina el llenado de la página */

            }

            catch (Exception EX)
            {
                string ERROR = "Error: ";
                ERROR += EX.Message;
                ERROR += " Line: ";
                ERROR += EX.Source;

                MessageBox.Show(ERROR, "Error");
            }
        }

        /// <summary>
        /// Reports whether any stored payment uses the wallet payment type from settings. _Pagos
        /// must not be null.
        /// </summary>
        public bool TienePagosPuntos()
        {
            foreach (var p in Pagos)
            {
                if (p.pkTipoPago == Settings.Default.TipoPagoMonedero) return true;
            }
            return false;
        }
    }

    
}
