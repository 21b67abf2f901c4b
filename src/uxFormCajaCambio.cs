/*
 * Runs the checkout dialog for a sale: it shows the remaining amount due, turns the typed payment
 * into local currency, shows the change in both currencies, and lists each payment, giving it to
 * the sale on OK. Each press of the pay button either settles the rest of the balance and closes
 * with OK, or records a partial payment and lowers the balance for the next payment method. Wallet
 * payments first go through TieneSpaPesos. That method sets the SpaPesos field, which the click
 * handler reads straight after, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DNet.Tools;
using System.Data;
using System.Collections;

namespace CarWash
{
    public partial class uxFormCajaCambio : Form
    {

        /// <summary>
        /// Amount still due, in local currency; it starts at the sale's cash subtotal and drops
        /// with each partial payment.
        /// </summary>
        private decimal _total;
        private TipoCambio _tipoCambio;
        /// <summary>
        /// One connection used both for the payment-type list and for the client and agreement
        /// lookups in TieneSpaPesos.
        /// </summary>
        private Database dbTipoPago;
        private Venta _venta;
        /// <summary>
        /// Wallet balance left after subtracting wallet payments already in the list; it holds a
        /// value only once TieneSpaPesos has run.
        /// </summary>
        private decimal SpaPesos;

        public uxFormCajaCambio(Venta venta)
        {
            InitializeComponent();
            dbTipoPago = new Database();
            _venta = venta;
            _total = _venta.SubtotalEfectivo;
            uxTextBoxTotal.Text = Format.Currency(_total);
            uxButtonTerminar.Text = Localization.Get("PayButton");
            InicializarTipoPago();
            // The binding source wraps a copy of the sale's Pagos list, so a payment added here
            // reaches the sale only through RegistrarPago when the dialog ends with OK.
            uxBindingSourceTiposPago.DataSource = new List<Pagos>(_venta.Pagos);
        }

        private void InicializarTipoPago()
        {
            uxComboBoxTipoPago.ValueMember = "pkTipoPago";
            uxComboBoxTipoPago.DisplayMember = "Nombre";
            uxComboBoxTipoPago.DataSource = dbTipoPago.GetTable("Select * From TipoPago");
        }

        /// <summary>
        /// Recomputes the change on every currency switch or keystroke; invalid text leaves the
        /// change boxes as they were.
        /// </summary>
        private void ActualizarCambio()
        {
            decimal pago = 0;
            decimal tipoCambio = Properties.Settings.Default.TipoCambio;

            if (_tipoCambio == TipoCambio.Nacional)
                uxMonedaCambioLabel.Text = "M.N.";
            else
                uxMonedaCambioLabel.Text = "USD";

            if (DNet.Tools.Validation.IsValid(Validation.ValidTypeEnum.MONEY, uxTextBoxPago.Text, false))
            {
                pago = DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text);
                decimal cambio = 0;
                // With a rate of 20 and 150 due, paying 10 in USD gives 10*20-150 = 50 change,
                // shown as 2.50 USD.
                if (_tipoCambio == TipoCambio.Nacional)
                    cambio = pago - _total;
                else
                    cambio = (pago * tipoCambio) - _total;

                uxTextBoxCambio.Text = Format.Currency(cambio);
                uxTextBoxCambioUSD.Text = Format.Currency(cambio / tipoCambio);

                // Reads back the formatted change, so the button shows the finish caption only
                // when the change rounds to zero, and the pay caption otherwise.
                if (DNet.Tools.Database.CleanMoney(uxTextBoxCambio.Text) == 0)
                {
                    uxButtonTerminar.Text = Localization.Get("BotonTerminarPagar");
                }
                else
                {
                    uxButtonTerminar.Text = Localization.Get("PayButton");
                }
            }
        }

        private void uxButtonNacional_CheckedChanged(object sender, EventArgs e)
        {
            _tipoCambio = TipoCambio.Nacional;
            ActualizarCambio();
        }

        private void uxButtonUSD_CheckedChanged(object sender, EventArgs e)
        {
            _tipoCambio = TipoCambio.USD;
            ActualizarCambio();
        }

        private void uxTextBoxPago_TextChanged(object sender, EventArgs e)
        {
            ActualizarCambio();
        }

        /// <summary>
        /// Converts the typed amount to local currency and then either takes the wallet branch,
        /// closes the sale or records a partial payment.
        /// </summary>
        private void uxButtonTerminar_Click(object sender, EventArgs e)
        {
            decimal tipoCambio = Properties.Settings.Default.TipoCambio;
            decimal pagoReal;
            if (_tipoCambio == TipoCambio.Nacional)
            {
                pagoReal = DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text);
            }
            else
            {
                pagoReal = DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text) * tipoCambio;
            }

            // A zero or negative amount does nothing, so no empty payment row is added.
            if (pagoReal <= 0)
                return;

            //1.11.61.292 cuando el pago tiene una diferencia de decimales fraccionados aceptar
            Properties.Settings.Default.Reload();
            var ptm = Properties.Settings.Default.TipoPagoMonedero;
            // The wallet branch runs only when the balance cannot cover the amount; a covered
            // wallet payment falls through to the normal handling below.
            if (Database.NotNullInt(uxComboBoxTipoPago.SelectedValue) == ptm)
            {
                if (!TieneSpaPesos(_venta.ClienteID, pagoReal))
                {
                    // A wallet with nothing left is refused outright, and no payment row is added.
                    if (SpaPesos <= 0)
                    {
                        Misc.MessageInfo(Localization.Get("SpaPesosNoSuficiente"));
                        return;
                    }
                    Pagos p = new Pagos();
                    // Takes whichever is smaller, the balance due or the remaining wallet balance,
                    // so the wallet pays as much as it can.
                    if (SpaPesos > _total)
                    {
                        p.Pago = _total;
                    }
                    else
                    {
                        p.Pago = SpaPesos;
                    }
                    p.TipoPago = Database.NotNull(((DataRowView)uxComboBoxTipoPago.SelectedItem)["Nombre"]);
                    p.pkTipoPago = Database.NotNullInt(uxComboBoxTipoPago.SelectedValue);
                    p.Referencia = uxReferenciaTextBox.Text;
                    uxBindingSourceTiposPago.Add(p);
                    // The balance due drops by the wallet balance itself, in local currency in
                    // either mode, not by p.Pago.
                    _total -= SpaPesos;
                    // If the wallet closed the balance, every stored payment is registered on the
                    // sale and the dialog ends with OK; otherwise a message shows the wallet
                    // amount applied.
                    if (_total <= 0)
                    {
                        List<Pagos> list = (List<Pagos>)this.uxBindingSourceTiposPago.DataSource;
                        foreach (Pagos pag in list)
                            _venta.RegistrarPago(pag);

                        // The currency comes from the radio button, not from _tipoCambio.
                        _venta.Moneda = (this.uxButtonNacional.Checked == true) ? "MXN" : "USD";
                        // The sale reference is taken from the first payment in the list.
                        _venta.Referencia = (list.FirstOrDefault().Equals(default(Pagos))) ? "" : list.FirstOrDefault().Referencia;

                        this.DialogResult = DialogResult.OK;
                        this.Close();

                    }
                    else
                    {
                        DNet.Tools.Misc.MessageInfo(string.Format(Localization.Get("SpaPesosCasiSuficiente"), Format.Currency(SpaPesos)));
                    }
                    uxTextBoxTotal.Text = Format.Currency(_total);
                    uxTextBoxPago.Text = "";
                    uxReferenciaTextBox.Text = "";
                    ActualizarCambio();
                    return;
                }
            }

            // Compares whole units only. With 100.40 due and 100 paid, both round to 100, so the
            // sale closes and records the full 100.40. Math.Round rounds halves to even, so 100.5
            // also counts as 100.
            if (Math.Round(_total) <= Math.Round(pagoReal))
            {
                Pagos pago = new Pagos();
                pago.Pago = _total;
                pago.TipoPago = Database.NotNull(((DataRowView)uxComboBoxTipoPago.SelectedItem)["Nombre"]);
                pago.pkTipoPago = Database.NotNullInt(uxComboBoxTipoPago.SelectedValue);
                pago.Referencia = uxReferenciaTextBox.Text;
                uxBindingSourceTiposPago.Add(pago);

                // Every payment collected over the dialog's life is registered, including earlier
                // partial ones.
                List<Pagos> list = (List<Pagos>)this.uxBindingSourceTiposPago.DataSource;
                foreach (Pagos p in list)
                    _venta.RegistrarPago(p);

                _venta.Moneda = (this.uxButtonNacional.Checked == true) ? "MXN" : "USD";
                _venta.Referencia = (list.FirstOrDefault().Equals(default(Pagos))) ? "" : list.FirstOrDefault().Referencia;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (Math.Round(_total) > Math.Round(pagoReal))
            {
                Pagos pago = new Pagos();
                if (_tipoCambio == TipoCambio.Nacional)
                {
                    pago.Pago = DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text);
                }
                else
                {
                    pago.Pago = DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text) * tipoCambio;
                }
                pago.TipoPago = Database.NotNull(((DataRowView)uxComboBoxTipoPago.SelectedItem)["Nombre"]);
                pago.pkTipoPago = Database.NotNullInt(uxComboBoxTipoPago.SelectedValue);
                pago.Referencia = uxReferenciaTextBox.Text;
                uxBindingSourceTiposPago.Add(pago);
                if (_tipoCambio == TipoCambio.Nacional)
                {
                    _total -= DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text);
                }
                else
                {
                    _total -= DNet.Tools.Database.CleanMoney(uxTextBoxPago.Text) * tipoCambio;
                }
                uxTextBoxTotal.Text = Format.Currency(_total);
                uxTextBoxPago.Text = "";
                uxReferenciaTextBox.Text = "";
                ActualizarCambio();
            }
        }

        /// <summary>
        /// Returns whether the wallet covers the new amount plus the wallet payments already
        /// listed, and sets SpaPesos to the balance minus those payments. With a balance of 500,
        /// 200 already paid and 400 new, it checks 500 &gt;= 600, returns false and sets SpaPesos
        /// to 300.
        /// </summary>
        private bool TieneSpaPesos(int pkCliente, decimal dinero)
        {
            DataRowView drv = dbTipoPago.GetRowView("select * from Cliente where pkCliente = @pkCliente", new Hashtable { { "@pkCliente", pkCliente } });
            // Clients with an agreement whose AplicarConvenio flag is set are checked against the
            // agreement's SpaPesos instead of their own.
            if (drv["fkConvenio"] != DBNull.Value && Convert.ToInt32(drv["fkConvenio"]) != 0)
            {
                DataRowView convenio = dbTipoPago.GetRowView("select * from Convenio where pkConvenio = @pkConvenio",
                    new Hashtable { { "@pkConvenio", drv["fkConvenio"] } });
                if (convenio["AplicarConvenio"] != DBNull.Value && Convert.ToBoolean(convenio["AplicarConvenio"]))
                {
                    List<Pagos> tmp = (List<Pagos>)uxBindingSourceTiposPago.DataSource;
                    decimal pagado = 0;
                    // The lambda adds to the dinero parameter itself, so the check at the return
                    // includes earlier wallet payments.
                    tmp.ForEach((e) => {
                        if (e.pkTipoPago == Properties.Settings.Default.TipoPagoMonedero)
                        {
                            dinero += e.Pago;
                            pagado += e.Pago;
                        }
                    });
                    SpaPesos = (DNet.Tools.Database.NotNullDec(convenio["SpaPesos"].ToString()) - pagado);
                    return DNet.Tools.Database.NotNullDec(convenio["SpaPesos"].ToString()) >= dinero;
                }
            }
            {
                // Reached when no agreement applies; it repeats the same sum against the client's
                // own SpaPesos column.
                List<Pagos> tmp = (List<Pagos>)uxBindingSourceTiposPago.DataSource;
                decimal pagado = 0;
                tmp.ForEach((e) => {
                    if (e.pkTipoPago == Properties.Settings.Default.TipoPagoMonedero)
                    {
                        dinero += e.Pago;
                        pagado += e.Pago;
                    }
                });
                SpaPesos = (DNet.Tools.Database.NotNullDec(drv["SpaPesos"].ToString()) - pagado);
                return DNet.Tools.Database.NotNullDec(drv["SpaPesos"].ToString()) >= dinero;
            }
        }

        /// <summary>
        /// Currency of the typed amount. The default value, Nacional, matches the radio button that
        /// is checked when the form opens.
        /// </summary>
        private enum TipoCambio
        {
            Nacional,
            USD
        }

        private void uxTextBoxPago_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) runs the same logic as clicking the pay button, then clears the
            // amount box.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                this.uxButtonTerminar_Click(this.uxButtonTerminar, e);
                this.uxTextBoxPago.Text = "";
            }
        }
    }
}
