/*
 * Holds one agreement row and computes what a sale earns under it. It credits or debits the
 * agreement's own SpaPesos when the agreement keeps the wallet. The constructor caches the flags
 * and percentages. CalcularDineroAcumulado stores its result in DineroAcumulado, which Cliente
 * reads right after calling it, so the call must come before the read.
 */
using System;
using System.Data;
using DNet.Tools;
using CarWash.Properties;

namespace CarWash.Entidades
{
    class Convenio
    {
        DataTable _convenio;
        Database _db = new Database();
        decimal _dineroAcumulado;
        bool _aplicarAcumulacion;
        bool _aplicarConvenio;
        bool _aplicarDescuento;
        decimal _descuento;
        decimal _limiteAcumulacionVenta;

        public decimal DineroAcumulado
        {
            get { return _dineroAcumulado; }
        }

        public bool AplicarAcumulacion
        {
            get { return _aplicarAcumulacion; }
        }

        public bool AplicarConvenio
        {
            get { return _aplicarConvenio; }
        }

        public bool AplicarDescuento
        {
            get { return _aplicarDescuento; }
        }

        public decimal Descuento
        {
            get { return _descuento; }
        }

        /// <summary>
        /// Requires the row to exist. The three flag columns must hold values Convert.ToBoolean
        /// accepts, because unlike the decimal columns they get no null handling.
        /// </summary>
        public Convenio(int ID)
        {
            _convenio = _db.GetTable("SELECT * FROM Convenio where pkConvenio = " + ID.ToString());
            _aplicarAcumulacion = Convert.ToBoolean(_convenio.Rows[0]["AplicarAcumulacion"]);
            _aplicarConvenio = Convert.ToBoolean(_convenio.Rows[0]["AplicarConvenio"]);
            _aplicarDescuento = Convert.ToBoolean(_convenio.Rows[0]["AplicarDescuento"]);
            _descuento = Database.NotNullDec(_convenio.Rows[0]["DescuentoPermanente"]);
            _limiteAcumulacionVenta = Database.NotNullDec(_convenio.Rows[0]["LimiteAcumulacionVenta"]);
        }

        public void AgregarPuntosMonedero(decimal total)
        {
            CalcularDineroAcumulado(total);
            // The agreement's wallet changes only when it accumulates, keeps the money itself, and
            // the Convenios setting is on. Otherwise only DineroAcumulado is updated and nothing
            // is saved.
            if (_aplicarAcumulacion && _aplicarConvenio && Settings.Default.Convenios)
            {
                _convenio.Rows[0]["SpaPesos"] = Database.NotNullDec(_convenio.Rows[0]["SpaPesos"]) + _dineroAcumulado;
                _db.UpdateTable(_convenio);
            }
        }

        /// <summary>
        /// Uses the same threshold rule as the customer: AcumulacionMenor below the limit and
        /// AcumulacionMayor at or above it. With a limit of 1000 and rates of 2 and 4, a 1000 sale
        /// earns 40.
        /// </summary>
        public void CalcularDineroAcumulado(decimal total)
        {
            if (_limiteAcumulacionVenta > total)
            {
                _dineroAcumulado = (Database.NotNullDec(_convenio.Rows[0]["AcumulacionMenor"]) * total) / 100;
            }
            else
            {
                _dineroAcumulado = (Database.NotNullDec(_convenio.Rows[0]["AcumulacionMayor"]) * total) / 100;
            }
        }

        /// <summary>
        /// Recomputes the amount and subtracts it under the same conditions that
        /// AgregarPuntosMonedero uses to add it.
        /// </summary>
        public void RemoverPuntosMonedero(decimal total)
        {
            CalcularDineroAcumulado(total);
            if (_aplicarAcumulacion && _aplicarConvenio && Settings.Default.Convenios)
            {
                _convenio.Rows[0]["SpaPesos"] = Database.NotNullDec(_convenio.Rows[0]["SpaPesos"]) - _dineroAcumulado;
                _db.UpdateTable(_convenio);
            }
        }
    }
}
