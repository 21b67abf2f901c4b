/*
 * Drives the car-wash application's administration screens end to end, through the real forms, to
 * check what they leave in the database, the saved settings and the logs. Each test calls
 * Programa.Entrar first, then raises menu handlers with Programa.Click, with a Dialogos scope
 * whose handlers fill in and close each modal form or message box. Random six-character suffixes
 * from Unico keep rows and files from clashing with earlier runs. Tests that save settings
 * snapshot them with Ajustes and restore them in a finally block, which also disposes any captured
 * dialog.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Tools;
using OfficeOpenXml;
using Xunit;

namespace CarWash.Tests
{
    public class AdministracionTests
    {
        /// <summary>
        /// Formats a new GUID as 32 hex digits without dashes, keeps the first six and uppercases
        /// them, e.g. "3f2a9c71..." gives "3F2A9C".
        /// </summary>
        static string Unico()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        // Answers a file dialog (Mono's own form) with the given path.
        static Func<Form, DialogResult> Archivo(FileDialog dialogo, string ruta)
        {
            // The handler ignores the form it is given and works on the dialog object captured
            // here, so the dialog must be the one shown. It types the path into the private
            // file-name box, presses the private open/save button, and returns None so that the
            // button's own handling closes the dialog.
            return f =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogo)).Text = ruta;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogo)).PerformClick();
                return DialogResult.None;
            };
        }

        // A sheet in the layout ImportarClientes reads: header in row 1, one customer a row.
        static string Hoja(params object[][] filas)
        {
            // Under the temp folder, with a unique suffix so parallel or repeated runs never share
            // a workbook.
            string ruta = Path.Combine(Path.GetTempPath(), "clientes" + Unico() + ".xlsx");
            using (var paquete = new ExcelPackage(new FileInfo(ruta)))
            {
                ExcelWorksheet hoja = paquete.Workbook.Worksheets.Add("Clientes");
                // Only column 1 gets a header; the data columns are placed by number and have
                // none.
                hoja.Cells[1, 1].Value = "Codigo";
                // Each row array holds column/value pairs, so its length must be even; data row i
                // lands on sheet row i + 2, under the header. E.g. { 1, "A1B2C3", 5, "Ana" } puts
                // the code in A2 and the name in E2.
                for (int i = 0; i < filas.Length; i++)
                    for (int c = 0; c < filas[i].Length; c += 2)
                        hoja.Cells[i + 2, (int)filas[i][c]].Value = filas[i][c + 1];
                paquete.Save();
            }
            return ruta;
        }

        [Fact]
        public void ImportarClientesDesdeXlsx()
        {
            Programa.Entrar();
            // The agreement name has an apostrophe, so the import's lookup of agreements by name
            // must handle a quote character.
            string n = Unico(), convenio = "Conv'" + n;
            int pkConvenio = Programa.Insertar("insert into Convenio (Nombre, CodigoBarra) values (@p0, @p1)", convenio, "CV" + n);
            // Ana fills the agreement, name, tax id, email, phone, birthday and column 16; Beto
            // has no agreement, a malformed email and a 31/02 birthday, which is not a real date.
            string ruta = Hoja(
                new object[] { 1, "A" + n, 2, convenio, 5, "Ana " + n, 6, "AAA010101AAA", 7, "ana@correo.mx", 8, "5551234", 11, "15/07", 16, 25m },
                new object[] { 1, "B" + n, 5, "Beto " + n, 7, "no es correo", 11, "31/02" });
            // The open-file dialog belongs to this FormMain, so the answer is built from its own
            // field before the menu click shows it.
            using (var main = new FormMain())
            using (new Dialogos(Archivo(Programa.Campo<OpenFileDialog>(main, "openFileDialog1"), ruta)))
                Programa.Click(main, "importarClientesToolStripMenuItem_Click");

            // Ana's row keeps every value she gave, with the agreement stored as its key rather
            // than its name, and is marked as not yet synchronized.
            var ana = new Database().GetRowView("select * from Cliente where CodigoBarra = @p0", new Hashtable { { "p0", "A" + n } });
            Assert.Equal("Ana " + n, ana["Nombre"]);
            Assert.Equal(pkConvenio, ana["fkConvenio"]);
            Assert.Equal("ana@correo.mx", ana["Email"]);
            Assert.Equal("15/07", ana["Cumpleanios"]);
            Assert.Equal(25m, ana["SpaPesos"]);
            Assert.Equal(false, ana["FueSincronizado"]);
            var beto = new Database().GetRowView("select * from Cliente where CodigoBarra = @p0", new Hashtable { { "p0", "B" + n } });
            // Beto's row is still imported, with the bad email, the bad birthday and the missing
            // agreement all left null instead of failing the row.
            Assert.Equal(DBNull.Value, beto["Email"]);
            Assert.Equal(DBNull.Value, beto["Cumpleanios"]);
            Assert.Equal(DBNull.Value, beto["fkConvenio"]);

            // The rejected birthday is noted in the error log that FormErrores shows.
            using (var main = new FormMain())
            {
                // A fresh main form opens the error-log viewer as an MDI child, so it reads the
                // log as written by the import above.
                Programa.Click(main, "uxMenuItemBitacoraErrores_Click");
                FormErrores errores = (FormErrores)main.MdiChildren.Single(x => x is FormErrores);
                Assert.Contains("La membresia B" + n + " tiene el cumpleaños incorrecto.", Programa.Campo<TextBox>(errores, "uxErrores").Text);
            }
        }

        [Fact]
        public void ImportarClientesConConvenioDesconocidoNoGuardaNinguno()
        {
            Programa.Entrar();
            string n = Unico();
            // Row C has no agreement and row D names one that does not exist.
            string ruta = Hoja(new object[] { 1, "C" + n, 5, "Carla " + n }, new object[] { 1, "D" + n, 2, "No existe " + n, 5, "Dora " + n });
            using (var main = new FormMain())
                Assert.ThrowsAny<Exception>(() => main.ImportarClientes(ruta));
            // The count is zero for both codes, so the failure on D also discards C: the import
            // saves all rows or none.
            Assert.Equal("0", Programa.Uno("select count(*) from Cliente where CodigoBarra in (@p0, @p1)", "C" + n, "D" + n));
        }

        // The sync menu of a shown main form whose timer has started, as after a login with
        // Sincronizacion on; gives the status bar text once the background worker is done. The status
        // bar is written on the form's thread, and the timer a good run starts again ticks (its
        // interval shortened to see it).
        static string Sincronizar()
        {
            using (var main = new FormMain())
            {
                Programa.Mostrar(main);
                // Sets the private flag directly, as a login with synchronization enabled would.
                typeof(FormMain).GetField("TimerStarted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, true);
                var estado = Programa.Campo<ToolStripStatusLabel>(main, "uxStatusLabel");
                var reloj = Programa.Campo<System.Windows.Forms.Timer>(main, "uxTUpdate");
                // hilo is the test thread, which owns the form; otroHilo counts status changes
                // made from any other thread and tics counts timer ticks.
                int hilo = Thread.CurrentThread.ManagedThreadId, otroHilo = 0, tics = 0;
                estado.TextChanged += delegate { if (Thread.CurrentThread.ManagedThreadId != hilo) otroHilo++; };
                // 100 ms lets the restarted timer tick within the short wait below.
                reloj.Interval = 100;
                reloj.Tick += delegate { tics++; };
                Programa.Click(main, "sincronizarDatosToolStripMenuItem_Click");
                var worker = Programa.Campo<System.ComponentModel.BackgroundWorker>(main, "uxSincronizarBackgroundWorker");
                // Waits up to 600 × 50 ms, about 30 s, for the worker, pumping messages so its
                // completion can run on the form's thread.
                for (int i = 0; worker.IsBusy && i < 600; i++) { Application.DoEvents(); Thread.Sleep(50); }
                // Then waits up to another 20 × 50 ms, about 1 s, for the first tick of the 100 ms
                // timer.
                for (int i = 0; tics == 0 && i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal(0, otroHilo);
                // A tick is only required after a run whose status begins with the success text;
                // failed runs just return their message.
                if (estado.Text.StartsWith(Localization.Get("SincronizacionExitosa"))) Assert.NotEqual(0, tics);
                return estado.Text;
            }
        }

        [Fact]
        public void SincronizarConveniosYClientesEntreSucursales()
        {
            Programa.Entrar();
            string n = Unico();
            // The agreement and customer Fer start unsynchronized so that the first run has
            // something to upload.
            int pkConvenio = Programa.Insertar("insert into Convenio (Nombre, CodigoBarra, FueSincronizado) values (@p0, @p1, 0)", "Conv" + n, "CV" + n);
            Programa.Insertar("insert into Cliente (Nombre, CodigoBarra, fkConvenio, FueBorrado) values (@p0, @p1, @p2, 0)", "Fer" + n, "F" + n, pkConvenio);
            Programa.Insertar("insert into Cliente (Nombre, CodigoBarra, fkConvenio, FueBorrado) values (@p0, @p1, 0, 0)", "Sin" + n, "S" + n); // agreement key 0: none
            // The three settings this test changes are kept so that the finally block can put them
            // back and save.
            int sucursal = Settings.Default.SucursalId;
            bool sincronizacion = Settings.Default.Sincronizacion;
            // desde is one second in the past, so the rows inserted above are newer than the
            // last-update mark set from it.
            DateTime ultima = Settings.Default.UltimaActualizacion, desde = DateTime.Now.AddSeconds(-1);
            try
            {
                Settings.Default["Sincronizacion"] = true; // application-scoped: set in memory, as app.config would
                // Branch 1 uploads its new agreement and customer.
                Settings.Default.SucursalId = 1;
                Settings.Default.UltimaActualizacion = desde;
                // Branch 1's run must succeed and flag both new rows as synchronized.
                Assert.StartsWith(Localization.Get("SincronizacionExitosa"), Sincronizar());
                Assert.Equal("True", Programa.Uno("select FueSincronizado from Convenio where pkConvenio = @p0", pkConvenio));
                Assert.Equal("True", Programa.Uno("select FueSincronizado from Cliente where CodigoBarra = @p0", "F" + n));
                // A successful run moves the last-update mark past desde.
                Assert.True(Settings.Default.UltimaActualizacion > desde);

                // Branch 2 lacks the customer and has an older name for the agreement: the download
                // creates the one and updates the other, joined by the agreement's barcode.
                Programa.Uno("delete from Cliente where CodigoBarra = @p0; update Convenio set Nombre = 'Viejo' where pkConvenio = @p1", "F" + n, pkConvenio);
                // Resetting the mark to desde makes branch 2 download the same changes branch 1
                // uploaded.
                Settings.Default.SucursalId = 2;
                Settings.Default.UltimaActualizacion = desde;
                Assert.StartsWith(Localization.Get("SincronizacionExitosa"), Sincronizar());
                Assert.Equal("Conv" + n, Programa.Uno("select Nombre from Convenio where CodigoBarra = @p0", "CV" + n));
                var cliente = new Database().GetRowView("select * from Cliente where CodigoBarra = @p0", new Hashtable { { "p0", "F" + n } });
                Assert.Equal("Fer" + n, cliente["Nombre"]);
                // The downloaded customer points at the local agreement's key, found through the
                // shared barcode CV plus suffix.
                Assert.Equal(pkConvenio, cliente["fkConvenio"]);
                Assert.Equal(true, cliente["FueSincronizado"]);
            }
            finally
            {
                // Restored and saved even when an assertion fails, so later tests see the original
                // branch and sync settings.
                Settings.Default.SucursalId = sucursal;
                Settings.Default["Sincronizacion"] = sincronizacion;
                Settings.Default.UltimaActualizacion = ultima;
                Settings.Default.Save();
            }
        }

        // The settings as they are now, to put back after a test that saves its own.
        static Action Ajustes()
        {
            // Reads every defined setting by name, so the snapshot covers settings this test does
            // not name.
            var antes = Settings.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Settings.Default[p.Name]);
            // Must be created before the test changes anything; calling it writes the old values
            // back and saves them.
            return () =>
            {
                foreach (var a in antes) Settings.Default[a.Key] = a.Value;
                Settings.Default.Save();
            };
        }

        [Fact]
        public void ConfiguracionGuardaAjustesYEnviaCorreoDePrueba()
        {
            Programa.Entrar();
            Action restaurar = Ajustes();
            // The logo is a blank 40 × 20 PNG in the temp folder, named with the suffix so it can
            // be found after saving.
            string n = Unico(), destino = "prueba" + n.ToLower() + "@correo.mx", logo = Path.Combine(Path.GetTempPath(), "logo" + n + ".png");
            using (var imagen = new System.Drawing.Bitmap(40, 20)) imagen.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            int pkTipoPago = Programa.Insertar("insert into TipoPago (Nombre) values (@p0)", "Vales" + n);
            // Set by the first handler so that later handlers and the finally block can reach the
            // configuration form.
            Form conf = null;
            try
            {
                using (var main = new FormMain())
                using (var d = new Dialogos(
                    f =>
                    {
                        // Handlers below open the logo picker, pick a printer, set ticket text,
                        // cash drawer, wallet payment type, branch and SMTP fields, send a test
                        // mail, then accept.
                        conf = f;
                        Programa.Campo<Button>(f, "uxButtonSeleccionar").PerformClick();
                        Programa.Campo<ComboBox>(f, "uxImpresoras").SelectedItem = "PDF";
                        Programa.Campo<TextBox>(f, "uxEncabezadoTicket").Text = "Lavado " + n;
                        Programa.Campo<TextBox>(f, "uxPieTicket").Text = "Vuelva " + n;
                        Programa.Campo<CheckBox>(f, "uxCajonDinero").Checked = true;
                        // The drawer code is typed and later read back as the same text.
                        Programa.Campo<TextBox>(f, "uxTextBoxCodigoCajon").Text = "27,112,0,25,250";
                        Programa.Campo<ComboBox>(f, "uxComboBoxMonederoTipoPago").SelectedValue = pkTipoPago;
                        Programa.Campo<NumericUpDown>(f, "uxNUDSucursalId").Value = 2;
                        Programa.Campo<TextBox>(f, "uxSmtpServer").Text = "127.0.0.1";
                        Programa.Campo<TextBox>(f, "uxSmtpPort").Text = "2525";
                        Programa.Campo<TextBox>(f, "uxSmtpUserName").Text = "caja" + n;
                        Programa.Campo<TextBox>(f, "uxTextEmail").Text = "caja@lavado.mx";
                        // Pressing the test-mail button raises the remaining dialogs: the file
                        // picker was already handled by the logo button, then a message and the
                        // recipient prompt.
                        Programa.Campo<Button>(f, "uxButtonEnviarCorreoDePrueba").PerformClick();
                        Programa.Campo<Button>(f, "uxAceptar").PerformClick();
                        return DialogResult.None;
                    },
                    f => Archivo(Programa.Campo<OpenFileDialog>(conf, "uxOpenFileDialogBuscarImagen"), logo)(f),
                    Dialogos.Responder(DialogResult.OK),
                    f => { Programa.Campo<TextBox>(f, "uxTexto").Text = destino; return DialogResult.OK; }))
                {
                    Programa.Click(main, "configuracionDelTicketToolStripMenuItem_Click");
                    // The last thing seen is the success message naming the recipient typed into
                    // the prompt.
                    Assert.Contains("El correo de prueba se envio exitosamente, revise el correo - " + destino, d.Vistos.Last());
                }

                // Reload reads the saved values back from storage, so these asserts check what
                // Accept saved, not the in-memory copy.
                Settings.Default.Reload();
                Assert.Equal("PDF", Settings.Default.Impresora);
                Assert.Equal("Lavado " + n, Settings.Default.EncabezadoTicket);
                Assert.Equal("Vuelva " + n, Settings.Default.PieTicket);
                Assert.True(Settings.Default.CajonDeDinero);
                Assert.Equal("27,112,0,25,250", Settings.Default.CodigoAbrirCajonDinero);
                Assert.Equal(pkTipoPago, Settings.Default.TipoPagoMonedero);
                Assert.Equal(2, Settings.Default.SucursalId);
                // Only the file name is kept, and the file itself is found in the working
                // directory, not in the temp folder.
                Assert.Equal("logo" + n + ".png", Settings.Default.Logo);
                Assert.True(File.Exists(Path.Combine(Directory.GetCurrentDirectory(), Settings.Default.Logo)));

                string correo = null;
                // Polls the local mail drop up to 50 times at 100 ms, about 5 s, for the message
                // addressed to the unique recipient.
                for (int i = 0; correo == null && i < 50; i++, Thread.Sleep(100))
                    correo = Directory.GetFiles("/tmp/carwash-mail/new").Select(File.ReadAllText).FirstOrDefault(t => t.Contains(destino));
                Assert.NotNull(correo);
                Assert.Contains("Subject: Prueba de Correo de CarWash", correo);
                Assert.Contains("From: caja@lavado.mx", correo);

                // Opened again, the form shows what was saved.
                using (var f = new FormConfiguracion())
                {
                    // A new form loads its fields from the saved settings.
                    Assert.Equal("Lavado " + n, Programa.Campo<TextBox>(f, "uxEncabezadoTicket").Text);
                    Assert.Equal(pkTipoPago, Programa.Campo<ComboBox>(f, "uxComboBoxMonederoTipoPago").SelectedValue);
                }
            }
            finally
            {
                // Mono crashes finalizing an undisposed dialog whose owner is gone.
                if (conf != null) conf.Dispose();
                restaurar();
                // Removes the logo copied into the working directory; the temp original is left.
                File.Delete(Path.Combine(Directory.GetCurrentDirectory(), "logo" + n + ".png"));
            }
        }

        [Fact]
        public void ConfiguracionCanceladaNoConservaLosCambios()
        {
            Programa.Entrar();
            Action restaurar = Ajustes();
            string antes = null;
            Form conf = null;
            try
            {
                using (var main = new FormMain())
                using (new Dialogos(f =>
                    {
                        // Keeps the old header, types a new one and presses Cancel, so the
                        // settings must still hold the old value afterwards.
                        conf = f;
                        TextBox encabezado = Programa.Campo<TextBox>(f, "uxEncabezadoTicket");
                        antes = encabezado.Text;
                        encabezado.Text = "Cancelado " + Unico();
                        Programa.Campo<Button>(f, "uxCancelar").PerformClick();
                        return DialogResult.None;
                    }))
                    Programa.Click(main, "configuracionDelTicketToolStripMenuItem_Click");
                Assert.Equal(antes, Settings.Default.EncabezadoTicket);
            }
            finally
            {
                if (conf != null) conf.Dispose();
                restaurar();
            }
        }

        // Runs each step in a message of its own, so that the dialog handles the close its Accept
        // button asked for before the next step.
        static Func<Form, DialogResult> Pasos(params Action<Form>[] pasos)
        {
            // The returned handler runs the first step at once and returns None, leaving the
            // dialog open until a step closes it.
            return f => { Paso(f, pasos, 0); return DialogResult.None; };
        }

        static void Paso(Form f, Action<Form>[] pasos, int i)
        {
            pasos[i](f);
            // Posts the next step with BeginInvoke rather than calling it, so it runs only after
            // the current message, including any close, has been handled; index i + 1 stops at the
            // last step.
            if (i + 1 < pasos.Length) f.BeginInvoke((MethodInvoker)(() => Paso(f, pasos, i + 1)));
        }

        [Fact]
        public void FacturaConfiguracionRechazaDatosInvalidosYGuardaLosValidos()
        {
            Programa.Entrar();
            Action restaurar = Ajustes();
            // The culture is switched to es-MX for the form and put back in the finally block.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            string n = Unico();
            Form fac = null;
            Func<Form, string, TextBox> texto = (f, nombre) => Programa.Campo<TextBox>(f, nombre);
            Action<Form> aceptar = f => Programa.Campo<Button>(f, "uxAceptar").PerformClick();
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
                using (var main = new FormMain())
                using (var d = new Dialogos(Pasos(
                    f =>
                    {
                        fac = f;
                        // The first try leaves the account empty and gives "XYZ" as the client's
                        // tax id, so two validations can fail in turn.
                        texto(f, "uxCuentaTextBox").Text = "";
                        texto(f, "uxRFCTextBox").Text = "LAV010101AB1";
                        texto(f, "uxPassTextBox").Text = "clave";
                        texto(f, "uxNombreTextBox").Text = "Publico " + n;
                        texto(f, "uxRazonSocialTextBox").Text = "Venta al publico";
                        texto(f, "uxRFC2TextBox").Text = "XYZ";
                        texto(f, "uxCalleTextBox").Text = "Reforma";
                        texto(f, "uxNoExteriorTextBox").Text = "10";
                        texto(f, "uxColoniaTextBox").Text = "Centro";
                        texto(f, "uxMunicipioTextBox").Text = "Cuauhtemoc";
                        Programa.Campo<ComboBox>(f, "uxEstadoComboBox").SelectedItem = "Campeche";
                        // Picks the first country in the list, whatever it is.
                        Programa.Campo<ComboBox>(f, "uxPaisComboBox").SelectedIndex = 0;
                        texto(f, "uxCPTextBox").Text = "06000";
                        texto(f, "uxEmailTextBox").Text = "publico@correo.mx";
                        aceptar(f);
                    },
                    f => { Assert.True(f.Visible); texto(f, "uxCuentaTextBox").Text = "cuenta" + n; aceptar(f); },
                    f => { Assert.True(f.Visible); texto(f, "uxRFC2TextBox").Text = "XAXX010101000"; aceptar(f); })))
                {
                    Programa.Click(main, "configuraciónDeFacturaciónToolStripMenuItem_Click");
                    // Three things are recorded, and the second and third end with the account and
                    // tax-id messages in the order the errors were fixed.
                    Assert.Equal(3, d.Vistos.Count);
                    Assert.EndsWith("|La cuenta del usuario esta vacio", d.Vistos[1]);
                    Assert.EndsWith("|El formato del RFC del cliente es incorrecto.", d.Vistos[2]);
                }
                // The saved values are those of the final, valid Accept.
                Settings.Default.Reload();
                Assert.Equal("cuenta" + n, Settings.Default.FE_UserSetting);
                Assert.Equal("Publico " + n, Settings.Default.FE_ClienteNombre);
                Assert.Equal("XAXX010101000", Settings.Default.FE_ClienteRFC);
                Assert.Equal("Campeche", Settings.Default.FE_ClienteEstado);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
                if (fac != null) fac.Dispose();
                restaurar();
            }
        }

        [Fact]
        public void FacturaConfiguracionSeCierraAlPrimerCancelar()
        {
            Programa.Entrar();
            Action restaurar = Ajustes();
            Form fac = null;
            // cerrada is set by FormClosed; alPrimero records whether that had happened by the end
            // of the first Cancel click.
            bool cerrada = false, alPrimero = false;
            Action<Form> cancelar = f => Programa.Campo<Button>(f, "uxCancelar").PerformClick();
            try
            {
                // Mono closes a modal form (FormClosed) within the click that sets its DialogResult.
                using (var main = new FormMain())
                using (new Dialogos(Pasos(f => { fac = f; f.FormClosed += delegate { cerrada = true; }; cancelar(f); alPrimero = cerrada; },
                    f => { if (!cerrada) cancelar(f); })))
                    Programa.Click(main, "configuraciónDeFacturaciónToolStripMenuItem_Click");
                // Pumps pending messages so the posted second step runs before the result is
                // checked.
                Application.DoEvents();
                Assert.True(alPrimero);
            }
            finally
            {
                if (fac != null) fac.Dispose();
                restaurar();
            }
        }

        [Fact]
        public void BitacorasDeAuditoriaYErrores()
        {
            Programa.Entrar();
            string n = Unico();
            int pk = Programa.Insertar("insert into Cliente (Nombre, FueBorrado) values (@p0, 0)", "Eva" + n);
            // Writes an audit line for the new customer's row, and below an error-log entry, both
            // marked with the suffix.
            new Auditoria().EscribirRenglon("Se borro un cliente ", new Database().GetRowView("select * from Cliente where pkCliente = @p0", new Hashtable { { "p0", pk } }));
            TraceLog.Write("Falla de prueba " + n);
            using (var main = new FormMain())
            {
                Programa.Click(main, "auditoriaToolStripMenuItem_Click");
                Programa.Click(main, "uxMenuItemBitacoraErrores_Click");
                // Both viewers are opened as MDI children of the same main form, one of each type.
                FormAuditoria auditoria = (FormAuditoria)main.MdiChildren.Single(x => x is FormAuditoria);
                FormErrores errores = (FormErrores)main.MdiChildren.Single(x => x is FormErrores);
                TextBox textoAuditoria = Programa.Campo<TextBox>(auditoria, "uxAuditoria"), textoErrores = Programa.Campo<TextBox>(errores, "uxErrores");
                Assert.Contains("Nombre:Eva" + n, textoAuditoria.Text);
                Assert.Contains("Falla de prueba " + n, textoErrores.Text);

                // Only Yes deletes.
                using (var d = new Dialogos(Dialogos.Responder(DialogResult.No), Dialogos.Responder(DialogResult.No)))
                {
                    Programa.Click(auditoria, "uxBorrar_Click");
                    Programa.Click(errores, "uxBorrar_Click");
                    // Both delete buttons ask for confirmation, one prompt each.
                    Assert.Equal(2, d.Vistos.Count);
                }
                // After No the audit report still holds the line and the error text box is
                // unchanged.
                Assert.Contains("Nombre:Eva" + n, new Auditoria().Reporte());
                Assert.Contains("Falla de prueba " + n, textoErrores.Text);

                using (new Dialogos(Dialogos.Responder(DialogResult.Yes), Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(auditoria, "uxBorrar_Click");
                    Programa.Click(errores, "uxBorrar_Click");
                }
                // After Yes both viewers show their empty-log text.
                Assert.Equal("Aun no hay ningun evento de seguridad", textoAuditoria.Text);
                Assert.StartsWith("Log de errores vacio", textoErrores.Text);
            }
        }
    }
}
