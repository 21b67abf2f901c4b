/*
 * Drives the catalogue, promotion and inventory windows end to end through the main window, then
 * checks what reached the database with single-value queries. Each test logs in with
 * Programa.Entrar and opens a child form through a menu handler of FormMain. It fills grids by
 * writing rows straight into their bound DataTable with Agregar, then clicks handlers or calls
 * them with Programa.Click and Programa.Llamar. Dialogs shown inside a Dialogos scope are answered
 * by the responders it was given, in order, and recorded in Vistos, so the steps inside each using
 * block must follow the order in which the form asks. Names get a random suffix from Id so rows
 * made by one run do not meet rows left by another.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CarWash.Tests
{
    public class CatalogosTests
    {
        /// <summary>
        /// The first 8 hex digits of a fresh GUID, so a name built as "D" + Id() is very unlikely
        /// to match a row already in the database.
        /// </summary>
        static string Id() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Clicks the named menu handler on the main window and returns its MDI child of type T;
        /// Single throws unless exactly one child of that type exists afterwards.
        /// </summary>
        static T Hija<T>(FormMain main, string menu) where T : Form
        {
            Programa.Click(main, menu);
            return main.MdiChildren.OfType<T>().Single();
        }

        // The tab control's window, so that selecting a tab raises Selected as a click does.
        static TabControl Pestanias(Form f, string nombre)
        {
            TabControl t = Programa.Campo<TabControl>(f, nombre);
            // Reading Handle creates the native control if it does not exist yet; GC.KeepAlive
            // just consumes the value so the read is kept.
            GC.KeepAlive(t.Handle);
            return t;
        }

        // A row as the grid's new row commits it to the bound table (Mono's grid cannot be typed
        // into while unseen); the grid's own placeholder row is left empty.
        static DataRow Agregar(DataGridView g, params object[] campos)
        {
            DataTable dt = (DataTable)g.DataSource;
            DataRow r = dt.NewRow();
            // campos alternates column name and value, so ("Nombre", "X", "Factor", 4.0) sets
            // r["Nombre"] = "X" and r["Factor"] = 4.0; an odd count makes campos[i + 1] throw on
            // the last name.
            for (int i = 0; i < campos.Length; i += 2) r[(string)campos[i]] = campos[i + 1];
            dt.Rows.Add(r);
            // Drops any edit pending at the binding's current position, so the row just added is
            // not mixed into an edit the grid had open.
            g.BindingContext[dt].CancelCurrentEdit();
            // Mono's grid misses the first row added to an empty table; bound again, it shows it.
            if (g.Rows.Cast<DataGridViewRow>().Count(x => !x.IsNewRow) < dt.DefaultView.Count) { g.DataSource = null; g.DataSource = dt; }
            // The DataRow is returned so callers can later read values the form fills in on save,
            // such as a key, or change a value in memory as the category test does.
            return r;
        }

        static DataGridViewRow Seleccionar(DataGridView g, string columna, object valor)
        {
            // Skips the placeholder new row; Equals compares boxed values, so an int cell matches
            // an int argument but not a long or a string holding the same number, and First throws
            // when no row matches.
            DataGridViewRow fila = g.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && Equals(r.Cells[columna].Value, valor));
            // Clearing first leaves this row as the only selected one for the handler that runs
            // next.
            g.ClearSelection();
            fila.Selected = true;
            // The row is returned so a caller can use its Index, as the in-place edit step does.
            return fila;
        }

        /// <summary>
        /// Builds a responder for the password dialog: it types both fields and clicks Aceptar
        /// itself, so the outcome comes from that click and any message it raises goes to the next
        /// responder in the scope.
        /// </summary>
        static Func<Form, DialogResult> Contrasenias(string contrasenia, string confirmacion)
        {
            return f =>
            {
                Programa.Campo<TextBox>(f, "uxTextBoxContrasenia").Text = contrasenia;
                Programa.Campo<TextBox>(f, "uxTextBoxConfirmacion").Text = confirmacion;
                Programa.Campo<Button>(f, "uxButtonAceptar").PerformClick();
                return DialogResult.None;
            };
        }

        /// <summary>
        /// A Yes answer, reused wherever a form asks to save or to deactivate.
        /// </summary>
        static readonly Func<Form, DialogResult> Si = Dialogos.Responder(DialogResult.Yes);

        /// <summary>
        /// One window session covers departments, users, passwords, deactivation and colours in
        /// this order; the password and deactivation steps need the user created just before them.
        /// </summary>
        [Fact]
        public void CatalogosGuardanCambianContraseniaYDesactivanUsuario()
        {
            Programa.Entrar();
            // depto also names the colour added at the end, so one random suffix identifies both
            // rows.
            string depto = "D" + Id(), usuario = "u" + Id();
            using (var main = new FormMain())
            {
                var f = Hija<uxFormCatalogos>(main, "uxMenuItemCatalogos_Click");
                TabControl tabs = Pestanias(f, "uxTabControlMain");
                DataGridView usuarios = Programa.Campo<DataGridView>(f, "uxDataGridViewUsuarios");

                // A new department: leaving its tab asks; Cancel stays there with it, once asked, and Yes saves it.
                Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewDepartamentos"), "Nombre", depto, "AplicaSpaPesos", true, "SinCategoria", false);
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Cancel)))
                {
                    tabs.SelectedTab = tabs.TabPages["uxTabUsuarios"];
                    // Exactly one question is recorded, so the Cancel answer is given once and is
                    // not asked again.
                    Assert.Single(d.Vistos);
                }
                // After Cancel the selection stays on the departments tab, where the unsaved row
                // still is.
                Assert.Equal("uxTabDepartamentos", tabs.SelectedTab.Name);
                using (var d = new Dialogos(Si))
                {
                    tabs.SelectedTab = tabs.TabPages["uxTabUsuarios"];
                    Assert.Single(d.Vistos);
                }
                // Uno returns the value as a string, so the count is compared with "1".
                Assert.Equal("1", Programa.Uno("SELECT count(*) FROM Departamento WHERE Nombre = @p0", depto));

                // A new cashier through the users grid and the save button.
                Agregar(usuarios, "Usuario", usuario, "Contrasenia", "vieja", "fkRol", (int)Seguridad.Roles.Cajero, "EstaActivo", true);
                using (var d = new Dialogos())
                {
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    // EndsWith because the recorded entry puts the dialog title before the
                    // message.
                    Assert.Contains(d.Vistos, v => v.EndsWith("El registro ha sido guardado"));
                }

                // Mismatched confirmation is refused; a matching one changes the password.
                Seleccionar(usuarios, "Usuario", usuario);
                // The first responder fills the dialog with "nueva" and "otra"; the mismatch
                // message that follows is answered OK, giving two recorded dialogs.
                using (var d = new Dialogos(Contrasenias("nueva", "otra"), Dialogos.Responder(DialogResult.OK)))
                {
                    Programa.Click(f, "uxMenuCambiarContraseña_Click");
                    Assert.Equal(2, d.Vistos.Count);
                }
                Seleccionar(usuarios, "Usuario", usuario);
                using (new Dialogos(Contrasenias("nueva", "nueva")))
                    Programa.Click(f, "uxMenuCambiarContraseña_Click");
                // Registrar succeeding with "nueva" shows the new password was stored; the role
                // checks then show the stored role is Cajero and nothing above it.
                new Seguridad().Registrar(usuario, "nueva");
                Assert.True(Thread.CurrentPrincipal.IsInRole("Cajero"));
                Assert.False(Thread.CurrentPrincipal.IsInRole("Supervisor"));
                // Logs back in as the default user, so the steps that follow run with its rights
                // and not the cashier's.
                Programa.Entrar();

                // Deactivating hides the user from the list and from the log-in.
                Seleccionar(usuarios, "Usuario", usuario);
                using (new Dialogos(Si))
                    Programa.Click(f, "usMenuBorrarUsuarioToolStripMenuItem_Click");
                // Once deactivated, logging in with the same password throws CarWashException.
                Assert.Throws<CarWashException>(() => new Seguridad().Registrar(usuario, "nueva"));
                // The bit column comes back from Uno as the string "False".
                Assert.Equal("False", Programa.Uno("SELECT EstaActivo FROM Usuario WHERE Usuario = @p0", usuario));

                // Closing with an unsaved colour asks too: Yes saves it, and the form closes.
                tabs.SelectedTab = tabs.TabPages["uxTabPageColor"];
                Agregar(Programa.Campo<DataGridView>(f, "uxColorDataGridView"), "Color", depto);
                using (var d = new Dialogos(Si))
                {
                    // Closing raises the unsaved-changes question; Yes saves the colour and lets
                    // the close finish, which IsDisposed then shows.
                    f.Close();
                    Assert.Single(d.Vistos);
                }
                Assert.True(f.IsDisposed);
                Assert.Equal("1", Programa.Uno("SELECT count(*) FROM Color WHERE Color = @p0", depto));
            }
        }

        // A new promotion as a user fills it (null leaves a limit unticked; hours are whole hours),
        // saved, then given one discount row on department 1 through the grid and saved again.
        static int GuardarPromocion(uxFormPromociones f, string nombre, int? dia, int? desde, int? hasta, decimal porcentaje, decimal efectivo)
        {
            // The new button clears the form, so each promotion starts empty.
            Programa.Click(f, "uxButtonNuevo_Click");
            Programa.Campo<TextBox>(f, "uxTextBoxNombre").Text = nombre;
            Limite(f, "DiaSemana", dia);
            // Hours are matched as DateTime values on 1 January 1900; for example desde = 9
            // selects 1900-01-01 09:00, and null unticks the limit.
            Limite(f, "HoraInicio", desde == null ? null : (object)new DateTime(1900, 1, 1, desde.Value, 0, 0));
            Limite(f, "HoraFinal", hasta == null ? null : (object)new DateTime(1900, 1, 1, hasta.Value, 0, 0));
            // The first save creates the promotion and sets _pkPromocion, which the discount row
            // needs as fkPromocion.
            using (new Dialogos())
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
            int pk = Programa.Campo<int>(f, "_pkPromocion");
            // The discount row goes to department 1 with both the percentage and the cash amount,
            // and the second save stores it.
            Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewDescuentos"), "fkPromocion", pk, "fkDepartamento", 1, "Porcentaje", porcentaje, "Efectivo", efectivo);
            using (new Dialogos())
                Programa.Click(f, "uxToolStripButtonGuardar_Click");
            return pk;
        }

        static void Limite(uxFormPromociones f, string campo, object valor)
        {
            // A null value only unticks the box and leaves the combo as it was; otherwise the box
            // is ticked and the combo gets the value, with names built as "uxCheckBox" /
            // "uxComboBox" plus campo.
            Programa.Campo<CheckBox>(f, "uxCheckBox" + campo).Checked = valor != null;
            if (valor != null) Programa.Campo<ComboBox>(f, "uxComboBox" + campo).SelectedValue = valor;
        }

        static bool Ofrecida(int pkPromocion)
        {
            // Checks whether the promotion key appears among Vigentes of a Promocion built with 0,
            // which the tests read as being offered right now.
            return new Promocion(0).Vigentes.Cast<DataRowView>().Any(r => (int)r["pkPromocion"] == pkPromocion);
        }

        [Fact]
        public void PromocionesSeCreanEditanEnSuLugarYSeDesactivan()
        {
            Programa.Entrar();
            DateTime ahora = DateTime.Now;
            string nombre = "P" + Id();
            using (var main = new FormMain())
            {
                var f = Hija<uxFormPromociones>(main, "uxMenuItemPromociones_Click");
                // Limited to today's weekday and starting at the current hour with no end, so it
                // is offered now, as the later Ofrecida check expects.
                int pk = GuardarPromocion(f, nombre, (int)ahora.DayOfWeek, ahora.Hour, null, 10m, 0m);
                // After the first save the list selects the new promotion by its key.
                Assert.Equal(pk, Programa.Campo<ComboBox>(f, "uxComboBoxPromocion").SelectedValue);

                // Renamed and saved again: the same promotion changes, with its discount row.
                Programa.Campo<TextBox>(f, "uxTextBoxNombre").Text = nombre + "b";
                using (var d = new Dialogos())
                {
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    Assert.Equal(new[] { "Información|Promoción guardada." }, d.Vistos);
                }
                // LIKE nombre% matches both the old and the new name, so a count of 1 means the
                // second save updated the row instead of inserting one.
                Assert.Equal("1", Programa.Uno("SELECT count(*) FROM Promocion WHERE Nombre LIKE @p0", nombre + "%"));
                Assert.Equal(nombre + "b", Programa.Uno("SELECT Nombre FROM Promocion WHERE pkPromocion = @p0", pk));
                Assert.Equal(((int)ahora.DayOfWeek).ToString(), Programa.Uno("SELECT DiaSemana FROM Promocion WHERE pkPromocion = @p0", pk));
                // Porcentaje is read back with two decimals, hence "10.00".
                Assert.Equal("10.00", Programa.Uno("SELECT Porcentaje FROM PromocionDescuento WHERE fkPromocion = @p0", pk));
                Assert.True(Ofrecida(pk));

                // Deactivated: gone from the list and no longer offered.
                using (new Dialogos(Si))
                    Programa.Click(f, "uxButtonBorrar_Click");
                Assert.Equal("False", Programa.Uno("SELECT Activo FROM Promocion WHERE pkPromocion = @p0", pk));
                // The deactivated key is no longer among the list's DataRowView items.
                Assert.DoesNotContain(Programa.Campo<ComboBox>(f, "uxComboBoxPromocion").Items.Cast<DataRowView>(), r => (int)r["pkPromocion"] == pk);
                Assert.False(Ofrecida(pk));

                // "Aplicar a todos" and "Requiere autorización" clear each other only when ticked:
                // loading one promotion after the other and saving keeps each one's flag.
                ComboBox lista = Programa.Campo<ComboBox>(f, "uxComboBoxPromocion");
                // Creates two promotions, one with each box ticked. ToArray runs the lambda now,
                // once per box; a deferred Select would create new promotions each time
                // promociones is enumerated, here in Concat and again in the finally loop.
                var promociones = new[] { "uxCheckBoxVigenteTodos", "uxCheckBoxRequiereAutorizacion" }.Select(caja =>
                {
                    Programa.Click(f, "uxButtonNuevo_Click");
                    Programa.Campo<TextBox>(f, "uxTextBoxNombre").Text = "P" + Id();
                    Programa.Campo<CheckBox>(f, caja).Checked = true;
                    using (new Dialogos())
                        Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    return Programa.Campo<int>(f, "_pkPromocion");
                }).ToArray();
                try
                {
                    // Concat gives A, B, A, B, so each promotion is loaded right after the other
                    // and saved again, which would reveal a flag carried over from the previous
                    // one.
                    foreach (int promocion in promociones.Concat(promociones))
                    {
                        lista.SelectedValue = promocion;
                        using (new Dialogos())
                            Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    }
                    // The promotion made with uxCheckBoxVigenteTodos keeps AutoAplicar 1 and
                    // RequiereAutorizacion 0; the other keeps the opposite.
                    Assert.Equal("1 0", Programa.Uno("SELECT cast(AutoAplicar as varchar) + ' ' + cast(RequiereAutorizacion as varchar) FROM Promocion WHERE pkPromocion = @p0", promociones[0]));
                    Assert.Equal("0 1", Programa.Uno("SELECT cast(AutoAplicar as varchar) + ' ' + cast(RequiereAutorizacion as varchar) FROM Promocion WHERE pkPromocion = @p0", promociones[1]));
                }
                finally
                {
                    // Runs even when an assertion fails, deactivating both promotions so they are
                    // not offered during other tests.
                    foreach (int promocion in promociones)
                    {
                        lista.SelectedValue = promocion;
                        using (new Dialogos(Si))
                            Programa.Click(f, "uxButtonBorrar_Click");
                    }
                }
            }
        }

        [Fact]
        public void PromocionSoloEnSuDiaYHorarioYDescuentaLaLineaMasCara()
        {
            Programa.Entrar();
            DateTime ahora = DateTime.Now;
            // Sunday is 0 in DayOfWeek, so this picks 1 on Sunday and 0 on any other day; on a
            // Wednesday (3) it gives 0, never today.
            int otroDia = ahora.DayOfWeek == DayOfWeek.Sunday ? 1 : 0;
            int hoy, otro, fuera;
            using (var main = new FormMain())
            {
                var f = Hija<uxFormPromociones>(main, "uxMenuItemPromociones_Click");
                hoy = GuardarPromocion(f, "P" + Id(), (int)ahora.DayOfWeek, null, null, 10m, 5m);
                otro = GuardarPromocion(f, "P" + Id(), otroDia, null, null, 10m, 0m);
                // Before 22:00 the promotion starts an hour later, so 14 gives 15; from 22 on it
                // ends an hour earlier, so 23 gives 22. Either way the current time lies outside
                // it.
                fuera = ahora.Hour < 22 ? GuardarPromocion(f, "P" + Id(), null, ahora.Hour + 1, null, 10m, 0m)
                                        : GuardarPromocion(f, "P" + Id(), null, null, ahora.Hour - 1, 10m, 0m);
            }
            // The form is already closed here; Ofrecida reads the offers without it.
            Assert.True(Ofrecida(hoy));
            Assert.False(Ofrecida(otro));
            Assert.False(Ofrecida(fuera));

            // 10 % of 150 plus 5 goes to the dearer line only.
            int venta = int.Parse(Programa.Uno("INSERT INTO Venta (fkStatus, fkCliente, fkAuto, Fecha) VALUES (0, 0, 0, getdate()) SELECT @@IDENTITY"));
            Programa.Uno("INSERT INTO VentaDetalle (fkVenta, fkServicio, fkDepartamento, PrecioLista, PrecioVenta) VALUES (@p0, 1, 1, 80, 80)", venta);
            Programa.Uno("INSERT INTO VentaDetalle (fkVenta, fkServicio, fkDepartamento, PrecioLista, PrecioVenta) VALUES (@p0, 2, 1, 150, 150)", venta);
            // Traced: the dearer line is 150, 10 % of it is 15, plus the 5 in cash makes 20, which
            // is returned and taken off that line only.
            Assert.Equal(20m, new Promocion(venta).AplicarPromocion(hoy, venta, false));
            // 150 − 20 = 130, read back with four decimals; the 80 line stays as it was.
            Assert.Equal("130.0000", Programa.Uno("SELECT PrecioVenta FROM VentaDetalle WHERE fkServicio = 2 AND fkVenta = @p0", venta));
            Assert.Equal("80.0000", Programa.Uno("SELECT PrecioVenta FROM VentaDetalle WHERE fkServicio = 1 AND fkVenta = @p0", venta));
        }

        [Fact]
        public void InventarioUnidadesProductosConsumiblesEIngreso()
        {
            Programa.Entrar();
            string id = Id();
            using (var main = new FormMain())
            {
                var f = Hija<uxFormInventario>(main, "uxMenuItemInventarios_Click");
                TabControl tabs = Pestanias(f, "uxTabControl");

                // Two units, saved on leaving the tab; a conversion saved with the button.
                DataRow litro = Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewUnidades"), "Nombre", "L" + id);
                DataRow mililitro = Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewUnidades"), "Nombre", "mL" + id);
                // Leaving the units tab asks to save them; Yes stores both units before the
                // conversion refers to them.
                using (new Dialogos(Si))
                    tabs.SelectedTab = tabs.TabPages["uxTabPageConversiones"];
                // Factor 1000: one litre in gives 1000 millilitres out.
                Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewUnidadesConversion"), "fkUnidadEntrada", litro["pkUnidad"], "fkUnidadSalida", mililitro["pkUnidad"], "Factor", 1000.0);
                using (new Dialogos())
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");

                // A product bought in litres and used in millilitres; 2 L added to its stock.
                tabs.SelectedTab = tabs.TabPages["uxTabProductos"];
                DataGridView productos = Programa.Campo<DataGridView>(f, "uxDataGridViewProductos");
                // Bought in litres, used in millilitres, starting with 500 in stock.
                DataRow producto = Agregar(productos, "Nombre", "Cera" + id, "PrecioUnidadConsumo", 2m, "fkUnidadCompra", litro["pkUnidad"], "fkUnidadConsumo", mililitro["pkUnidad"], "CantidadConsumo", 500.0);
                using (new Dialogos())
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                tabs.SelectedTab = tabs.TabPages["uxTabPageUnidades"];
                tabs.SelectedTab = tabs.TabPages["uxTabProductos"];
                Seleccionar(productos, "pkProducto", producto["pkProducto"]);
                // The entry dialog gets 2 in its amount box and is answered OK.
                using (new Dialogos(d => { Programa.Campo<TextBox>(d, "uxTextBoxCantidadEntrada").Text = "2"; return DialogResult.OK; }))
                    Programa.Click(f, "agregarProductoToolStripMenuItem_Click");
                using (var d = new Dialogos())
                {
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    Assert.Equal(new[] { "Información|El catalogo ha sido guardado exitosamente" }, d.Vistos);
                }
                // 2 L × 1000 = 2000 mL, added to the 500 already there, gives 2500.
                Assert.Equal("2500", Programa.Uno("SELECT CantidadConsumo FROM Producto WHERE pkProducto = @p0", producto["pkProducto"]));
                // A cell still being edited is saved by the same click.
                var actual = productos.BindingContext[productos.DataSource];
                // Moves the binding to the selected row; BeginEdit leaves the name change
                // uncommitted, so the save click has to commit it for the check below to pass.
                actual.Position = Seleccionar(productos, "pkProducto", producto["pkProducto"]).Index;
                ((DataRowView)actual.Current).BeginEdit();
                ((DataRowView)actual.Current)["Nombre"] = "Cera fina" + id;
                using (new Dialogos())
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                Assert.Equal("Cera fina" + id, Programa.Uno("SELECT Nombre FROM Producto WHERE pkProducto = @p0", producto["pkProducto"]));

                // Consumed by service 1 for category 1; a product in a formula cannot be deleted.
                tabs.SelectedTab = tabs.TabPages["uxTabConsumibles"];
                // Service 1 and category 1 are selected first, matching the fkServicio and
                // fkCategoria of the row added below.
                Programa.Campo<ComboBox>(f, "uxComboServicio").SelectedValue = 1;
                Programa.Campo<ComboBox>(f, "uxComboCategoria").SelectedValue = 1;
                DataRow consumo = Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewServicioProducto"), "fkServicio", 1, "fkCategoria", 1, "fkProducto", producto["pkProducto"], "CantidadConsumo", 30.0);
                using (new Dialogos())
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                Assert.Equal("30", Programa.Uno("SELECT CantidadConsumo FROM ServicioProducto WHERE fkProducto = @p0", producto["pkProducto"]));

                // Another category with an unsaved amount asks first: Cancel keeps the category and the amount, Yes saves it.
                ComboBox categorias = Programa.Campo<ComboBox>(f, "uxComboCategoria");
                // Changed only in memory, so the category change below finds unsaved work.
                consumo["CantidadConsumo"] = 45.0;
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.Cancel)))
                {
                    // Cancel leaves the category at 1 and keeps 45 in the row, as the next two
                    // checks show.
                    categorias.SelectedValue = 2;
                    Assert.Single(d.Vistos);
                }
                Assert.Equal(1, categorias.SelectedValue);
                Assert.Equal(45.0, consumo["CantidadConsumo"]);
                // With Yes the amount is saved before the category switches, so 45 reaches the
                // database.
                using (new Dialogos(Si))
                    categorias.SelectedValue = 2;
                Assert.Equal("45", Programa.Uno("SELECT CantidadConsumo FROM ServicioProducto WHERE fkProducto = @p0", producto["pkProducto"]));
                tabs.SelectedTab = tabs.TabPages["uxTabProductos"];
                // The handler is called directly with these event args; setting Cancel on them is
                // how it refuses the delete.
                var borrar = new DataGridViewRowCancelEventArgs(Seleccionar(productos, "pkProducto", producto["pkProducto"]));
                using (var d = new Dialogos())
                {
                    Programa.Llamar(f, "uxDataGridViewProductos_UserDeletingRow", productos, borrar);
                    // The product is used by the service formula saved above, so the delete is
                    // cancelled and one message is shown.
                    Assert.True(borrar.Cancel);
                    Assert.Single(d.Vistos);
                }
            }
        }

        [Fact]
        public void ProductoIncompletoNoSeGuardaYConversionInversa()
        {
            Programa.Entrar();
            string id = Id();
            using (var main = new FormMain())
            {
                var f = Hija<uxFormInventario>(main, "uxMenuItemInventarios_Click");
                TabControl tabs = Pestanias(f, "uxTabControl");
                DataGridView unidades = Programa.Campo<DataGridView>(f, "uxDataGridViewUnidades");
                // Three units; kilo is given no conversion at all.
                DataRow caja = Agregar(unidades, "Nombre", "Caja" + id), pieza = Agregar(unidades, "Nombre", "Pza" + id), kilo = Agregar(unidades, "Nombre", "Kg" + id);
                using (new Dialogos(Si))
                    tabs.SelectedTab = tabs.TabPages["uxTabPageConversiones"];
                // Pieza in, caja out, factor 4: only this direction is stored.
                Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewUnidadesConversion"), "fkUnidadEntrada", pieza["pkUnidad"], "fkUnidadSalida", caja["pkUnidad"], "Factor", 4.0);
                using (new Dialogos())
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");

                // Without a consumption unit the product is refused, and nothing is written.
                tabs.SelectedTab = tabs.TabPages["uxTabProductos"];
                // fkUnidadConsumo is left unset, which the save refuses.
                Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewProductos"), "Nombre", "Jabon" + id, "PrecioUnidadConsumo", 1m, "fkUnidadCompra", caja["pkUnidad"], "CantidadConsumo", 0.0);
                using (var d = new Dialogos())
                {
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");
                    Assert.Equal(new[] { "Error|Seleccione una Unidad de Consumo de la lista" }, d.Vistos);
                }
                Assert.Equal("0", Programa.Uno("SELECT count(*) FROM Producto WHERE Nombre = @p0", "Jabon" + id));

                // Only the reverse conversion is stored: its factor is inverted; none at all is reported.
                using (var ingreso = new uxFormInventarioIngreso((int)caja["pkUnidad"], (int)pieza["pkUnidad"]))
                {
                    Programa.Campo<TextBox>(ingreso, "uxTextBoxCantidadEntrada").Text = "3";
                    // The form asks for caja to pieza, only pieza to caja is stored, so the factor
                    // becomes 1/4: 3 × 0.25 = 0.75.
                    Assert.Equal(0.75, ingreso.CantidadUnidadSalida);
                }
                using (var d = new Dialogos())
                {
                    // No conversion links kilo and pieza in either direction, so the error is
                    // shown while the form is built; it is disposed at once.
                    new uxFormInventarioIngreso((int)kilo["pkUnidad"], (int)pieza["pkUnidad"]).Dispose();
                    Assert.Equal(new[] { "Error|No existe el factor de Kg" + id + " para Pza" + id + "." }, d.Vistos);
                }
            }
        }

        [Fact]
        public void PreciosPorDepartamentoYPermisosDelCatalogo()
        {
            Programa.Entrar();
            using (var main = new FormMain())
            {
                var f = Hija<uxFormCatalogos>(main, "uxMenuItemCatalogos_Click");
                TabControl tabs = Pestanias(f, "uxTabControlMain");
                // A department with no services, saved so the prices tab can select it later.
                DataRow vacio = Agregar(Programa.Campo<DataGridView>(f, "uxDataGridViewDepartamentos"), "Nombre", "D" + Id(), "AplicaSpaPesos", false, "SinCategoria", true);
                using (new Dialogos())
                    Programa.Click(f, "uxToolStripButtonGuardar_Click");

                // Department 1 lists the prices of its ordinary services; a second price for the
                // same service and category is refused.
                tabs.SelectedTab = tabs.TabPages["uxTabPrecios"];
                ComboBox departamentos = Programa.Campo<ComboBox>(f, "uxComboBoxDepartamentos");
                departamentos.SelectedValue = 1;
                DataGridView precios = Programa.Campo<DataGridView>(f, "uxDataGridViewPrecios");
                var servicios = ((DataTable)precios.DataSource).Rows.Cast<DataRow>().Select(r => (int)r["fkServicio"]).ToList();
                Assert.Contains(2, servicios);
                Assert.DoesNotContain(3, servicios);
                // A second price for service 1 and category 1 on department 1, which row
                // validation must refuse.
                DataRow doble = Agregar(precios, "fkServicio", 1, "fkCategoria", 1, "Precio", 90m);
                // Finds the grid row bound to that DataRow, since its index in the grid depends on
                // sorting and the placeholder row.
                int fila = precios.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem is DataRowView && ((DataRowView)r.DataBoundItem).Row == doble).Index;
                var validar = new DataGridViewCellCancelEventArgs(0, fila);
                using (new Dialogos())
                    Programa.Llamar(f, "uxDataGridViewPrecios_RowValidating", precios, validar);
                Assert.True(validar.Cancel);
                // The refused row is deleted so it is not left pending for a later save.
                doble.Delete();

                // A department without services warns and locks the grid.
                using (var d = new Dialogos())
                {
                    departamentos.SelectedValue = vacio["pkDepartamento"];
                    Assert.Equal(new[] { "Advertencia|No hay servicios disponibles." }, d.Vistos);
                }
                // The warning comes with the price grid disabled.
                Assert.False(precios.Enabled);
            }

            // A cashier may edit prices but not services, employees or memberships.
            string cajero = "c" + Id();
            // Inserted directly with password 'x' so Entrar can log in as this user.
            Programa.Uno("INSERT INTO Usuario (Usuario, Contrasenia, fkRol, EstaActivo) VALUES (@p0, 'x', 1, 1)", cajero);
            Programa.Entrar(cajero, "x");
            // The form is built outside the main window; the grid states are read right after
            // construction.
            using (var f = new uxFormCatalogos())
            {
                Assert.True(Programa.Campo<DataGridView>(f, "uxDataGridViewPrecios").Enabled);
                Assert.False(Programa.Campo<DataGridView>(f, "uxDataGridViewServicios").Enabled);
                Assert.False(Programa.Campo<DataGridView>(f, "uxDataGridViewEmpleados").Enabled);
                Assert.False(Programa.Campo<DataGridView>(f, "uxDataGridMembresiaPrecios").Enabled);
            }
            // Logs back in as the default user for the tests that follow.
            Programa.Entrar();
        }
    }
}
