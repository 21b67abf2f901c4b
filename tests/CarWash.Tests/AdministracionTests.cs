using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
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
        static int Insertar(string sql, params object[] valores)
        {
            Hashtable p = new Hashtable();
            for (int i = 0; i < valores.Length; i++) p.Add("p" + i, valores[i]);
            return Database.NotNullInt(new Database().GetOne(sql + "; select SCOPE_IDENTITY()", p));
        }

        static string Unico()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        // Answers a file dialog (Mono's own form) with the given path.
        static Func<Form, DialogResult> Archivo(FileDialog dialogo, string ruta)
        {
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
            string ruta = Path.Combine(Path.GetTempPath(), "clientes" + Unico() + ".xlsx");
            using (var paquete = new ExcelPackage(new FileInfo(ruta)))
            {
                ExcelWorksheet hoja = paquete.Workbook.Worksheets.Add("Clientes");
                hoja.Cells[1, 1].Value = "Codigo";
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
            string n = Unico(), convenio = "Conv'" + n;
            int pkConvenio = Insertar("insert into Convenio (Nombre, CodigoBarra) values (@p0, @p1)", convenio, "CV" + n);
            string ruta = Hoja(
                new object[] { 1, "A" + n, 2, convenio, 5, "Ana " + n, 6, "AAA010101AAA", 7, "ana@correo.mx", 8, "5551234", 11, "15/07", 16, 25m },
                new object[] { 1, "B" + n, 5, "Beto " + n, 7, "no es correo", 11, "31/02" });
            using (var main = new FormMain())
            using (new Dialogos(Archivo(Programa.Campo<OpenFileDialog>(main, "openFileDialog1"), ruta)))
                Programa.Click(main, "importarClientesToolStripMenuItem_Click");

            var ana = new Database().GetRowView("select * from Cliente where CodigoBarra = 'A" + n + "'");
            Assert.Equal("Ana " + n, ana["Nombre"]);
            Assert.Equal(pkConvenio, ana["fkConvenio"]);
            Assert.Equal("ana@correo.mx", ana["Email"]);
            Assert.Equal("15/07", ana["Cumpleanios"]);
            Assert.Equal(25m, ana["SpaPesos"]);
            Assert.Equal(false, ana["FueSincronizado"]);
            var beto = new Database().GetRowView("select * from Cliente where CodigoBarra = 'B" + n + "'");
            Assert.Equal(DBNull.Value, beto["Email"]);
            Assert.Equal(DBNull.Value, beto["Cumpleanios"]);
            Assert.Equal(DBNull.Value, beto["fkConvenio"]);

            // The rejected birthday is noted in the error log that FormErrores shows.
            using (var main = new FormMain())
            {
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
            string ruta = Hoja(new object[] { 1, "C" + n, 5, "Carla " + n }, new object[] { 1, "D" + n, 2, "No existe " + n, 5, "Dora " + n });
            using (var main = new FormMain())
                Assert.ThrowsAny<Exception>(() => main.ImportarClientes(ruta));
            Assert.Equal("0", Programa.Uno("select count(*) from Cliente where CodigoBarra in ('C" + n + "', 'D" + n + "')"));
        }

        [Fact]
        public void BitacorasDeAuditoriaYErrores()
        {
            Programa.Entrar();
            string n = Unico();
            int pk = Insertar("insert into Cliente (Nombre, FueBorrado) values (@p0, 0)", "Eva" + n);
            new Auditoria().EscribirRenglon("Se borro un cliente ", new Database().GetRowView("select * from Cliente where pkCliente = " + pk));
            TraceLog.Write("Falla de prueba " + n);
            using (var main = new FormMain())
            {
                Programa.Click(main, "auditoriaToolStripMenuItem_Click");
                Programa.Click(main, "uxMenuItemBitacoraErrores_Click");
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
                    Assert.Equal(2, d.Vistos.Count);
                }
                Assert.Contains("Nombre:Eva" + n, new Auditoria().Reporte());
                Assert.Contains("Falla de prueba " + n, textoErrores.Text);

                using (new Dialogos(Dialogos.Responder(DialogResult.Yes), Dialogos.Responder(DialogResult.Yes)))
                {
                    Programa.Click(auditoria, "uxBorrar_Click");
                    Programa.Click(errores, "uxBorrar_Click");
                }
                Assert.Equal("Aun no hay ningun evento de seguridad", textoAuditoria.Text);
                Assert.StartsWith("Log de errores vacio", textoErrores.Text);
            }
        }
    }
}
