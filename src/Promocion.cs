/*
 * Builds the list of promotions one sale qualifies for, and writes a chosen promotion's discount
 * into that sale's detail lines. Determinar runs on construction and again on Actualizar. It reads
 * the promotions valid for today's date, hour and weekday, checks the frequency-based ones against
 * the car's earlier detail lines, and loads the qualifying ids into two views over one table: all
 * of them, and the auto-applied ones. AplicarPromocion does not read those views. It clears
 * earlier promotion discounts on every line, applies the given promotion's first matching discount
 * row to the highest-priced line, and saves the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DNet.Tools;
using System.Collections;

namespace CarWash
{
    public class Promocion
    {
        public enum Tipo {Descuento, Efectivo }
        
        private DataView _promociones ;
        private DataView _promocionesAutoAplicables;

        /// <summary>
        /// Reset to false at the start of each AplicarPromocion call and set once a discount row
        /// has been applied, so later discount rows of the same promotion are skipped.
        /// </summary>
        private bool _aplicoPromocion = false;
        private int _pkVenta;

        public bool AplicoPromocion
        {
            get { return _aplicoPromocion; }
        }

        public bool ExisteAutoAplicable
        {
            get {
                // Guards against reading before a view exists; after a successful Determinar this
                // is never null.
                if (_promocionesAutoAplicables == null)
                {
                    return false;
                }
                else
                return _promocionesAutoAplicables.Count > 0; }
        }

        public DataView Vigentes
        {
            get { return _promociones; }
        }

        public DataView VigenteAutoAplicable
        {
            get { return _promocionesAutoAplicables; }
        }
        
        private Database db = new Database();

        private string _promocionesVigentesSql = 
            
            "declare @fecha datetime "+
            "declare @hora datetime "+
            "set @fecha = DATEADD(day, DATEDIFF(day, 0, getdate()), 0)  "+
            "set @hora = cast(convert(varchar,getdate(),108) as datetime) "+

            "select * from promocion "+ 
            " p inner join promocionDescuento pd on p.pkPromocion = pd.fkPromocion "+
            "WHERE (FechaInicio <= @fecha AND FechaVigencia >= @fecha) "+
            " AND (cast(convert(varchar,HoraInicio,108) as datetime) <= @hora OR isnull(HoraInicio,0)=0)"+
            " AND (cast(convert(varchar,HoraFinal,108) as datetime) >= @hora OR isnull(HoraFinal,0)=0) "+
            " AND (diaSemana = {0} OR isnull(DiaSemana,'')='') "+
            "AND Activo = 1 ";

        /// <summary>
        /// Counts the car's detail lines in one department from sales with fkStatus 1 since the
        /// promotion's start date. The status condition is part of the join on departamento.
        /// </summary>
        private string _historicoPorDepartamentosSql =
            
            "select d.pkDepartamento ,  count(*) " +
            " as Cantidad from venta v " +
            " inner join ventadetalle dv on dv.fkVenta = v.pkVenta" +
            " inner join servicio s on s.pkServicio = dv.fkservicio" +
            " inner join departamento d on d.pkDepartamento = s.fkDepartamento" +
            " AND v.fkStatus = " + (int)Venta.Status.Cobrado +
            " where fkAuto = @fkAuto "+
            " AND Fecha >= @FechaInicio " +
            " AND d.pkDepartamento = @fkDepartamento " +
            " group by d.pkDepartamento" +
            " order by Cantidad DESC ";

        /// <summary>
        /// Same count as the department query, narrowed to a single service.
        /// </summary>
        private string _historicoPorServiciosSql =

            "select d.pkDepartamento , s.pkServicio, count(*) " +
            " as Cantidad from venta v " +
            " inner join ventadetalle dv on dv.fkVenta = v.pkVenta" +
            " inner join servicio s on s.pkServicio = dv.fkservicio" +
            " inner join departamento d on d.pkDepartamento = s.fkDepartamento" +
            " AND v.fkStatus = " + (int)Venta.Status.Cobrado +
            " where fkAuto = @fkAuto " +
            " AND Fecha >= @FechaInicio " +
            " AND d.pkDepartamento = @fkDepartamento " +
            " AND s.pkServicio = @fkServicio" +
            " group by d.pkDepartamento,s.pkServicio" +
            " order by Cantidad DESC ";

        /// <summary>
        /// Qualifying promotions are computed here, so Vigentes and VigenteAutoAplicable are filled
        /// as soon as the object exists.
        /// </summary>
        public Promocion(int pkVenta)
        {
            _pkVenta = pkVenta;
            Determinar();
        }
        
        public void Actualizar()
        {
            Determinar();
        }

        private void Determinar()
        {
             //promociones que aplican al auto.
            DataRowView rvVenta = db.GetRowView(
                "select * from venta where pkVenta = " + _pkVenta, null);
            // Distinct service and department pairs of this sale; each frequency promotion is
            // tested against every pair.
            DataView dv = db.GetView("select distinct fkServicio,fkDepartamento from ventaDetalle where fkVenta = " + _pkVenta);

            // DayOfWeek casts to 0 for Sunday through 6 for Saturday, and that number is compared
            // with diaSemana.
            DataView dvFiltroPromos = db.GetView(
                    string.Format(_promocionesVigentesSql,(int)DateTime.Now.DayOfWeek));

            List<String> lstPkPromocion = new List<string>();
            // Seeds the id list so the IN clause at the end is never empty; a sale with no
            // qualifying promotion yields "in (0)".
            lstPkPromocion.Add("0");
            
            foreach (DataRowView rv in dvFiltroPromos)
            {
                //esto significa que la promocion no tiene frecuencia 
                //y por lo tanto de aplica sin tomar en cuenta la frecuencia
                if (Database.NotNullInt(rv["frecuencia"]) == 0)
                {
                    // Contains check needed because the joined query can return the same promotion
                    // once per discount row.
                    if (!(lstPkPromocion.Contains(Database.NotNull(rv["pkPromocion"]))))
                    {
                        lstPkPromocion.Add(Database.NotNull(rv["pkPromocion"]));
                    }
                }
                else
                {
                    // Only reached when frecuencia is non-zero, so the modulo tests below never
                    // divide by zero.
                    foreach (DataRowView rv1 in dv)
                    {
                        //se valida por cada departamento
                        //aplica para todos los departamentos
                        if (Database.NotNullInt(rv["fkServicio"]) == 0)
                        {
                            Hashtable parms = new Hashtable();
                            parms.Add("fkAuto", rvVenta["fkAuto"]);
                            parms.Add("FechaInicio", rv["FechaInicio"]);
                            parms.Add("fkDepartamento", rv1["fkDepartamento"]);
                            DataRowView rv2 = db.GetRowView(_historicoPorDepartamentosSql, parms);

                            // rv2 is null when the car has no matching history. A promotion
                            // department of 0 matches any department of the sale.
                            if ((rv2 != null) && 
                                (Database.NotNullInt(rv1["fkDepartamento"]) == Database.NotNullInt(rv["fkDepartamento"])
                                    || Database.NotNullInt(rv["fkDepartamento"]) == 0 ))
                            {
                                // The current visit counts as one more. With frecuencia 5 and
                                // cantidad 4, (4 + 1) % 5 is 0 and the promotion is added; with
                                // cantidad 5, 6 % 5 is 1 and it is not.
                                if ((((Database.NotNullInt(rv2["cantidad"]) + 1) % Database.NotNullInt(rv["frecuencia"])) == 0) 
                                   && !(lstPkPromocion.Contains(Database.NotNull(rv["pkPromocion"]))))
                                {
                                    lstPkPromocion.Add(Database.NotNull(rv["pkPromocion"]));
                                }
                            }
                        }
                        else //aplica solo para un servicio
                        {
                            Hashtable parms = new Hashtable();
                            parms.Add("fkAuto", rvVenta["fkAuto"]);
                            parms.Add("FechaInicio", rv["FechaInicio"]);
                            parms.Add("fkDepartamento", rv1["fkDepartamento"]);
                            parms.Add("fkServicio", rv1["fkServicio"]);
                            DataRowView rv2 = db.GetRowView(_historicoPorServiciosSql, parms);

                            if (rv2 != null)
                            {
                                //se valida que el departamento sea el mismo o la promocion aplica a todos
                                if (Database.NotNullInt(rv1["fkDepartamento"]) == Database.NotNullInt(rv["fkDepartamento"]) 
                                    || Database.NotNullInt(rv["fkDepartamento"]) == 0)
                                {
                                    //se valida que el servicio sea el mismo o la promocion aplica a todos los servicios del mismo departamento
                                    if ((Database.NotNullInt(rv1["fkServicio"]) == Database.NotNullInt(rv["fkServicio"]) || Database.NotNullInt(rv["fkServicio"]) == 0))
                                    {
                                        // Same every-Nth-visit test as the department branch,
                                        // using the service-level count.
                                        if ((((Database.NotNullInt(rv2["cantidad"]) + 1) % Database.NotNullInt(rv["frecuencia"])) == 0) &&
                                            !(lstPkPromocion.Contains(Database.NotNull(rv["pkPromocion"]))))
                                        {
                                            lstPkPromocion.Add(Database.NotNull(rv["pkPromocion"]));
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }

            // Both views wrap the same table, so the auto-applicable view is just a filtered
            // window onto it.
            DataTable dt = db.GetTable("select pkPromocion,Nombre,AutoAplicar from promocion where pkPromocion in (" + String.Join(",", lstPkPromocion.ToArray()) + ")", false);
            _promociones =new DataView( dt);
            _promocionesAutoAplicables = new DataView(dt);
            _promocionesAutoAplicables.RowFilter = "AutoAplicar = 1";
        }

        /// <summary>
        /// Aplica la promocion seleccionada en la venta.
        /// </summary>
        /// <param name="pkPromocion"></param>
        /// <param name="pkVenta"></param>
        /// <returns></returns>
        public decimal AplicarPromocion(int pkPromocion, int pkVenta,bool hayDescuentosEspeciales)
        {
            decimal precioLista, descuentoBruto = 0;
            _aplicoPromocion = false;
                                    
            // dvDeptos is loaded but not read below.
            DataView dvDeptos = db.GetView("select * from departamento");

            DataView dvDesc = db.GetView("select * from PromocionDescuento where fkPromocion = " + pkPromocion);
            DataTable dtVenta = db.GetTable("select * from ventaDetalle where fkVenta = " + pkVenta);

            // With no detail table there is nothing to discount or save, so 0 is returned.
            if (dtVenta == null)
            {
                return 0;
            }
            // Clears earlier promotion discounts, and special discounts when requested, and
            // recomputes each line first, so applying a promotion replaces any earlier one rather
            // than stacking on it.
            foreach (DataRow rwDet in dtVenta.Rows)
            {
                rwDet["descuentoPromocion"] = DBNull.Value;
                if (hayDescuentosEspeciales)
                {
                    rwDet["descuentoEspecial"] = DBNull.Value;
                }
                Venta.CalcularPrecioVenta(rwDet);
            }

            DataView dvDetalleVenta = new DataView(dtVenta);

            foreach (DataRowView rvDesc in dvDesc)
            {
                List<string> lstFiltro = new List<string>();

                // A discount row with no department or service leaves the filter empty, which lets
                // every line of the sale match.
                if (Database.NotNullInt(rvDesc["fkDepartamento"])!=0)
                {
                    lstFiltro.Add("fkDepartamento = " + rvDesc["fkDepartamento"]);
                }

                if (Database.NotNullInt(rvDesc["fkServicio"]) != 0)
                {
                    lstFiltro.Add("fkServicio = " + rvDesc["fkServicio"]);
                }

                dvDetalleVenta.RowFilter = String.Join(" AND ", lstFiltro.ToArray());
                // After sorting, the first row of the view is the line with the highest
                // PrecioLista.
                dvDetalleVenta.Sort = "PrecioLista DESC";
                if (dvDetalleVenta.Count > 0 && !_aplicoPromocion)
                {
                    // Adds the special discount back onto the sale price to get the base the
                    // percentage is taken from.
                    precioLista = Database.NotNullDec(dvDetalleVenta[0]["PrecioVenta"]) + Database.NotNullDec(dvDetalleVenta[0]["DescuentoEspecial"]);

                    // Percentage and cash amounts add together. For example, a 200 base with 10%
                    // and 30 cash gives 20 + 30 = 50.
                    descuentoBruto += precioLista * (Database.NotNullDec(rvDesc["Porcentaje"]) / 100);

                    descuentoBruto += Database.NotNullDec(rvDesc["Efectivo"]);
                    
                    //se aplica el mayor descuento al detalle del trabajo de mayor precio.
                    foreach (DataRow rwDet in dtVenta.Rows)
                    {
                        // Finds the table row behind the view's first row by its key, so the
                        // change lands in dtVenta.
                        if (Database.NotNullInt(dvDetalleVenta[0]["pkVentaDetalle"]) == Database.NotNullInt(rwDet["pkVentaDetalle"]))
                        {
                            decimal descEspecial = Database.NotNullDec(rwDet["DescuentoEspecial"]);
                            // Caps the discount at what is left after the special discount. With a
                            // base of 200 and a special discount of 50 the cap is 150, so a cash
                            // amount of 200 (220 in total) becomes 150.
                            if (descuentoBruto >= precioLista - descEspecial)
                            {
                                descuentoBruto = precioLista- descEspecial;
                            }
                            rwDet["descuentoPromocion"] = descuentoBruto;
                            Venta.CalcularPrecioVenta(rwDet);
                        }
                    }

                    _aplicoPromocion = true;
                    
                }

            }

           
            
            try
            {
                // Saves all lines, including the cleared discounts, even when no discount row
                // matched.
                db.UpdateTable(dtVenta);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // This is the capped discount, or 0 when no line matched any discount row.
            return descuentoBruto;
        }

    }


}
