/*
 * Loads one customer row and, when that row names an agreement, a Convenio. It then applies the
 * customer's wallet earning, reversal and discount rules to a sale total. For agreement customers
 * the calculation is delegated to Convenio, and the agreement's flags decide which wallet is
 * credited. Other customers use their own limit and percentage columns. Wallet changes are written
 * back through Database.UpdateTable on the row loaded in the constructor, and FueSincronizado is
 * reset each time.
 */
using DNet.Tools;
using System.Data;
using CarWash.Properties;

namespace CarWash.Entidades
{
    class Cliente
    {
        DataTable _cliente;
        Convenio _convenio;
        Database _db = new Database();
        decimal _total;

        public decimal Total
        {
            get { return _total; }
        }

        /// <summary>
        /// Expects a customer with this key to exist, since Rows[0] is read directly. A zero or
        /// null fkConvenio means there is no agreement, which leaves _convenio null and selects the
        /// customer-only branches below.
        /// </summary>
        public Cliente(int ID)
        {
            _cliente = _db.GetTable("SELECT * FROM Cliente where pkCliente = " + ID.ToString());
            if (Database.NotNullInt(_cliente.Rows[0]["fkConvenio"]) != 0)
                _convenio = new Convenio(Database.NotNullInt(_cliente.Rows[0]["fkConvenio"]));
        }

        /// <summary>
        /// Returns what a sale would earn without writing anything. For agreement customers it is
        /// the agreement's rate-based amount whatever its flags say, so a 300 sale at 5 percent
        /// gives 15.
        /// </summary>
        public decimal CalcularPuntosGenerados(decimal total)
        {
            if (_convenio != null)
            {
                _convenio.CalcularDineroAcumulado(total);
                return _convenio.DineroAcumulado;
            }
            else
            {
                return CalcularDineroAcumulado(total);
            }
        }

        public void AgregarPuntosMonedero(decimal total)
        {
            if (_convenio != null)
            {
                _convenio.AgregarPuntosMonedero(total);
                // The customer's SpaPesos gets the agreement amount only when accumulation is on,
                // the agreement does not keep its own wallet, and the Convenios setting is on.
                // DineroAcumulado was set by the call just above.
                if (_convenio.AplicarAcumulacion && !_convenio.AplicarConvenio && Settings.Default.Convenios)
                {
                    _cliente.Rows[0]["SpaPesos"] = Database.NotNullDec(_cliente.Rows[0]["SpaPesos"]) + _convenio.DineroAcumulado;
                }
            }
            else
            {
                // A LimiteAcumulacionVenta of zero or less turns earning off for customers without
                // an agreement.
                if (Database.NotNullDec(_cliente.Rows[0]["LimiteAcumulacionVenta"]) > 0)
                {
                    decimal dineroAcumulado = CalcularDineroAcumulado(total);
                    _cliente.Rows[0]["SpaPesos"] = Database.NotNullDec(_cliente.Rows[0]["SpaPesos"]) + dineroAcumulado;
                }
            }
            // The row is marked unsynchronized and saved even when no amount changed.
            _cliente.Rows[0]["FueSincronizado"] = false;
            _db.UpdateTable(_cliente);
        }

        /// <summary>
        /// Sales below the limit earn AcumulacionMenor percent, and sales at or above it earn
        /// AcumulacionMayor percent. With a limit of 500 and rates of 5 and 10, a 300 sale gives 15
        /// and a 500 sale gives 50.
        /// </summary>
        private decimal CalcularDineroAcumulado(decimal total)
        {
            decimal dinero = 0;
            if (Database.NotNullDec(_cliente.Rows[0]["LimiteAcumulacionVenta"]) > total)
            {
                dinero = (Database.NotNullDec(_cliente.Rows[0]["AcumulacionMenor"]) * total) / 100;
            }
            else
            {
                dinero = (Database.NotNullDec(_cliente.Rows[0]["AcumulacionMayor"]) * total) / 100;
            }
            return dinero;
        }

        /// <summary>
        /// Mirrors AgregarPuntosMonedero but subtracts. The amount is recomputed from the total and
        /// the current rates, so it matches what was earned only if the rates have not changed
        /// since.
        /// </summary>
        public void RemoverPuntosMonedero(decimal total)
        {
            if (_convenio != null)
            {
                _convenio.RemoverPuntosMonedero(total);
                if (_convenio.AplicarAcumulacion && !_convenio.AplicarConvenio && Settings.Default.Convenios)
                {
                    _cliente.Rows[0]["SpaPesos"] = Database.NotNullDec(_cliente.Rows[0]["SpaPesos"]) - _convenio.DineroAcumulado;
                }
            }
            else
            {
                if (Database.NotNullDec(_cliente.Rows[0]["LimiteAcumulacionVenta"]) > 0)
                {
                    decimal dineroAcumulado = CalcularDineroAcumulado(total);
                    _cliente.Rows[0]["SpaPesos"] = Database.NotNullDec(_cliente.Rows[0]["SpaPesos"]) - dineroAcumulado;
                }
            }
            _cliente.Rows[0]["FueSincronizado"] = false;
            _db.UpdateTable(_cliente);
        }

        /// <summary>
        /// Returns a percentage of the total. Customers without an agreement use
        /// DescuentoPermanente, so 10 on 250 gives 25. Agreement customers get the agreement's
        /// discount only when AplicarDescuento is set and zero otherwise; their own column is
        /// ignored.
        /// </summary>
        public decimal CalcularDescuento(decimal total)
        {
            decimal dinero = 0;
            if (_convenio == null)
            {
                dinero = (Database.NotNullDec(_cliente.Rows[0]["DescuentoPermanente"]) * total) / 100;
            }
            else
            {
                if (_convenio.AplicarDescuento)
                {
                    dinero = (_convenio.Descuento * total) / 100;
                }
            }
            return dinero;
        }
    }
}
