/*
 * Membership price of one customer: the MembresiaPrecio price of each of its cars that has a
 * membership type, by the car's type and category. Diferencia is that price less the price the
 * customer has contracted (PrecioContratado), so it shows what a new car adds to the contract.
 * CalcularPrecio must run before Precio, Diferencia and Detalle are read.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using DNet.Tools;

namespace CarWash
{
    public class Membresia
    {
        private Database db = new Database();
        private int _pkCliente;
        private decimal _precio;
        private decimal _diferencia;
        private string _detalle = string.Empty;

        public decimal Precio
        {
            get { return _precio; }
        }

        public decimal Diferencia
        {
            get { return _diferencia; }
        }

        public string Detalle
        {
            get { return _detalle; }
        }

        public Membresia(int pkCliente)
        {
            _pkCliente = pkCliente;
        }

        public void CalcularPrecio()
        {
            Hashtable parametros = new Hashtable();
            parametros.Add("pkCliente", _pkCliente);
            DataView autos = db.GetView(@"SELECT a.Matricula, tm.Nombre AS TipoMembresia, mp.Precio FROM Auto a
                INNER JOIN TipoMembresia tm ON tm.pkTipoMembresia = a.fkTipoMembresia
                LEFT JOIN MembresiaPrecio mp ON mp.fkTipoMembresia = a.fkTipoMembresia AND mp.fkCategoria = a.fkCategoria
                WHERE a.fkCliente = @pkCliente", parametros);
            StringBuilder detalle = new StringBuilder();
            _precio = 0;
            foreach (DataRowView auto in autos)
            {
                decimal precio = Database.NotNullDec(auto["Precio"]);
                _precio += precio;
                detalle.AppendLine(Database.NotNull(auto["Matricula"]) + " - " + auto["TipoMembresia"] + ": " + precio.ToString("C"));
            }
            _detalle = detalle.ToString();
            _diferencia = _precio - Database.NotNullDec(db.GetOne("SELECT PrecioContratado FROM Cliente WHERE pkCliente = @pkCliente", parametros));
        }
    }
}
