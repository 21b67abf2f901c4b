// Joins the program's pieces for the tests as FormMain does behind the licence check: the
// connection (VerificarBaseDeDatos), the login (Seguridad.Registrar), the forms' own handlers,
// and answers to the modal dialogs they open.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CarWash.Properties;
using DNet.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CarWash.Tests
{
    static class Programa
    {
        static bool _iniciado;

        public static void Iniciar()
        {
            if (_iniciado) return;
            WindowsFormsSynchronizationContext.AutoInstall = false; // as Program.Main
            // Under Mono the test host does not hand its config to the settings provider.
            Settings.Default["CarWashMainConnection"] = Environment.GetEnvironmentVariable("CARWASH_CONEXION")
                ?? ConfigurationManager.ConnectionStrings["CarWash.Properties.Settings.CarWashMainConnection"].ConnectionString;
            Settings.Default.Impresora = "PDF";
            Settings.Default.SmtpServer = "127.0.0.1";
            Settings.Default.SmtpPort = "2525";
            using (var main = new FormMain())
                Llamar(main, "VerificarBaseDeDatos");
            _iniciado = true;
        }

        public static void Entrar(string usuario = "admin", string contrasenia = "dotnet")
        {
            Iniciar();
            new Seguridad().Registrar(usuario, contrasenia);
        }

        /// <summary>
        /// Shows the main form behind the licence check, so that the forms its menus open are shown
        /// as a user sees them: its Load (licence, database check, login) is left out, as Iniciar
        /// and Entrar have done those.
        /// </summary>
        public static void Mostrar(FormMain main)
        {
            var eventos = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component)
                .GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            object carga = typeof(Form).GetField("LoadEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            eventos.RemoveHandler(carga, eventos[carga]);
            main.Show();
        }

        public static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            Type tipo = objeto as Type ?? objeto.GetType();
            MethodInfo m = tipo.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == metodo && x.GetParameters().Length == argumentos.Length);
            try { return m.Invoke(objeto is Type ? null : objeto, argumentos); }
            catch (TargetInvocationException ex) { throw new Exception(ex.InnerException.Message, ex.InnerException); }
        }

        public static void Click(object form, string manejador)
        {
            Llamar(form, manejador, null, EventArgs.Empty);
        }

        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(objeto);
        }

        /// <summary>Inserts a row for the test's own data (values as @p0, @p1, …) and gives its identity.</summary>
        public static int Insertar(string sql, params object[] valores)
        {
            return Database.NotNullInt(Uno(sql + "; select SCOPE_IDENTITY()", valores));
        }

        /// <summary>Fills and accepts uxFormRegistro, as a user logs in or authorises.</summary>
        public static Func<Form, DialogResult> Login(string usuario = "admin", string contrasenia = "dotnet")
        {
            return f =>
            {
                Campo<TextBox>(f, "uxTextBoxUsuario").Text = usuario;
                Campo<TextBox>(f, "uxTextBoxContrasenia").Text = contrasenia;
                Campo<Button>(f, "uxIngresar").PerformClick();
                return DialogResult.None;
            };
        }

        /// <summary>Whether every column is as wide as its widest cell, so the user reads each value whole.</summary>
        public static bool Enteras(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .All(c => c.OwningColumn.Width > TextRenderer.MeasureText(Convert.ToString(c.FormattedValue), grid.Font).Width);
        }

        /// <summary>The first value of the query, its values passed as @p0, @p1, ….</summary>
        public static string Uno(string sql, params object[] valores)
        {
            var parametros = new System.Collections.Hashtable();
            for (int i = 0; i < valores.Length; i++) parametros.Add("p" + i, valores[i]);
            return new Database().GetOne(sql, parametros);
        }
    }

    /// <summary>
    /// Answers the modal dialogs (message boxes and forms) that open while it lives, in order: each
    /// answer may fill the form and gives its DialogResult (None leaves the form to close itself).
    /// Unanswered dialogs get OK. Vistos keeps each dialog's caption and message.
    /// </summary>
    sealed class Dialogos : IDisposable
    {
        readonly Timer _timer = new Timer { Interval = 150 };
        readonly Queue<Func<Form, DialogResult>> _respuestas;
        readonly HashSet<Form> _atendidos = new HashSet<Form>();
        public readonly List<string> Vistos = new List<string>();

        public Dialogos(params Func<Form, DialogResult>[] respuestas)
        {
            _respuestas = new Queue<Func<Form, DialogResult>>(respuestas);
            _timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || _atendidos.Contains(f)) continue;
                    // Mono keeps a form's DialogResult from its last showing: a form counts as
                    // answered until it is hidden again.
                    _atendidos.Add(f);
                    f.VisibleChanged += Oculto;
                    FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Vistos.Add(f.Text + "|" + (texto == null ? f.GetType().Name : texto.GetValue(f)));
                    Func<Form, DialogResult> respuesta = _respuestas.Count > 0 ? _respuestas.Dequeue() : Responder(DialogResult.OK);
                    // Answered from the message loop, so that a dialog the answer opens is answered too;
                    // in the thread's own context, as a click is, so that a login's principal stays.
                    var sinContexto = System.Threading.ExecutionContext.SuppressFlow();
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        DialogResult r = respuesta(f);
                        if (r != DialogResult.None) f.DialogResult = r;
                    });
                    sinContexto.Undo();
                }
            };
            _timer.Start();
        }

        void Oculto(object sender, EventArgs e)
        {
            Form f = (Form)sender;
            if (f.Visible) return;
            f.VisibleChanged -= Oculto;
            _atendidos.Remove(f);
        }

        public static Func<Form, DialogResult> Responder(DialogResult r)
        {
            return f => r;
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
