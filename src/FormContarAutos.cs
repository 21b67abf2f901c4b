/*
 * Car counter reading typed in when the register opens or closes (ContarCarros setting). It
 * starts from the last reading stored with an opening or closing (CajaMovimiento.ConteoCarro),
 * which is also the opening count while the register is open.
 */
using System;
using System.Windows.Forms;
using DNet.Tools;

namespace CarWash
{
    public partial class FormContarAutos : Form
    {
        private decimal _ultimoResultado;

        public FormContarAutos(Caja.EnumStatus status)
        {
            InitializeComponent();
            _ultimoResultado = Database.NotNullDec(new Database().GetOne(
                "select top 1 ConteoCarro from CajaMovimiento where fkVenta is null and ConteoCarro is not null order by Fecha desc"));
            uxContador.Value = Math.Min(_ultimoResultado, uxContador.Maximum);
            uxLabelUltimo.Text = string.Format("Último resultado del contador: {0}", _ultimoResultado);
            if (status == Caja.EnumStatus.Abierta)
                uxLabelTitulo.Text = "Escriba la lectura del contador de carros al cerrar la caja.";
        }

        public decimal Contador
        {
            get { return uxContador.Value; }
        }

        public decimal UltimoResultado
        {
            get { return _ultimoResultado; }
        }
    }
}
