/*
 * Tracks the daily cash-drawer state of the signed-in cashier by reading and writing rows in the
 * CajaMovimiento table. Actual() hands out one shared Caja and re-derives its status from today's
 * opening and closing rows on every call. AbrirCaja and CerrarCaja each insert a movement through
 * RegistrarMovimiento and then refresh the status, so the properties always reflect the database
 * after those calls. The cashier is resolved on each query from the current thread principal's
 * name, looked up in the usuario table.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;

namespace CarWash
{
    public class Caja
    {
        public enum EnumStatus
        {
            SinAbrir,
            Abierta,
            Cerrada
        }
        /// <summary>
        /// Values are stored as ints in TipoMovimiento, so Apertura must stay 0 and Cierre 1,
        /// because ActualizarStatus filters on exactly those numbers.
        /// </summary>
        public enum TipoMovimiento
        {
            Apertura,
            Cierre,
            Ingreso,
            Egreso

        }

        private DNet.Tools.Database db = new DNet.Tools.Database();
        private EnumStatus _status;
        
        /// <summary>
        /// Single instance shared by every caller of Actual(); created lazily on first use.
        /// </summary>
        private static Caja _cajaUnica = null;

        /// <summary>
        /// Keeps DateTime.Today until a row of today's openings is found.
        /// </summary>
        private DateTime _fechaApertura = DateTime.Today;
        private decimal _montoApertura;
        public EnumStatus Status
        {
            get { return _status; }

        }
        public DateTime FechaApertura
        {
            get { return _fechaApertura; }
        }
        public decimal MontoApertura
        {
            get { return _montoApertura; }
        }
       

        /// <summary>
        /// Refreshes status even when the instance already exists, so callers see movements
        /// recorded since the last call.
        /// </summary>
        public static Caja Actual()
        {
            if (_cajaUnica == null)
            {
                _cajaUnica = new Caja();
            }
            _cajaUnica.ActualizarStatus();
            return _cajaUnica;
        }


        private Caja()
        {
            ActualizarStatus();                       
        }

        /// <summary>
        /// Revisa en la Base de datos en el día de Hoy, la existencia de algun movimiento de apertura o cierre
        /// </summary>
        private void ActualizarStatus()
        {
            //En esta parte se hacen las validaciones para el Status de la Caja de dependientes
            //A la hora de terminar la venta, la caja debería estar en status Abierta, 
            //por lo que implica que el Cajero lo tuvo que Aperturar al iniciar el día.

            string SQL = @"SELECT  Fecha,TipoMovimiento, Efectivo
                            FROM   CajaMovimiento
                            WHERE  (fkUsuario = @usuario) AND (TipoMovimiento = 0 OR
                            TipoMovimiento = 1) AND (fkVenta IS NULL) AND (Fecha > @fecha) ORDER BY fecha desc";
            // @fecha is midnight today and the query uses Fecha > @fecha, so only movements from
            // today count. Rows tied to a sale (fkVenta set) are excluded.
            Hashtable param = new Hashtable();
            param.Add("fecha", DateTime.Today);
            Hashtable paramUsuario = new Hashtable();
            paramUsuario.Add("nombreUsuario", System.Threading.Thread.CurrentPrincipal.Identity.Name);
            param.Add("usuario", DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = @nombreUsuario", paramUsuario)));
            
            DataView dv = db.GetView(SQL,param);
            // Parity of opening/closing rows decides the state, e.g. apertura, cierre, apertura
            // gives 3 rows and Abierta, while apertura, cierre gives 2 and Cerrada.
            if (dv.Count == 0) { _status = Caja.EnumStatus.SinAbrir; return; }
            if (dv.Count % 2 > 0)
            { _status = Caja.EnumStatus.Abierta; }
            else
            { _status = Caja.EnumStatus.Cerrada; }

            // Keeps only openings; with the descending order, dv[0] is today's most recent
            // opening.
            dv.RowFilter = "TipoMovimiento = 0";
            // Covers days that have a closing row but no opening row; FechaApertura and
            // MontoApertura then keep their earlier values.
            if (dv.Count <= 0) { _status = Caja.EnumStatus.SinAbrir; return; }
            _fechaApertura = Convert.ToDateTime(dv[0]["fecha"]);
            _montoApertura = DNet.Tools.Database.NotNullDec(dv[0]["Efectivo"]);

        
        }

     
        /// <summary>
        /// Aplicar la Apertura de la caja
        /// </summary>
        /// <param name="Efectivo">Monto en efectivo</param>
        /// <param name="autosContados">autos programados para el día de hoy en fecha de contrato</param>
        public void AbrirCaja(decimal Efectivo, decimal autosContados)
        {
            // Pass null for the sale so the row has no fkVenta and ActualizarStatus will count it.
            RegistrarMovimiento(Efectivo, null, Properties.Settings.Default.TipoPagoEfectivo, TipoMovimiento.Apertura, autosContados);
            ActualizarStatus();

        }

        /// <summary>
        /// Aplicar el cierre de la caja
        /// </summary>
        /// <param name="contador">autos vendidos el día de hoy</param>
        public void CerrarCaja(decimal contador)
        {
            Hashtable paramUsuario = new Hashtable();
            paramUsuario.Add("nombreUsuario", System.Threading.Thread.CurrentPrincipal.Identity.Name);
            int pkUsuario = DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = @nombreUsuario", paramUsuario));

            Hashtable param = new Hashtable();
            param.Add("fecha", DateTime.Today);
            param.Add("pkUsuario", pkUsuario);
            // Sums Efectivo over this user's rows since midnight today; an earlier closing's
            // negated total cancels the rows it closed.
            decimal Efectivo = DNet.Tools.Database.NotNullDec(db.GetOne(
    @"SELECT sum(Efectivo) as Total FROM CajaMovimiento WHERE fecha >= @fecha AND fkUsuario = @pkUsuario ",param));
            // Records the negated total, e.g. a sum of 500 is stored as a Cierre of -500.
            RegistrarMovimiento(Efectivo * -1, null, Properties.Settings.Default.TipoPagoEfectivo, TipoMovimiento.Cierre, contador);
            ActualizarStatus();
        }

        /// <summary>
        /// Registra un movimiento de caja del usuario actual con la fecha y hora actual.
        /// </summary>
        /// <param name="Efectivo">Efectivo que se recibio</param>
        /// <param name="pkVenta">Identificador de venta</param>
        /// <param name="tipoPago">Forma de pago</param>
        /// <param name="tipoMovimiento">Apertura o el cierre.</param>
        public void RegistrarMovimiento(decimal Efectivo, int? pkVenta, int tipoPago, TipoMovimiento tipoMovimiento, decimal? contador = null)
        {
            //Se asigan los valores a registrar a la tabla los que cambian 

            try
            {
            // Loads only the table's column layout, so NewRow gets the right schema without
            // reading data.
            DataTable dt = db.GetTable("SELECT top 0 * from CajaMovimiento");
            DataRow dr = dt.NewRow();
            Hashtable paramUsuario = new Hashtable();
            paramUsuario.Add("nombreUsuario", System.Threading.Thread.CurrentPrincipal.Identity.Name);
            dr["fkUsuario"] = DNet.Tools.Database.NotNullInt(db.GetOne("select pkUsuario from usuario where usuario = @nombreUsuario", paramUsuario));
            dr["Efectivo"] = Efectivo;
            dr["Fecha"] = DateTime.Now;
            // When contador or pkVenta is null, the column is left unset in the new row.
            if (contador.HasValue) { dr["ConteoCarro"] = contador; }
            dr["fkTipoPago"] = tipoPago;
            if (pkVenta != null) { dr["fkVenta"] = pkVenta; }
            dr["TipoMovimiento"] = (int)tipoMovimiento;
            dt.Rows.Add(dr);
            db.UpdateTable(dt);
            }
            catch (Exception e) { throw e; }
        }

    }
}
