/*
 * One payment of the current sale: the payment type and the amount paid with it. A struct, so an
 * empty list's FirstOrDefault() gives default(Pagos) instead of null.
 */
namespace CarWash
{
    public struct Pagos
    {
        public int pkTipoPago { get; set; }
        public string TipoPago { get; set; }
        public decimal Pago { get; set; }
        public string Referencia { get; set; }
    }
}
