/*
 * Keeps an audit trail of data changes in a text file, and can read that file back or delete it.
 * The path is fixed when the object is built. Each write opens the file in append mode and writes
 * a localized header line with the current principal's name, the date and the time. It then writes
 * the row or rows as "column:value, " pairs and closes the file. Reporte and Borrar catch every
 * exception and only trace it, so their callers never get an I/O error.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CarWash
{
    public class Auditoria
    {
        /// <summary>
        /// Set once by the constructor; every method reads and writes this one path.
        /// </summary>
        private string _rutaBitacora = string.Empty;

        public Auditoria()
        {
            // Resolved against Environment.CurrentDirectory when the object is created, so the
            // file follows the working directory at that moment; e.g. directory /srv and product
            // name P give /srv/P.auditoria.txt.
            _rutaBitacora = Environment.CurrentDirectory + Path.AltDirectorySeparatorChar + Application.ProductName + ".auditoria.txt";
        }

        /// <summary>
        /// Returns the whole file as one string, or the fixed placeholder text when the read fails
        /// for any reason, a missing file included.
        /// </summary>
        public string Reporte()
        {
            string report = "Aun no hay ningun evento de seguridad";
            try
            {
                report = File.ReadAllText(_rutaBitacora);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return report;
        }

        /// <summary>
        /// Failures go only to TraceLog; File.Delete on a file that does not exist does not throw.
        /// </summary>
        public void Borrar()
        {
            try
            {
                File.Delete(_rutaBitacora);
            }
            catch (Exception ex)
            {
                DNet.Tools.TraceLog.Write(ex.Message);
            }
        }

        /// <summary>
        /// The header format comes from the "mensajeAuditoriaEscribirRenglon" resource and gets the
        /// message, the user, the date and the time as {0} to {3}. AppendText is called before the
        /// try, so a failure to open the file reaches the caller.
        /// </summary>
        public void EscribirRenglon(string mensaje, DataRowView renglon)
        {
            StreamWriter sw = File.AppendText(_rutaBitacora);
            // The finally closes the writer whether or not the write failed, which releases the
            // file for the next append.
            try
            {
                try
                {
                    sw.WriteLine(string.Format(Localization.Get("mensajeAuditoriaEscribirRenglon"), mensaje, Thread.CurrentPrincipal.Identity.Name, DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString()));
                    // Walks the columns of the view's underlying table, not only the columns on
                    // screen, and reads each value through the row view.
                    foreach (DataColumn columna in renglon.DataView.Table.Columns)
                    {
                        sw.Write(columna.ColumnName + ":" + renglon[columna.ColumnName] + ", ");
                    }
                    // Ends the line of pairs; the last pair keeps its trailing ", ".
                    sw.WriteLine(string.Empty);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Must run before the table's changes are accepted, because it logs only pending rows.
        /// With no pending rows GetChanges returns null, the loop throws, and the inner catch
        /// traces it, so only the header line is written.
        /// </summary>
        public void Grabar(DataTable tabla)
        {
            try
            {

                StreamWriter sw = File.AppendText(_rutaBitacora);
                try
                {
                    sw.WriteLine(string.Format(Localization.Get("mensajeAuditoriaGrabar"), tabla.TableName, Thread.CurrentPrincipal.Identity.Name, DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString()));
                    DataTable changes = tabla.GetChanges();
                    foreach (DataRow renglon in changes.Rows)
                    {
                        // Prefixes each row with its state name, e.g. "Modified: ".
                        sw.Write(renglon.RowState.ToString() + ": ");
                        switch (renglon.RowState)
                        {
                            // A deleted row has no current version, so only its original values
                            // can be read.
                            case DataRowState.Deleted :
                                foreach (DataColumn columna in tabla.Columns)
                                {
                                    sw.Write(columna.ColumnName + ":" + renglon[columna.ColumnName, DataRowVersion.Original] + ", ");
                                }
                                break;
                            // Writes the old and the new value of each column, e.g. "Total:50 -->
                            // 60, ", including columns that did not change.
                            case DataRowState.Modified :
                                foreach (DataColumn columna in tabla.Columns)
                                {
                                    sw.Write(columna.ColumnName + ":" + renglon[columna.ColumnName, DataRowVersion.Original] + " --> " + renglon[columna.ColumnName] + ", ");
                                }
                                break;
                            // Covers added rows, which have no original version, so their current
                            // values are written.
                            default:
                                foreach (DataColumn columna in tabla.Columns)
                                {
                                    sw.Write(columna.ColumnName + ":" + renglon[columna.ColumnName] + ", ");
                                }
                                break;
                        }
                        sw.WriteLine(string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
                finally
                {
                    // Closes the writer even after a write error; the outer catch traces any
                    // failure to open the file.
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
    }
}
