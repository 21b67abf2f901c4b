/*
 * Hosts the main MDI window of the application. On load it validates the licence, points
 * DataDirectory at the user's application data folder, and runs a login loop. It then enables menu
 * items according to the roles of the signed-in principal and opens the start screen. Menu and
 * toolbar handlers open at most one child form per type and run maintenance actions: backup, full
 * reset, deleting sales and customers, exchange rate, SQL scripts and xlsx customer import. A
 * one-minute timer and a background worker share the TimerStarted flag to run synchronisation. A
 * run uploads unsynced agreements and customers as XML through the SOAP client, then downloads
 * remote changes matched by CodigoBarra, and records the finish in the UltimaActualizacion
 * setting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.ServiceModel;
using System.Reflection;
using System.Xml;
 
using DNet.Tools;
using DNet.Licencia;

using System.IO;
using System.Data.SqlClient;

using CarWash.Reportes;
using Microsoft.Reporting.WinForms;
using DNet.WinForms;
using OfficeOpenXml;

namespace CarWash
{
    public class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Batch size for the customer upload. It is a string because it is formatted straight into
        /// "Select top {0}", so each upload round sends at most 50 customer rows.
        /// </summary>
        const String TOP="50";

        #region Miembros de datos

        /// <summary>
        /// True while the automatic sync may start a run, and false while a run is in progress or
        /// the form is closing. The tick handler and the manual sync menu both check it before
        /// starting the background worker, and the worker sets it again when it ends.
        /// </summary>
        private bool TimerStarted;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip uxStatusStrip;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem uxMenuModulo;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemCatalogos;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemInventarios;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemClientes;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemPromociones;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemPuntoVenta;
        private System.Windows.Forms.ToolStripMenuItem uxMenuAcercade;
        private System.Windows.Forms.ToolStripStatusLabel uxStatusLabel;
        /// <summary>
        /// Filled after login with one ';'-separated segment of the connection string.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel uxStatusDatabase;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton uxButtonVenta;
        private System.Windows.Forms.ToolStripButton uxButtonClientes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxButtonSalir;
        private System.Windows.Forms.ToolStripMenuItem uxMenuReportes;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemNominaEmpleados;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemVentaDiaria;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemVenta;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemReportes;
        private System.Windows.Forms.ToolStripMenuItem uxMenuHerramientas;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemAuditoria;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemBitacoraErrores;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemConfiguracionTicket;
        private System.Windows.Forms.ToolStripMenuItem uxMenuActivar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemReiniciarDatos;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemRespaldarDatos;
        private System.Windows.Forms.ToolStripMenuItem uxMenuItemFijarTipoCambio;
        private System.Windows.Forms.ToolStripMenuItem uxPayrollDetailEmploymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administracionDeConveniosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sincronizarDatosToolStripMenuItem;
        /// <summary>
        /// Ticks every 60000 ms. A tick only starts a sync once the configured interval since
        /// UltimaActualizacion has passed and TimerStarted is true.
        /// </summary>
        private System.Windows.Forms.Timer uxTUpdate;
        /// <summary>
        /// Runs the agreement and customer sync off the UI thread. Only the tick handler and the
        /// manual sync menu start it, and both clear TimerStarted first.
        /// </summary>
        private System.ComponentModel.BackgroundWorker uxSincronizarBackgroundWorker;
        /// <summary>
        /// Picks the xlsx file for the customer import. No filter is set, so any chosen file is
        /// handed to EPPlus.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uxImportarClientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraciónDeFacturaciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxFacturacionMenuStrip;
        private ToolStripMenuItem uxMenuBorrarDatosDeVentaYClientes;
        private ToolStripMenuItem ventasFacturadasToolStripMenuItem;
        #endregion

        #region Inicializacion
        public FormMain()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
        }

        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // The order matters. The licence check comes first. DataDirectory is then set before
            // Autentificar creates a Database and shows the login dialog, because connection
            // strings that use |DataDirectory| expand it when a connection is made. Login finally
            // starts the timer, applies roles and opens the start screen.
            if (!Activar())
                return;
            VerificarBaseDeDatos();
            Autentificar();
        }

        /// <summary>
        /// Public so child forms can post text to the status bar. It writes the label directly, so
        /// callers must be on the UI thread.
        /// </summary>
        public void MandarMensajeStatus(String mensaje)
        {
            uxStatusLabel.Text = mensaje;
        }

        private void VerificarBaseDeDatos()
        {
            // ADO.NET expands the |DataDirectory| token in connection strings from this AppDomain
            // value. Every later connection therefore resolves it to the current user's roaming
            // ApplicationData folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));            
            System.Diagnostics.Trace.WriteLine("Usando ApplicationData " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));                        

            Database dataBase = new Database(Properties.Settings.Default.CarWashMainConnection);
            System.Diagnostics.Trace.WriteLine("Connection String = "+ Properties.Settings.Default.CarWashMainConnection);
            ActualizarBaseDeDatos();
        }

        private void ActualizarBaseDeDatos()
        {
            // The target version is the Build component of the running assembly's version, the
            // third number of major.minor.build.revision, and it is compared against the number
            // stored in Configuracion.
            int VersionPrograma = Assembly.GetExecutingAssembly().GetName().Version.Build;
            int VersionBaseDeDatos = ObtenerVersionBasedeDatos();

            // Nothing runs and nothing is written when the stored version is equal to or newer
            // than the program build.
            if (VersionBaseDeDatos < VersionPrograma)
            {
                // A database at 31 or lower going to build 114 or later gets the single combined
                // script. If that script fails, the user is stopped with a message and the method
                // returns before the version is stamped, so the stored version stays old.
                if (VersionBaseDeDatos <= 31 && VersionPrograma >= 114)
                {
                    if (EjecutarScriptSql("ActualizaBD_31a114.sql"))
                        System.Diagnostics.Trace.WriteLine("Se actualizo la base de datos de la 31 a la 114.");
                    else
                    {
                        String Error = "Ocurrio un error al actualizar la base de datos de la 31 a la 114!.";
                        System.Diagnostics.Trace.WriteLine(Error);
                        DNet.Tools.Misc.MessageStop(Error);
                        return;
                    } 
                }
                else
                {
                    // Otherwise the stepwise scripts run in order. Each condition tests the
                    // original stored version, so one call can chain 31→110→112→114. Example:
                    // database 31, build 113 runs 31→110 and 110→112 but skips 112→114, which
                    // needs build 114 or later. A failed step is only traced, and the later steps
                    // and the version stamp still run.
                    if (VersionBaseDeDatos <= 31 && VersionPrograma >= 110)
                    {
                        if (EjecutarScriptSql("ActualizaBD_31a110.sql"))
                            System.Diagnostics.Trace.WriteLine("Se actualizo la base de datos de la 31 a la 110.");
                        else
                            System.Diagnostics.Trace.WriteLine("Ocurrio un error al actualizar la base de datos de la 31 a la 110!.");
                    }

                    if (VersionBaseDeDatos <= 110 && VersionPrograma >= 112)
                    {
                        if (EjecutarScriptSql("ActualizaBD_110a112.sql"))
                            System.Diagnostics.Trace.WriteLine("Se actualizo la base de datos de la 110 a la 112.");
                        else
                            System.Diagnostics.Trace.WriteLine("Ocurrio un error al actualizar la base de datos de la 110 a la 112!.");
                    }

                    if (VersionBaseDeDatos <= 112 && VersionPrograma >= 114)
                    {
                        if (EjecutarScriptSql("ActualizaBD_112a114.sql"))
                            System.Diagnostics.Trace.WriteLine("Se actualizo la base de datos de la 112 a la 114.");
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Ocurrio un error al actualizar la base de datos de la 112 a la 114!.");
                        }
                    }
                }

                // Configuracion is treated as a single-row table. The first row gets the new
                // version, or a row is created when the table is empty. Errors here are only
                // traced, so the schema may be upgraded while the stored number stays old.
                try
                {
                    Database database = new Database();
                    System.Data.DataTable tabla = database.GetTable("select * from Configuracion");

                    if (tabla.Rows.Count > 0)
                        tabla.Rows[0]["VersionBaseDeDatos"] = VersionPrograma;
                    else
                    {
                        System.Data.DataRow fila = tabla.NewRow();
                        fila["VersionBaseDeDatos"] = VersionPrograma;
                        tabla.Rows.Add(fila);
                    }

                    database.UpdateTable(tabla);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }

            }
        }

        /// <summary>
        /// Returns 16 when no user table named configuracion exists. Otherwise it returns the
        /// stored VersionBaseDeDatos passed through Database.NotNullInt.
        /// </summary>
        private int ObtenerVersionBasedeDatos()
        {
            // xtype 'u' restricts the match to user tables. GetOne yields 1 when the table exists,
            // which NotNullInt turns into a non-zero value.
            string CheckTable = "SELECT 1 FROM sys.sysobjects \r\n                    WHERE (name = 'configuracion') AND (xtype = 'u')";
            string CheckVersion = "SELECT VersionBaseDeDatos FROM Configuracion";
            Database database = new Database();
            if (Database.NotNullInt(database.GetOne(CheckTable)) == 0 )
                return 16;
           
            else  //Tiene una base de datos instalada con una version anterior
                return Database.NotNullInt(database.GetOne(CheckVersion));
        }

        private bool Activar()
        {
            try
            {
                // The status text is set before Validar so it is visible while the check blocks
                // the UI thread.
                uxStatusLabel.Text = "Verificando la licencia con el servidor en elbedex.com";
                Licencia.Validar();
            }
            catch (Exception ex)
            {
                // Any exception from Validar is shown to the user and a close of the main form is
                // requested.
                Misc.MessageError(ex.Message);
                this.BeginInvoke(new MethodInvoker(this.Close));
                return false;
            }

            if (!Licencia.Cliente.CopiaActiva)
            {
                //La licencia no se puede verificar con el servidor y la fecha de
                //vencimiento es nula o cumple con la fecha de validez.
                FormActivar formActivar = new FormActivar();
                // Any result other than OK from the activation dialog requests a close of the main
                // form.
                if (formActivar.ShowDialog(this) != DialogResult.OK)
                {
                    this.BeginInvoke(new MethodInvoker(this.Close));
                    return false;
                }
            }

            uxStatusLabel.Text = "Licencia valida. Gracias.";
            // Updates the menu caption to match the licence type now held by Licencia.Cliente.
            ActualizarMenuActivar();
            return true;
        }

        private void ActualizarMenuActivar()
        {
            // Only the full Version licence type shows "Activado". Every other type shows the DEMO
            // caption. The activation menu calls this again after its dialog, so the caption
            // follows a newly entered licence.
            if (Licencia.Cliente.TipoLicencia == Licencia.EnumTipoVersion.Version)
                uxMenuActivar.Text = "&Activado";
            else
                uxMenuActivar.Text = "DEMO &Activa";
        }

        public void Autentificar()
        {
            // Reload rereads the saved user settings, so values saved by other forms, such as
            // Sincronizacion, are current before the timer decision below.
            Properties.Settings.Default.Reload();

            Database dataBase = new Database();
            uxFormRegistro Ingresar = new uxFormRegistro(uxFormRegistro.RegistroEnum.Inicial);
            DialogResult resultado;
            int IntentoFallido = 1;

            // The same uxFormRegistro instance is shown again on each failed attempt until it
            // returns OK.
            while ( (resultado = Ingresar.ShowDialog()) != DialogResult.OK)
            {
                switch (resultado)
                {
                    case (DialogResult.Cancel):
                        // Cancel ends the application at once, without using up the remaining
                        // attempts.
                        this.BeginInvoke(new MethodInvoker(this.Close));
                        return;

                    default:
                        // The counter starts at 1 and is compared before it is incremented. A
                        // first failure (1<3) retries, a second (2<3) retries, and a third (3<3)
                        // closes the form. So three non-OK, non-Cancel results end the session.
                        if ( IntentoFallido++ < 3 )
                            continue;
                        this.BeginInvoke(new MethodInvoker(this.Close));
                        return;
                }
            }

            // The name comes from Thread.CurrentPrincipal as left after login.
            // InicializarSeguridad reads roles from the same principal.
            uxStatusLabel.Text = String.Format(Localization.Get("bienvenida"), Thread.CurrentPrincipal.Identity.Name);            
            // Splits on ';' and shows the second segment. For "Data Source=.;Initial
            // Catalog=carwash;…" it shows "Initial Catalog=carwash". The connection string needs
            // at least one ';' or index 1 throws.
            uxStatusDatabase.Text = Database.GetConnectionString.Split(Convert.ToChar(";"))[1];
            
            // The timer runs only when the Sincronizacion setting is on. TimerStarted copies that
            // setting, so the manual sync menu does nothing when sync is off.
            if (Properties.Settings.Default.Sincronizacion)
                uxTUpdate.Start();
            TimerStarted = Properties.Settings.Default.Sincronizacion;

            // Menus are enabled before the start screen opens, so the first screen already sees
            // the final menu state.
            InicializarSeguridad();
            InicializarInicio();
        }

        private void InicializarSeguridad()
        {
            // Roles are compared by the enum member's name as a string. Each block only enables or
            // shows items and never disables any, so a user in several roles gets the union of
            // their items. Items no block touches keep their designer state.
            if (Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Cajero.ToString()))
            {
                uxMenuItemPuntoVenta.Enabled = true;
                uxMenuItemClientes.Enabled = true;
                uxButtonClientes.Enabled = true;
            }

            if (Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Supervisor.ToString()))
            {
                uxMenuItemRespaldarDatos.Enabled = true;
                uxMenuItemClientes.Enabled = true;
                uxMenuItemRespaldarDatos.Enabled = true;
                uxButtonClientes.Enabled = true;
                uxFacturacionMenuStrip.Enabled = true;
            }

            if (Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Gerente.ToString()))
            {
                uxMenuItemInventarios.Enabled = true;
                uxMenuItemPromociones.Enabled = true;
                uxMenuReportes.Enabled = true;
                uxMenuItemConfiguracionTicket.Enabled = true;
                uxMenuItemFijarTipoCambio.Enabled = true;
                administracionDeConveniosToolStripMenuItem.Enabled = true;
                configuraciónDeFacturaciónToolStripMenuItem.Enabled = true;
            }

            if (Thread.CurrentPrincipal.IsInRole(Seguridad.Roles.Socio.ToString()))
            {
                uxMenuItemCatalogos.Enabled = true;
                uxMenuItemReiniciarDatos.Enabled = true;
                uxMenuItemAuditoria.Enabled = true;
                uxMenuActivar.Enabled = true;
                uxMenuBorrarDatosDeVentaYClientes.Enabled = true;
                // The import item is shown to Socio users only when synchronisation is configured.
                // This repeats the designer's setting after the Reload above.
                uxImportarClientesToolStripMenuItem.Visible = Properties.Settings.Default.Sincronizacion;
            }
        }

        private void InicializarInicio()
        {
            // The start screen opens as a maximised MDI child behind any later children.
            Form Inicio = new FormInicio();
            Inicio.MdiParent = this;
            Inicio.WindowState = FormWindowState.Maximized;
            Inicio.Show();
        }

        #endregion

        #region Secciones Menu Principal

        private void uxMenuItemCatalogos_Click(object sender, System.EventArgs e)
        {
            // The window keeps one instance per child type. Children are compared by exact runtime
            // type, so a subclass would not match. A match is activated and the method returns;
            // otherwise a new child is created and parented to this MDI container. The other
            // screen handlers below follow the same pattern.
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormCatalogos))
                {
                    item.Activate();
                    return;
                }
            }

            Form formCatalogos = new uxFormCatalogos();
            formCatalogos.MdiParent = this;
            formCatalogos.Show();
        }

        private void uxMenuItemInventarios_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormInventario))
                {
                    item.Activate();
                    return;
                }
            }

            Form Inventario = new uxFormInventario();
            Inventario.MdiParent = this;
            Inventario.Show();
        }

        private void uxMenuItemClientes_Click(object sender, System.EventArgs e)
        {
            MostrarClientes();
        }

        /// <summary>
        /// Public so other forms can bring up the customer screen through the shell and reuse an
        /// open instance.
        /// </summary>
        public void MostrarClientes()
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormClientes))
                {
                    item.Activate();
                    return;
                }
            }

            Form Cliente = new uxFormClientes();
            Cliente.MdiParent = this;
            Cliente.Show();
        }

        private void uxMenuItemPromociones_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormPromociones))
                {
                    item.Activate();
                    return;
                }
            }

            Form Promociones = new uxFormPromociones();
            Promociones.MdiParent = this;
            Promociones.Show();
        }

        private void uxMenuItemPuntoVenta_Click(object sender, System.EventArgs e)
        {
            MostrarPuntoVenta();
        }

        /// <summary>
        /// Public for the same reason as MostrarClientes. The toolbar button and the menu item both
        /// route here.
        /// </summary>
        public void MostrarPuntoVenta()
        {          
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormVentas))
                {
                    item.Activate();
                    return;
                }
            }

            uxFormVentas Ventas = new uxFormVentas();
            // hayErrores is read right after construction. When it is true the sale form is never
            // parented or shown, so no empty point-of-sale window appears.
            if (!Ventas.hayErrores)
            {
                Ventas.MdiParent = this;
                Ventas.Show();
            }
        }

        private void uxMenuAcercade_Click(object sender, System.EventArgs e)
        {
            // Shown modally without an owner. It is not an MDI child, so it is not deduplicated.
            uxFormAboutBox About = new uxFormAboutBox();
            About.ShowDialog();
        }

#endregion

        private void uxMenuItemReportes_Click(object sender, System.EventArgs e)
        {
            // The Excel export runs as a modal dialog, so at most one can be open at a time.
            uxFormExportarExcel formulario = new uxFormExportarExcel();
            formulario.ShowDialog();
        }


        private void uxButtonSalir_Click(object sender, System.EventArgs e)
        {
            CerrarCarWash();            
        }

        private void CerrarCarWash()
        {
            // Button2 (No) is the default, so pressing Enter on the prompt keeps the session open.
            if (MessageBox.Show("Con esto terminará su sesión con el sistema. Esta usted seguro de cerrar?", "Esta seguro?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void uxButtonVenta_Click(object sender, System.EventArgs e)
        {
            MostrarPuntoVenta();
        }
        
        private void uxButtonClientes_Click(object sender, System.EventArgs e)
        {
            MostrarClientes();
        }

        private void uxMenuItemNominaEmpleados_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormNominaEmpleados))
                {
                    item.Activate();
                    return;
                }
            }

            Form NominaEmpleados = new uxFormNominaEmpleados();
            NominaEmpleados.MdiParent = this;
            NominaEmpleados.Show();
        }

        private void uxMenuItemVentaDiaria_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(FormVentaDiaria))
                {
                    item.Activate();
                    return;
                }
            }

            Form VentaDiaria = new FormVentaDiaria();
            VentaDiaria.MdiParent = this;
            VentaDiaria.Show();
        }

        private void uxMenuItemVenta_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(FormVenta))
                {
                    item.Activate();
                    return;
                }
            }

            Form Venta = new FormVenta();
            Venta.MdiParent = this;
            Venta.Show();
        }

        private void auditoriaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(FormAuditoria))
                {
                    item.Activate();
                    return;
                }
            }

            Form Auditoria = new FormAuditoria();
            Auditoria.MdiParent = this;
            Auditoria.Show();
        }

        private void uxMenuItemBitacoraErrores_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(FormErrores))
                {
                    item.Activate();
                    return;
                }
            }

            Form Errores = new FormErrores();
            Errores.MdiParent = this;
            Errores.Show();
        }

        private void configuracionDelTicketToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormConfiguracion Configuracion = new FormConfiguracion();
            Configuracion.ShowDialog();
        }

        private void uxMenuActivar_Click(object sender, System.EventArgs e)
        {
            FormActivar Activar = new FormActivar();
            // The dialog is modal. The caption refresh after it reflects any licence entered while
            // it was open.
            Activar.ShowDialog();
            ActualizarMenuActivar();
        }

        private void borrarTodoYComenzarDeCeroToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only an explicit Yes proceeds. No and Cancel both leave the data untouched, and No
            // is the default button.
            if (MessageBox.Show(this, "Esto reinicializara la Base de Datos (todos los catalogos, ventas, promociones,... quedara \r\nen limpio), esta opcion se utiliza cuando quiere borrar los datos demos y comenzar con los suyos\r\nesta opción es irreversible y se perderan todos sus datos. Esta usted seguro de continuar?", "Confirmación de borrado", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // && short-circuits, so the data script runs only if the schema script succeeded.
                // Each failure has already been shown by EjecutarScriptSql, so only the success
                // message is shown here.
                if (EjecutarScriptSql("ElbeDex.sql") && EjecutarScriptSql("ElbeDex-data.sql"))
                    Misc.MessageInfo("Los catalogos y datos del sistema se han limpiado exitosamente.  Reinicie carwash. Si no crea un usuario administrador RECUERDE QUE el usuario es:  admin y la contraseña: dotnet para ingresar");
            }
        }

        /// <summary>
        /// Runs a named SQL script with InstallDatabase.ExecuteSql on a fresh connection built from
        /// Database.GetConnectionString. It returns true on success. Any exception, including one
        /// from Open, is traced, shown to the user, and turned into false.
        /// </summary>
        private bool EjecutarScriptSql(string RutaScript)
        {
            Database database = new Database();
            SqlConnection connection = new SqlConnection(Database.GetConnectionString);
            
            try
            {
                // The wait cursor covers the whole run. Scripts execute on the UI thread, so the
                // window does not respond until they finish.
                this.Cursor = Cursors.WaitCursor;
                connection.Open();
                InstallDatabase.ExecuteSql(connection, "carwash", RutaScript);
                return true;                
            }
            catch (Exception ex)
            {
                TraceLog.Write(ex.Message);
                Misc.MessageError(ex.Message);
                return false;
            }
            finally
            {
                // finally closes the connection and restores the cursor on both the success and
                // failure paths.
                connection.Close();
                this.Cursor = Cursors.Default;
            }
        }        

        private void uxMenuItemRespaldarDatos_Click(object sender, System.EventArgs e)
        {
            // The file name is passed as a parameter. SQL Server resolves the path on the
            // database server's machine, not necessarily on this PC.
            String doBackupStatement = "BACKUP DATABASE carwash\r\n                          TO DISK = @archivo";
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.AddExtension = true;
            saveDialog.DefaultExt = "bak";
            saveDialog.FileName = "carwash";
            saveDialog.Filter = "Archivos de Respaldo (*.bak)|*.bak|Todos los archivos (*.*)|*.*";
            saveDialog.Title = "Respaldar la base de datos";
            saveDialog.ValidateNames = true;
            // Cancelling the save dialog aborts before any database work.
            if (saveDialog.ShowDialog(this) != DialogResult.OK)
                return;

            Database database = new Database();

            try
            {
                // Outside any transaction, as SQL Server refuses BACKUP inside one.
                System.Collections.Hashtable param = new System.Collections.Hashtable();
                param.Add("archivo", saveDialog.FileName);
                database.GetOne(doBackupStatement, param);
            }
            catch (System.Exception ex)
            {
                // On failure the server's message is shown.
                Misc.MessageError(ex.Message);
            }
        }

        private void uxMenuItemFijarTipoCambio_Click(object sender, System.EventArgs e)
        {
            // Reload makes the prompt start from the last saved rate.
            Properties.Settings.Default.Reload();

            decimal TipoCambio;
            InputBox TipoCambioInput = new InputBox("Tipo de Cambio USD", "Ingrese el tipo de cambio", Properties.Settings.Default.TipoCambio.ToString());

            // Cancel or closing the prompt leaves the rate unchanged. Otherwise the loop ends only
            // when ResultText parses as a decimal in the current culture, the same culture that
            // formatted the initial value.
            do
            {
                if (TipoCambioInput.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            while (!Decimal.TryParse(TipoCambioInput.ResultText, out TipoCambio));

            // Saved to user settings so the rate persists between sessions.
            Properties.Settings.Default.TipoCambio = TipoCambio;
            Properties.Settings.Default.Save();
        }

        private void uxPayrollDetailEmploymentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(FormDetalleNominaEmpleado))
                {
                    item.Activate();
                    return;
                }
            }

            Form NominaEmpleado = new FormDetalleNominaEmpleado();
            NominaEmpleado.MdiParent = this;
            NominaEmpleado.Show();
        }

        private void administracionDeConveniosToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(uxFormConvenios))
                {
                    item.Activate();
                    return;
                }
            }

            Form Convenio = new uxFormConvenios();
            Convenio.MdiParent = this;
            Convenio.Show();
        }

        private void sincronizarDatosToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!TimerStarted) return; //Si no se ha iniciado el timer, significa que no se ha configurado el Sync

            try
            {
                // The timer is stopped and the flag cleared before the worker starts, so neither a
                // tick nor a second click can launch another run in the meantime.
                uxTUpdate.Stop();
                TimerStarted = false;
                uxStatusLabel.Text = Localization.Get("Sincronizando");
                uxSincronizarBackgroundWorker.RunWorkerAsync();
                
            }
            catch (Exception ex)
            {
            
                // RunWorkerAsync throws when the worker is still busy. That and any other error is
                // shown in the status bar and traced with its stack.
                uxStatusLabel.Text = ex.Message;
                TraceLog.Write("Error :" + ex.Message + " " + ex.StackTrace);
            }
            
        }

        private void uxSincronizarBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // DoWork runs on a thread-pool thread, so the status label, the timer and TimerStarted
            // are written on the form's thread through Invoke.
            this.Invoke((MethodInvoker)delegate { uxStatusLabel.Text = Localization.Get("EnlazandoInternet"); });

            // With no connection, nothing is sent and the else branch below handles the failure.
            if (Misc.CheckConnection())
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate { uxStatusLabel.Text = Localization.Get("IniciandoSincronizacion"); });
                    TimeSpan inicio;

                    inicio = DateTime.Now.TimeOfDay;
                    // Agreements sync before customers. The customer upload exports an agreement's
                    // barcode instead of its local key, and the download maps ConvenioCodigoBarra
                    // back to a local agreement, so agreements must already be present on both
                    // sides.
                    SincronizarConvenios();
                    SincronizarClientes();

                    // The elapsed time is the difference between two times of day, taken before
                    // and after both sync steps.
                    this.Invoke((MethodInvoker)delegate { uxStatusLabel.Text = Localization.Get("SincronizacionExitosa")+ " (" + DateTime.Now.TimeOfDay.Subtract(inicio).TotalSeconds + " segs)"; });
                    System.Diagnostics.Trace.WriteLine("Tiempo de Sync: " + DateTime.Now.TimeOfDay.Subtract(inicio).TotalSeconds + " segs");
                    this.Invoke((MethodInvoker)delegate
                    {
                        // After a successful manual run the timer restarts only when Sincronizacion is
                        // on, and TimerStarted follows the setting. After an automatic run the same
                        // branch restarts the timer, because the tick handler cleared the flag.
                        if (!TimerStarted)
                        {
                            if (Properties.Settings.Default.Sincronizacion)
                                uxTUpdate.Start();
                            TimerStarted = CarWash.Properties.Settings.Default.Sincronizacion;
                         }
                    });
                }
                catch (Exception ex)
                {
                    // Errors from the sync steps mostly arrive as CarWashException; any other, such
                    // as a network fault in a download call, ends the run the same way. The inner
                    // message, when present, is added to the trace.
                    if (ex.InnerException == null)
                        TraceLog.Write(ex.Message + ". " + ex.StackTrace);
                    else
                        TraceLog.Write(ex.Message + ". " + ex.InnerException.Message + ". " + ex.StackTrace);
                    
                    this.Invoke((MethodInvoker)delegate
                    {
                        uxStatusLabel.Text = ex.Message;
                        // A failure leaves the timer stopped but TimerStarted true. Ticks no longer
                        // start runs, while the manual sync menu can still retry.
                        uxTUpdate.Stop();
                        TimerStarted = true;
                    });
                }
            }
            else
            {
                TraceLog.Write(Localization.Get("SinConexion") + ". " + DateTime.Now.ToString());
                this.Invoke((MethodInvoker)delegate
                {
                    uxStatusLabel.Text = Localization.Get("SinConexion");
                    // With no connection the outcome is the same as a failure: the timer is stopped
                    // and the manual menu stays usable.
                    uxTUpdate.Stop();
                    TimerStarted = true;
                });
            }

        }

        private void SincronizarVentas()
        {
            Database database = new Database();
            Database database1 = new Database();
            CarWash.SyncData.SyncClientesSoapClient client = new CarWash.SyncData.SyncClientesSoapClient();
            DataTable tablaVenta = database.GetTable("Select * from Venta where FueSincronizado = 'False'");

            XmlDocument xmlNewItems = new XmlDocument();
            xmlNewItems.AppendChild(xmlNewItems.CreateXmlDeclaration("1.0", "utf-8", ""));
            XmlElement xmlRecords = xmlNewItems.CreateElement("Ventas");
            XmlElement xmlRecord = null;

            foreach (DataRow rowRecord in tablaVenta.Rows)
            {
                xmlRecord = xmlNewItems.CreateElement("Venta");
                foreach (DataColumn column in tablaVenta.Columns)
                {
                    XmlAttribute xmlAttribute = xmlNewItems.CreateAttribute(column.ColumnName);
                    xmlAttribute.Value = rowRecord[column.ColumnName].ToString();
                    xmlRecord.Attributes.Append(xmlAttribute);
                }

                XmlAttribute xmlSucursal = xmlNewItems.CreateAttribute("fkSucursal");
                xmlSucursal.Value = Properties.Settings.Default.SucursalId.ToString();
                xmlRecord.Attributes.Append(xmlSucursal);

                DataTable tablaDetalle = database1.GetTable(String.Format("Select * from VentaDetalle where fkVenta = {0}", rowRecord["pkVenta"]), false);
               

                foreach (DataRow rowDetalle in tablaDetalle.Rows)
                {
                    XmlElement xmlVentaDetalle = xmlNewItems.CreateElement("VentaDetalle");
                    foreach (DataColumn column in tablaVenta.Columns)
                    {
                        XmlAttribute xmlAttribute = xmlNewItems.CreateAttribute(column.ColumnName);
                        xmlAttribute.Value = rowRecord[column.ColumnName].ToString();
                        xmlVentaDetalle.Attributes.Append(xmlAttribute);
                    }

                    xmlRecord.AppendChild(xmlVentaDetalle);
                }

                rowRecord["FueSincronizado"] = "True";

                xmlRecords.AppendChild(xmlRecord);
            }
        }

        private void SincronizarConvenios()
        {
            Database database = new Database();
            CarWash.SyncData.SyncClientesSoapClient client = new CarWash.SyncData.SyncClientesSoapClient();
            
            try
            {
                // Upload phase: only agreements flagged 'False' are sent. Each row becomes a
                // Convenio element with one attribute per column, plus the branch id and the
                // current culture name.
                DataTable tabla1 = database.GetTable("Select * from Convenio where FueSincronizado = 'False'");

                XmlDocument xmlNewItems = new XmlDocument();
                xmlNewItems.AppendChild(xmlNewItems.CreateXmlDeclaration("1.0", "utf-8", ""));
                XmlElement xmlRecords = xmlNewItems.CreateElement("Convenios");
                XmlElement xmlRecord = null;
                

                foreach (DataRow rowRecord in tabla1.Rows)
                {
                    xmlRecord = xmlNewItems.CreateElement("Convenio");

                    foreach (DataColumn column in tabla1.Columns)
                    {
                        XmlAttribute xmlAttribute = xmlNewItems.CreateAttribute(column.ColumnName);
                        xmlAttribute.Value = rowRecord[column.ColumnName].ToString().Trim();
                        xmlRecord.Attributes.Append(xmlAttribute);
                    }

                    XmlAttribute xmlSucursal = xmlNewItems.CreateAttribute("fkSucursal");
                    xmlSucursal.Value = Properties.Settings.Default.SucursalId.ToString();
                    xmlRecord.Attributes.Append(xmlSucursal);
                    
                    XmlAttribute xmlTransaccionLanguage = xmlNewItems.CreateAttribute("language");
                    CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
                    xmlTransaccionLanguage.Value = culture.Name;
                    xmlRecord.Attributes.Append(xmlTransaccionLanguage);

                    // The flag changes only in memory. UpdateTable persists it only when the
                    // service accepts the batch, so rejected rows stay pending for the next run.
                    rowRecord["FueSincronizado"] = "True";

                    xmlRecords.AppendChild(xmlRecord);
                }
                xmlNewItems.AppendChild(xmlRecords);
                // The service answers with a bool. False is turned into a CarWashException, which
                // the catch below wraps again as SincronizacionError.
                if (client.SincronizarConvenios(xmlNewItems.InnerXml))
                {
                    database.UpdateTable(tabla1);
                    System.Diagnostics.Trace.WriteLine("Convenios sincronizados:" + tabla1.Rows.Count);
                }
                else
                    throw new CarWashException(Localization.Get("SincronizacionFallida"));
            }
            catch (Exception ex)
            {
                throw new CarWashException(Localization.Get("SincronizacionError"), ex);
            }

            try
            { 
                /*  DESCARGA DE TABLAS DE WEBSERVICE */
                /***********************************************/
                /*  Esto se hace despues de subir los datos na  */
                /*  remoto para que los Pk no se confundan      */
                /* *********************************************/

                XmlDocument xmlSource = new XmlDocument();
                // Download phase: the service returns agreements for this branch changed since
                // UltimaActualizacion. The local table is loaded whole so every downloaded barcode
                // can be looked up in memory.
                xmlSource.LoadXml(client.GetConveniosNuevos(Properties.Settings.Default.SucursalId, Properties.Settings.Default.UltimaActualizacion));
                DataTable tabla = database.GetTable("Select * from Convenio");
                DataRow rowRecord = null;
                bool isNew = false;

                // ChildNodes[1] is the root element that follows the XML declaration at index 0. A
                // response without a declaration would point at the wrong node.
                foreach (XmlElement xmlRecord in xmlSource.ChildNodes[1].ChildNodes)
                {
                    try
                    {
                        isNew = false;
                        // Rows are matched by CodigoBarra, not by key, because local and remote
                        // keys differ. One match means update, none means insert.
                        DataRow[] rows = tabla.Select(string.Format("CodigoBarra = '{0}'", xmlRecord.GetAttribute("CodigoBarra")));
                        if (rows.GetLength(0) <= 0) //no existe, se agrega un nuevo registro
                        {
                            isNew = true;
                            rowRecord = tabla.NewRow();
                        }
                        else //ya existe, la actualizamos
                            rowRecord = rows[0];

                    }
                    catch (Exception ex)
                    {
                        throw new CarWashException(ex.Message);
                    }

                    foreach (XmlAttribute xmlAttribute in xmlRecord.Attributes)
                    {
                        try
                        {
                            // Local keys, sync flags and the branch id are never overwritten.
                            // FechaModificacion becomes the local time, and an empty attribute is
                            // stored as DBNull.
                            if (xmlAttribute.Name == "pkConvenio" || xmlAttribute.Name == "FueSincronizado" || xmlAttribute.Name == "FueBorrado" || xmlAttribute.Name == "fkSucursal") continue;
                            else if (xmlAttribute.Name == "FechaModificacion")
                                rowRecord[xmlAttribute.Name] = DateTime.Now;
                            else
                                rowRecord[xmlAttribute.Name] = (xmlAttribute.Value == "") ? DBNull.Value : (object)xmlAttribute.Value.Trim();
                        }
                        catch (Exception ex)
                        {
                            throw new CarWashException(Localization.Get("SincronizacionError"), ex);
                        }
                    }
                    // Downloaded rows are marked synced so the next upload does not send them
                    // back.
                    rowRecord["FueSincronizado"] = true;
                    rowRecord["FueBorrado"] = false;

                    if (isNew)
                        tabla.Rows.Add(rowRecord);
                }

                // All inserts and updates are written in a single UpdateTable call after the loop.
                // An error in any record throws before this, so none of the downloaded rows are
                // saved.
                database.UpdateTable(tabla);

                System.Diagnostics.Trace.WriteLine("Convenios descargados:" + xmlSource.ChildNodes[1].ChildNodes.Count);
            }
            catch (Exception ex)
            {
                throw new CarWashException(Localization.Get("SincronizacionError"), ex); 
            }
        }

        /// <summary>
        /// Counts local customers still pending upload, those flagged 'False' or NULL. It returns
        /// true while any remain.
        /// </summary>
        public bool QuedanClientes()
        {
            Database database = new Database();
            int records = Convert.ToInt32(database.GetOne("Select count(*) from Cliente where (FueSincronizado = 'False' or FueSincronizado is null)"));

            return !(records == 0);
        }

        private void SincronizarClientes()
        {
            Database database = new Database();
            CarWash.SyncData.SyncClientesSoapClient client = new CarWash.SyncData.SyncClientesSoapClient();

            int enviados = 0;
            // Agreements are loaded once and filtered per row, in both directions, to translate
            // between local keys and barcodes.
            DataView vConvenio=database.GetView("select * from convenio");
            
            // The loop ends only because each accepted batch persists FueSincronizado = True,
            // which shrinks the count. A rejected or failing batch throws and leaves the loop
            // instead.
            while (QuedanClientes())
            {
                try
                {
                    // Each round takes the first TOP pending customers. Example: 120 pending rows
                    // are sent as 50, 50 and 20, and the fourth check finds none.
                    DataTable tabla1 = database.GetTable(string.Format("Select top {0} * from Cliente where (FueSincronizado = 'False' or FueSincronizado is null)",TOP));

                    XmlDocument xmlNewItems = new XmlDocument();
                    xmlNewItems.AppendChild(xmlNewItems.CreateXmlDeclaration("1.0", "utf-8", ""));
                    XmlElement xmlRecords = xmlNewItems.CreateElement("Clientes");
                    XmlElement xmlRecord = null;

                    foreach (DataRow rowRecord in tabla1.Rows)
                    {
                        xmlRecord = xmlNewItems.CreateElement("Cliente");

                        string codconvenio=string.Empty;
                        // The local agreement key means nothing remotely, so fkConvenio is
                        // replaced by that agreement's barcode (key 0, like none, is no agreement).
                        // The lookup assumes the key exists locally; vConvenio[0] throws when the
                        // filter matches nothing.
                        if (rowRecord["fkConvenio"].ToString()!=string.Empty && rowRecord["fkConvenio"].ToString()!="0"){
                            vConvenio.RowFilter="pkConvenio=" + rowRecord["fkConvenio"].ToString();
                            codconvenio=vConvenio[0]["CodigoBarra"].ToString();
                        }
                        foreach (DataColumn column in tabla1.Columns)
                        {
                            XmlAttribute xmlAttribute = xmlNewItems.CreateAttribute(column.ColumnName);
                            if (column.ColumnName=="fkConvenio")
                            {
                               xmlAttribute.Value = codconvenio;
                            }
                            else
                            {
                               xmlAttribute.Value = rowRecord[column.ColumnName].ToString().Trim();
                            }
                            xmlRecord.Attributes.Append(xmlAttribute);
                        }

                        XmlAttribute xmlSucursal = xmlNewItems.CreateAttribute("fkSucursal");
                        xmlSucursal.Value = Properties.Settings.Default.SucursalId.ToString();
                        xmlRecord.Attributes.Append(xmlSucursal);

                        xmlSucursal = xmlNewItems.CreateAttribute("language");
                        xmlSucursal.Value = System.Globalization.CultureInfo.CurrentCulture.Name;
                        xmlRecord.Attributes.Append(xmlSucursal);
                        // As with agreements, the flag is persisted only when the service accepts
                        // the batch.
                        rowRecord["FueSincronizado"] = "True";

                        xmlRecords.AppendChild(xmlRecord);
                    }

                    xmlNewItems.AppendChild(xmlRecords);

                    if (client.SincronizarClientes(xmlNewItems.InnerXml))
                    {
                        database.UpdateTable(tabla1);
                        // enviados counts rows actually accepted and is only used for the trace
                        // line.
                        enviados += tabla1.Rows.Count;
                    }
                    else
                        throw new CarWashException(Localization.Get("SincronizacionFallida"));
                }
                catch (Exception ex)
                {
                    TraceLog.Write(ex.Message);
                    throw new CarWashException(Localization.Get("SincronizacionError"), ex);
                }
            }

            System.Diagnostics.Trace.WriteLine("Clientes sincronizados:" + enviados);

            /*  DESCARGA DE TABLAS DE WEBSERVICE */
            /***********************************************/
            /*  Esto se hace despues de subir los datos na  */
            /*  remoto para que los Pk no se confundan      */
            /* *********************************************/
            DateTime FechaUltimaSincronizacion = Properties.Settings.Default.UltimaActualizacion;
            int SucursalId = Properties.Settings.Default.SucursalId;

            // The first page of remote customers is fetched before the loop. Each pass stores that
            // page and then fetches the next. Whether another pass runs is decided by the
            // service's QuedanClientes, not by the local count.
            string XmlClientesNuevos = client.GetClientesNuevos(SucursalId, FechaUltimaSincronizacion);

            enviados = 0;

            while (client.QuedanClientes())
            {

                try
                {
                    XmlDocument xmlSource = new XmlDocument();
                    xmlSource.LoadXml(XmlClientesNuevos);
                    DataTable tabla = database.GetTable("Select * from Cliente");
                    DataRow rowRecord = null;
                    bool isNew = false;

                    foreach (XmlElement xmlRecord in xmlSource.ChildNodes[1].ChildNodes)
                    {
                        try
                        {
                            isNew = false;
                            // Same barcode matching as for agreements: an existing row is updated,
                            // otherwise a new row is added after its fields are filled.
                            DataRow[] rows = tabla.Select(string.Format("CodigoBarra = '{0}'", xmlRecord.GetAttribute("CodigoBarra")));
                            if (rows.GetLength(0) <= 0) //no existe, se agrega un nuevo registro
                            {
                                isNew = true;
                                rowRecord = tabla.NewRow();
                            }
                            else //ya existe, la actualizamos
                                rowRecord = rows[0];

                        }
                        catch (Exception ex)
                        {
                            TraceLog.Write(ex.Message);
                            throw new CarWashException(ex.Message);
                        }

                        foreach (XmlAttribute xmlAttribute in xmlRecord.Attributes)
                        {
                            try
                            {
                                // Keys, sync flags, audit dates, Enviado, the branch and
                                // fkConvenio are skipped. fkConvenio is rebuilt from
                                // ConvenioCodigoBarra below instead.
                                if (xmlAttribute.Name == "pkCliente" || xmlAttribute.Name == "FueSincronizado" || xmlAttribute.Name == "FueBorrado" || xmlAttribute.Name == "LastEditDate" || xmlAttribute.Name == "CreationDate" || xmlAttribute.Name == "Enviado" || xmlAttribute.Name == "fkConvenio" || xmlAttribute.Name == "fkSucursal") continue;
                                else if (xmlAttribute.Name == "FechaModificacion")
                                    rowRecord[xmlAttribute.Name] = DateTime.Now;
                                else if (xmlAttribute.Name == "FechaContrato" && xmlAttribute.Value!= string.Empty && xmlAttribute.Value!= null){
                                   try{
                                   		 // FechaContrato is parsed month-first under en-US first.
                                   		 // A value whose first number is 13 or more fails there
                                   		 // and is retried day-first under es-MX. A value where
                                   		 // both numbers are 12 or less is always read month-first.
                                   		 rowRecord[xmlAttribute.Name]=Convert.ToDateTime(xmlAttribute.Value,System.Globalization.CultureInfo.GetCultureInfo("en-US"));
									}
									catch (Exception){
										 rowRecord[xmlAttribute.Name]=Convert.ToDateTime(xmlAttribute.Value,System.Globalization.CultureInfo.GetCultureInfo("es-MX"));
									}
								   }
                                else if (xmlAttribute.Name == "ConvenioCodigoBarra" && xmlAttribute.Value!=String.Empty){
								   // The barcode is mapped to the local agreement key. It needs
								   // the agreement to exist locally, which the agreement sync run
								   // just before is meant to ensure; with no match vConvenio[0]
								   // throws and the page is abandoned.
								   vConvenio.RowFilter = "CodigoBarra = '" + xmlAttribute.Value + "'";
                                   rowRecord["fkconvenio"]=vConvenio[0]["pkConvenio"];
							       }
                                else
                                    rowRecord[xmlAttribute.Name] = (xmlAttribute.Value == "") ? DBNull.Value : (object)xmlAttribute.Value.Trim();
                            }
                            catch (Exception ex)
                            {
                                TraceLog.Write(ex.Message);
                                throw new CarWashException(ex.Message);
                            }
                        }
                        rowRecord["FueSincronizado"] = true;
                        rowRecord["FueBorrado"] = false;

                        if (isNew)
                            tabla.Rows.Add(rowRecord);
                    }

                    // Each page is saved before the next is requested, so pages completed before
                    // an error stay stored.
                    database.UpdateTable(tabla);

                    enviados += xmlSource.ChildNodes[1].ChildNodes.Count;
                    XmlClientesNuevos = client.GetClientesNuevos(SucursalId, FechaUltimaSincronizacion);
                }
                catch (Exception ex)
                {
                    TraceLog.Write(ex.Message);
                    throw new CarWashException(Localization.Get("SincronizacionError"), ex);
                }
            }

            System.Diagnostics.Trace.WriteLine("Cliente descargados:" + enviados);

            // UltimaActualizacion moves forward only after both upload and download finish without
            // an exception. A failed run leaves the old value, so the next run asks the service
            // for the same window again.
            Properties.Settings.Default.UltimaActualizacion = DateTime.Now;
            Properties.Settings.Default.Save();
        }

        private void uxTUpdate_Tick(object sender, System.EventArgs e)
        {
            // Starts a run when now reaches UltimaActualizacion plus the IntervaloHoras setting,
            // which is added with AddMinutes. Example: last sync at 10:00 with the setting at 30
            // starts at the first tick at or after 10:30. TimerStarted blocks a start while a run
            // is active.
            if (DateTime.Now >= (Properties.Settings.Default.UltimaActualizacion.AddMinutes((int)Properties.Settings.Default.IntervaloHoras)) && TimerStarted)
            {
                uxTUpdate.Stop();
                TimerStarted = false;
                uxSincronizarBackgroundWorker.RunWorkerAsync();
            }
        }

        private void FormMain_FormClosing(object sender,FormClosingEventArgs e)
        {
			// The timer is stopped and the flag cleared so no tick launches a sync while the form
			// is shutting down.
			uxTUpdate.Stop();
			TimerStarted=false;
        }

        #region Import Clients From Xlsx
        public void ImportarClientes(string archivo)
        {
            FileInfo fileInfo = new FileInfo(archivo);
            ExcelPackage excelPackage = new ExcelPackage(fileInfo);
            // EPPlus worksheets are indexed from 1 here, so this reads the first sheet.
            ExcelWorksheet hoja = excelPackage.Workbook.Worksheets[1];
            Database database = new Database();
            DataTable tabla = database.GetTable("Select * from Cliente");
            DataView vConvenio=database.GetView("select * from convenio");
            DataRow fila = null;
                        
            // Rows 2 to 10000 are always scanned, with row 1 taken as the header. A row is added
            // only when its name cell (column 5) has a value, so blank rows are skipped and data
            // beyond row 10000 is ignored.
            for(int i=2; i<=10000 ; i++)
            {                
                fila = tabla.NewRow();
                // Column map: 1 barcode, 2 agreement name, 5 customer name, 6 RFC, 7 email, 8
                // phone, 11 birthday, 16 SpaPesos.
                if (hoja.Cells[i,1].Value != null) //Codigo de barras
                    fila["CodigoBarra"] = hoja.Cells[i,1].Value;
                if (hoja.Cells[i,2].Value != null){
                    // The agreement is looked up by name, with quotes doubled for the filter
                    // expression. An unknown name makes vConvenio[0] throw, the import stops
                    // before UpdateTable, and no rows from the sheet are saved.
                    vConvenio.RowFilter = "Nombre = '" + hoja.Cells[i,2].Value.ToString().Replace("'", "''") +"'";
                    fila["fkConvenio"] = vConvenio[0]["pkConvenio"];
                }
                if (hoja.Cells[i,5].Value != null) //Nombre del cliente
                {
                    // Name and email are cut to 100 characters and phone to 50 before storing.
                    fila["Nombre"] =  hoja.Cells[i,5].Value.ToString().Length>100 ? hoja.Cells[i,5].Value.ToString().Substring(0,100) : hoja.Cells[i,5].Value.ToString();
                    if (hoja.Cells[i,6].Value != null)
                        fila["RFC"] = hoja.Cells[i,6].Value;                    
                    // The email is stored only when Validation accepts it; otherwise the field is
                    // left unset without a log entry.
                    if( Validation.IsValid(Validation.ValidTypeEnum.Email, Database.NotNull(hoja.Cells[i,7].Value)) )
                        fila["Email"] =  hoja.Cells[i,7].Value.ToString().Length>100 ? hoja.Cells[i,7].Value.ToString().Substring(0,100) : hoja.Cells[i,7].Value.ToString();
                    if (hoja.Cells[i,8].Value != null)
                        fila["Telefono"] = hoja.Cells[i,8].Value.ToString().Length>50 ? hoja.Cells[i,8].Value.ToString().Substring(0,50) : hoja.Cells[i,8].Value.ToString();                    
                    // The birthday is kept as a day/month string of at most 5 characters, only
                    // when EsFechaValida accepts it. Otherwise, including when the cell is empty,
                    // a line naming the row's barcode is logged.
                    if (hoja.Cells[i,11].Value != null && EsFechaValida(hoja.Cells[i,11].Value.ToString()))
                        fila["Cumpleanios"] =  hoja.Cells[i,11].Value.ToString().Length>5 ? hoja.Cells[i,11].Value.ToString().Substring(0,5) : hoja.Cells[i,11].Value.ToString();
                    else
                        TraceLog.Write(String.Format("La membresia {0} tiene el cumpleaños incorrecto.", hoja.Cells[i,1].Value));
                    fila["SpaPesos"] = hoja.Cells[i,16].Value ?? DBNull.Value;                    
                    // Stored as the short date text of the current culture.
                    fila["FechaModificacion"] = DateTime.Now.ToShortDateString();
                    fila["fkUsuarioModifico"] = 1; //1 es el admin
                    // New customers start unsynced so the next upload sends them. EnviarCorreo
                    // starts true for every imported row.
                    fila["FueSincronizado"] = false;
                    fila["FueBorrado"] = false;
                    fila["EnviarCorreo"] = true;                    
                                     
                    tabla.Rows.Add(fila);
                }
            }

            // One UpdateTable writes every collected row, so rows are saved only if the whole
            // sheet was read without an exception.
            database.UpdateTable(tabla);
        }
        
        private bool EsFechaValida(string fecha)
        {
            // Expects exactly "day/month". "15/07" passes, while "15/07/1990" has three tokens and
            // is rejected.
            string[] tokens = fecha.Split(new char[] {'/'});
            int dia = 0;
            int mes = 0;

            if (tokens.Length != 2) return false;

            if ( int.TryParse(tokens[1], out mes) && mes > 0 && mes < 13)
            {                
                // The upper bound uses the current year. "31/04" fails because April has 30 days,
                // and "29/02" passes only in a leap year.
                int maxDia = DateTime.DaysInMonth(DateTime.Now.Year, mes);

                if (int.TryParse(tokens[0], out dia) && dia > 0 && dia < (maxDia+1))
                    return true;
                else
                    return false ;
            }
            else
                return false;
         
        }
        #endregion
        private void importarClientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The import runs on the UI thread and only after the user confirms a file.
            if (openFileDialog1.ShowDialog() == DialogResult.OK){
               ImportarClientes(openFileDialog1.FileName);
			}
        }
        private void configuraciónDeFacturaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	// Invoice settings open as a modal dialog, not as an MDI child.
        	FormFacturaConfiguracion factura=new FormFacturaConfiguracion();
            factura.ShowDialog();
        }
        
        private void ventasFacturadasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(ReporteVentasFacturadas))
                {
                    item.Activate();
                    return;
                }
            }

            Form VentaFacturada = new ReporteVentasFacturadas();
            VentaFacturada.MdiParent = this;
            VentaFacturada.Show();
        }
        
        private void uxFacturacionMenuStrip_Click(object sender, EventArgs e)
        {
        	// Same single-instance MDI pattern, for the sales-not-invoiced screen.
        	foreach (Form item in this.MdiChildren)
            {
                if (item.GetType() == typeof(FormVentasNoFacturadas))
                {
                    item.Activate();
                    return;
                }
            }

            Form VentasNoFacturadas = new FormVentasNoFacturadas();
            VentasNoFacturadas.MdiParent = this;
            VentasNoFacturadas.Show();
        }

        private void ventasNoFacturadasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void uxBorrarDatosDeVentaYClientes_Click(object sender, EventArgs e)
        {
            // All the deletes run as one batch. They clear sales, payments, cash movements, cars,
            // customer payments, customers and invoices, while catalogs, agreements and users
            // stay.
            String Script = @"   delete from SpaPesosMovimiento
                                delete from SpaPesosMovimientoConvenio
                                delete from CajaMovimiento
                                delete from VentaPago
                                delete from VentaDetalle
                                delete from Venta 
                                delete from Auto
                                delete from ClienteAbono
                                delete from cliente
                                delete from Factura";

        String Advertencia = @"Esto borrara las TODAS las Ventas, Clientes, Movimientos de Caja, 
            Autos, Abonos, y Facturas en el sistema esta opción es irreversible y se perderan todos estos datos. 
            Esta usted seguro de continuar?";
        // No is the default button. Only Yes runs the script, and no message is shown on success.
        if (MessageBox.Show(this, Advertencia, "Confirmación de borrado", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Database database = new Database();

                // The batch runs inside the Database transaction. Any error rolls it back and
                // shows the message.
                database.BeginTransaction();
                try
                {
                    database.ExecuteTransaction(Script);
                    database.Commit();
                }
                catch (System.Exception ex)
                {
                    database.RollBack();
                    Misc.MessageError(ex.Message);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer was created with this container, so disposing the container also
                // disposes the timer.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.uxStatusStrip = new System.Windows.Forms.StatusStrip();
            this.uxStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxStatusDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.uxMenuModulo = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemCatalogos = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemInventarios = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemClientes = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemPromociones = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemPuntoVenta = new System.Windows.Forms.ToolStripMenuItem();
            this.administracionDeConveniosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxFacturacionMenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ventasFacturadasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuReportes = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemNominaEmpleados = new System.Windows.Forms.ToolStripMenuItem();
            this.uxPayrollDetailEmploymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemVentaDiaria = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemVenta = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxMenuItemReportes = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuHerramientas = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemAuditoria = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemBitacoraErrores = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.uxMenuItemConfiguracionTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraciónDeFacturaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemFijarTipoCambio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sincronizarDatosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxMenuBorrarDatosDeVentaYClientes = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemReiniciarDatos = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuItemRespaldarDatos = new System.Windows.Forms.ToolStripMenuItem();
            this.uxImportarClientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuActivar = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMenuAcercade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxButtonVenta = new System.Windows.Forms.ToolStripButton();
            this.uxButtonClientes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxButtonSalir = new System.Windows.Forms.ToolStripButton();
            this.uxTUpdate = new System.Windows.Forms.Timer(this.components);
            this.uxSincronizarBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.uxStatusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxStatusStrip
            // 
            this.uxStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxStatusLabel,
            this.uxStatusDatabase});
            resources.ApplyResources(this.uxStatusStrip, "uxStatusStrip");
            this.uxStatusStrip.Name = "uxStatusStrip";
            // 
            // uxStatusLabel
            // 
            this.uxStatusLabel.Name = "uxStatusLabel";
            this.uxStatusLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            resources.ApplyResources(this.uxStatusLabel, "uxStatusLabel");
            this.uxStatusLabel.Spring = true;
            // 
            // uxStatusDatabase
            // 
            this.uxStatusDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uxStatusDatabase.Name = "uxStatusDatabase";
            this.uxStatusDatabase.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.uxStatusDatabase, "uxStatusDatabase");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuModulo,
            this.uxMenuReportes,
            this.uxMenuHerramientas,
            this.uxMenuActivar,
            this.uxMenuAcercade});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // uxMenuModulo
            // 
            this.uxMenuModulo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuItemCatalogos,
            this.uxMenuItemInventarios,
            this.uxMenuItemClientes,
            this.uxMenuItemPromociones,
            this.uxMenuItemPuntoVenta,
            this.administracionDeConveniosToolStripMenuItem,
            this.uxFacturacionMenuStrip});
            this.uxMenuModulo.Name = "uxMenuModulo";
            resources.ApplyResources(this.uxMenuModulo, "uxMenuModulo");
            // 
            // uxMenuItemCatalogos
            // 
            resources.ApplyResources(this.uxMenuItemCatalogos, "uxMenuItemCatalogos");
            this.uxMenuItemCatalogos.Name = "uxMenuItemCatalogos";
            this.uxMenuItemCatalogos.Click += new System.EventHandler(this.uxMenuItemCatalogos_Click);
            // 
            // uxMenuItemInventarios
            // 
            resources.ApplyResources(this.uxMenuItemInventarios, "uxMenuItemInventarios");
            this.uxMenuItemInventarios.Name = "uxMenuItemInventarios";
            this.uxMenuItemInventarios.Click += new System.EventHandler(this.uxMenuItemInventarios_Click);
            // 
            // uxMenuItemClientes
            // 
            resources.ApplyResources(this.uxMenuItemClientes, "uxMenuItemClientes");
            this.uxMenuItemClientes.Image = global::CarWash.Properties.Resources.Profile;
            this.uxMenuItemClientes.Name = "uxMenuItemClientes";
            this.uxMenuItemClientes.Click += new System.EventHandler(this.uxMenuItemClientes_Click);
            // 
            // uxMenuItemPromociones
            // 
            resources.ApplyResources(this.uxMenuItemPromociones, "uxMenuItemPromociones");
            this.uxMenuItemPromociones.Name = "uxMenuItemPromociones";
            this.uxMenuItemPromociones.Click += new System.EventHandler(this.uxMenuItemPromociones_Click);
            // 
            // uxMenuItemPuntoVenta
            // 
            resources.ApplyResources(this.uxMenuItemPuntoVenta, "uxMenuItemPuntoVenta");
            this.uxMenuItemPuntoVenta.Image = global::CarWash.Properties.Resources.Loading;
            this.uxMenuItemPuntoVenta.Name = "uxMenuItemPuntoVenta";
            this.uxMenuItemPuntoVenta.Click += new System.EventHandler(this.uxMenuItemPuntoVenta_Click);
            // 
            // administracionDeConveniosToolStripMenuItem
            // 
            resources.ApplyResources(this.administracionDeConveniosToolStripMenuItem, "administracionDeConveniosToolStripMenuItem");
            this.administracionDeConveniosToolStripMenuItem.Name = "administracionDeConveniosToolStripMenuItem";
            this.administracionDeConveniosToolStripMenuItem.Visible = global::CarWash.Properties.Settings.Default.Convenios;
            this.administracionDeConveniosToolStripMenuItem.Click += new System.EventHandler(this.administracionDeConveniosToolStripMenuItem_Click);
            // 
            // uxFacturacionMenuStrip
            // 
            this.uxFacturacionMenuStrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ventasFacturadasToolStripMenuItem});
            resources.ApplyResources(this.uxFacturacionMenuStrip, "uxFacturacionMenuStrip");
            this.uxFacturacionMenuStrip.Name = "uxFacturacionMenuStrip";
            this.uxFacturacionMenuStrip.Visible = global::CarWash.Properties.Settings.Default.CFDI;
            this.uxFacturacionMenuStrip.Click += new System.EventHandler(this.uxFacturacionMenuStrip_Click);
            // 
            // ventasFacturadasToolStripMenuItem
            // 
            this.ventasFacturadasToolStripMenuItem.Name = "ventasFacturadasToolStripMenuItem";
            resources.ApplyResources(this.ventasFacturadasToolStripMenuItem, "ventasFacturadasToolStripMenuItem");
            this.ventasFacturadasToolStripMenuItem.Click += new System.EventHandler(this.ventasFacturadasToolStripMenuItem_Click);
            // 
            // uxMenuReportes
            // 
            this.uxMenuReportes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuItemNominaEmpleados,
            this.uxPayrollDetailEmploymentToolStripMenuItem,
            this.uxMenuItemVentaDiaria,
            this.uxMenuItemVenta,
            this.toolStripSeparator2,
            this.uxMenuItemReportes});
            this.uxMenuReportes.Name = "uxMenuReportes";
            resources.ApplyResources(this.uxMenuReportes, "uxMenuReportes");
            // 
            // uxMenuItemNominaEmpleados
            // 
            this.uxMenuItemNominaEmpleados.Name = "uxMenuItemNominaEmpleados";
            resources.ApplyResources(this.uxMenuItemNominaEmpleados, "uxMenuItemNominaEmpleados");
            this.uxMenuItemNominaEmpleados.Click += new System.EventHandler(this.uxMenuItemNominaEmpleados_Click);
            // 
            // uxPayrollDetailEmploymentToolStripMenuItem
            // 
            this.uxPayrollDetailEmploymentToolStripMenuItem.Name = "uxPayrollDetailEmploymentToolStripMenuItem";
            resources.ApplyResources(this.uxPayrollDetailEmploymentToolStripMenuItem, "uxPayrollDetailEmploymentToolStripMenuItem");
            this.uxPayrollDetailEmploymentToolStripMenuItem.Click += new System.EventHandler(this.uxPayrollDetailEmploymentToolStripMenuItem_Click);
            // 
            // uxMenuItemVentaDiaria
            // 
            this.uxMenuItemVentaDiaria.Name = "uxMenuItemVentaDiaria";
            resources.ApplyResources(this.uxMenuItemVentaDiaria, "uxMenuItemVentaDiaria");
            this.uxMenuItemVentaDiaria.Click += new System.EventHandler(this.uxMenuItemVentaDiaria_Click);
            // 
            // uxMenuItemVenta
            // 
            this.uxMenuItemVenta.Name = "uxMenuItemVenta";
            resources.ApplyResources(this.uxMenuItemVenta, "uxMenuItemVenta");
            this.uxMenuItemVenta.Click += new System.EventHandler(this.uxMenuItemVenta_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // uxMenuItemReportes
            // 
            this.uxMenuItemReportes.Name = "uxMenuItemReportes";
            resources.ApplyResources(this.uxMenuItemReportes, "uxMenuItemReportes");
            this.uxMenuItemReportes.Click += new System.EventHandler(this.uxMenuItemReportes_Click);
            // 
            // uxMenuHerramientas
            // 
            this.uxMenuHerramientas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuItemAuditoria,
            this.uxMenuItemBitacoraErrores,
            this.toolStripSeparator3,
            this.uxMenuItemConfiguracionTicket,
            this.configuraciónDeFacturaciónToolStripMenuItem,
            this.uxMenuItemFijarTipoCambio,
            this.toolStripSeparator4,
            this.sincronizarDatosToolStripMenuItem,
            this.toolStripMenuItem1,
            this.uxMenuBorrarDatosDeVentaYClientes,
            this.uxMenuItemReiniciarDatos,
            this.uxMenuItemRespaldarDatos,
            this.uxImportarClientesToolStripMenuItem});
            this.uxMenuHerramientas.Name = "uxMenuHerramientas";
            resources.ApplyResources(this.uxMenuHerramientas, "uxMenuHerramientas");
            // 
            // uxMenuItemAuditoria
            // 
            resources.ApplyResources(this.uxMenuItemAuditoria, "uxMenuItemAuditoria");
            this.uxMenuItemAuditoria.Image = global::CarWash.Properties.Resources.Info;
            this.uxMenuItemAuditoria.Name = "uxMenuItemAuditoria";
            this.uxMenuItemAuditoria.Click += new System.EventHandler(this.auditoriaToolStripMenuItem_Click);
            // 
            // uxMenuItemBitacoraErrores
            // 
            this.uxMenuItemBitacoraErrores.Image = global::CarWash.Properties.Resources.Warning;
            this.uxMenuItemBitacoraErrores.Name = "uxMenuItemBitacoraErrores";
            resources.ApplyResources(this.uxMenuItemBitacoraErrores, "uxMenuItemBitacoraErrores");
            this.uxMenuItemBitacoraErrores.Click += new System.EventHandler(this.uxMenuItemBitacoraErrores_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // uxMenuItemConfiguracionTicket
            // 
            resources.ApplyResources(this.uxMenuItemConfiguracionTicket, "uxMenuItemConfiguracionTicket");
            this.uxMenuItemConfiguracionTicket.Name = "uxMenuItemConfiguracionTicket";
            this.uxMenuItemConfiguracionTicket.Click += new System.EventHandler(this.configuracionDelTicketToolStripMenuItem_Click);
            // 
            // configuraciónDeFacturaciónToolStripMenuItem
            // 
            resources.ApplyResources(this.configuraciónDeFacturaciónToolStripMenuItem, "configuraciónDeFacturaciónToolStripMenuItem");
            this.configuraciónDeFacturaciónToolStripMenuItem.Name = "configuraciónDeFacturaciónToolStripMenuItem";
            this.configuraciónDeFacturaciónToolStripMenuItem.Visible = global::CarWash.Properties.Settings.Default.CFDI;
            this.configuraciónDeFacturaciónToolStripMenuItem.Click += new System.EventHandler(this.configuraciónDeFacturaciónToolStripMenuItem_Click);
            // 
            // uxMenuItemFijarTipoCambio
            // 
            resources.ApplyResources(this.uxMenuItemFijarTipoCambio, "uxMenuItemFijarTipoCambio");
            this.uxMenuItemFijarTipoCambio.Name = "uxMenuItemFijarTipoCambio";
            this.uxMenuItemFijarTipoCambio.Click += new System.EventHandler(this.uxMenuItemFijarTipoCambio_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            // 
            // sincronizarDatosToolStripMenuItem
            // 
            this.sincronizarDatosToolStripMenuItem.Name = "sincronizarDatosToolStripMenuItem";
            resources.ApplyResources(this.sincronizarDatosToolStripMenuItem, "sincronizarDatosToolStripMenuItem");
            this.sincronizarDatosToolStripMenuItem.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            this.sincronizarDatosToolStripMenuItem.Click += new System.EventHandler(this.sincronizarDatosToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // uxMenuBorrarDatosDeVentaYClientes
            // 
            resources.ApplyResources(this.uxMenuBorrarDatosDeVentaYClientes, "uxMenuBorrarDatosDeVentaYClientes");
            this.uxMenuBorrarDatosDeVentaYClientes.Name = "uxMenuBorrarDatosDeVentaYClientes";
            this.uxMenuBorrarDatosDeVentaYClientes.Click += new System.EventHandler(this.uxBorrarDatosDeVentaYClientes_Click);
            // 
            // uxMenuItemReiniciarDatos
            // 
            resources.ApplyResources(this.uxMenuItemReiniciarDatos, "uxMenuItemReiniciarDatos");
            this.uxMenuItemReiniciarDatos.Name = "uxMenuItemReiniciarDatos";
            this.uxMenuItemReiniciarDatos.Click += new System.EventHandler(this.borrarTodoYComenzarDeCeroToolStripMenuItem_Click);
            // 
            // uxMenuItemRespaldarDatos
            // 
            resources.ApplyResources(this.uxMenuItemRespaldarDatos, "uxMenuItemRespaldarDatos");
            this.uxMenuItemRespaldarDatos.Name = "uxMenuItemRespaldarDatos";
            this.uxMenuItemRespaldarDatos.Click += new System.EventHandler(this.uxMenuItemRespaldarDatos_Click);
            // 
            // uxImportarClientesToolStripMenuItem
            // 
            resources.ApplyResources(this.uxImportarClientesToolStripMenuItem, "uxImportarClientesToolStripMenuItem");
            this.uxImportarClientesToolStripMenuItem.Name = "uxImportarClientesToolStripMenuItem";
            this.uxImportarClientesToolStripMenuItem.Visible = global::CarWash.Properties.Settings.Default.Sincronizacion;
            this.uxImportarClientesToolStripMenuItem.Click += new System.EventHandler(this.importarClientesToolStripMenuItem_Click);
            // 
            // uxMenuActivar
            // 
            resources.ApplyResources(this.uxMenuActivar, "uxMenuActivar");
            this.uxMenuActivar.Name = "uxMenuActivar";
            this.uxMenuActivar.Click += new System.EventHandler(this.uxMenuActivar_Click);
            // 
            // uxMenuAcercade
            // 
            this.uxMenuAcercade.Name = "uxMenuAcercade";
            resources.ApplyResources(this.uxMenuAcercade, "uxMenuAcercade");
            this.uxMenuAcercade.Click += new System.EventHandler(this.uxMenuAcercade_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxButtonVenta,
            this.uxButtonClientes,
            this.toolStripSeparator1,
            this.uxButtonSalir});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // uxButtonVenta
            // 
            this.uxButtonVenta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonVenta.Image = global::CarWash.Properties.Resources.Loading;
            resources.ApplyResources(this.uxButtonVenta, "uxButtonVenta");
            this.uxButtonVenta.Name = "uxButtonVenta";
            this.uxButtonVenta.Click += new System.EventHandler(this.uxButtonVenta_Click);
            // 
            // uxButtonClientes
            // 
            this.uxButtonClientes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.uxButtonClientes, "uxButtonClientes");
            this.uxButtonClientes.Image = global::CarWash.Properties.Resources.Profile;
            this.uxButtonClientes.Name = "uxButtonClientes";
            this.uxButtonClientes.Click += new System.EventHandler(this.uxButtonClientes_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // uxButtonSalir
            // 
            this.uxButtonSalir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uxButtonSalir.Image = global::CarWash.Properties.Resources.Exit;
            resources.ApplyResources(this.uxButtonSalir, "uxButtonSalir");
            this.uxButtonSalir.Name = "uxButtonSalir";
            this.uxButtonSalir.Click += new System.EventHandler(this.uxButtonSalir_Click);
            // 
            // uxTUpdate
            // 
            this.uxTUpdate.Interval = 60000;
            this.uxTUpdate.Tick += new System.EventHandler(this.uxTUpdate_Tick);
            // 
            // uxSincronizarBackgroundWorker
            // 
            this.uxSincronizarBackgroundWorker.WorkerSupportsCancellation = true;
            this.uxSincronizarBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxSincronizarBackgroundWorker_DoWork);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.uxStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsMdiContainer = true;
            this.Name = "FormMain";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.uxStatusStrip.ResumeLayout(false);
            this.uxStatusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
