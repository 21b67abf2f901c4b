// Stands in for Microsoft's ReportViewer control (Microsoft.Reporting.WinForms, assembly
// Microsoft.ReportViewer.WinForms). No renderer: it reads the .rdlc's report parameters and data
// sets, refuses undeclared parameters, and shows the parameters and each data source's rows with
// the report's fields in plain grids.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportViewerException : Exception
    {
        public ReportViewerException(string message) : base(message) { }
    }

    public class LocalProcessingException : ReportViewerException
    {
        public LocalProcessingException(string message) : base(message) { }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        /// <summary>
        /// The real ReportParameter keeps its values in a public Values collection that can hold
        /// several, while this stub keeps only the one string given to the constructor, and only
        /// LocalReport can read it.
        /// </summary>
        internal string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class LocalReport
    {
        private string recurso;
        private Assembly ensamblado;
        private XDocument definicion;
        private readonly Dictionary<string, string> valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public ReportDataSourceCollection DataSources { get; private set; }
        /// <summary>
        /// Stored and never read, as this stub draws no images, whereas the real LocalReport uses
        /// it to allow or refuse images the report loads from outside its own definition.
        /// </summary>
        public bool EnableExternalImages { get; set; }

        /// <summary>As the real control, the resource is looked up in the assembly that names it.</summary>
        public string ReportEmbeddedResource
        {
            get { return recurso; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                recurso = value;
                ensamblado = Assembly.GetCallingAssembly();
                definicion = null;
                valores.Clear();
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declarados = Parametros().Select(p => (string)p.Attribute("Name")).ToList();
            foreach (ReportParameter p in parameters)
            {
                if (!declarados.Contains(p.Name, StringComparer.OrdinalIgnoreCase))
                    throw new LocalProcessingException("An attempt was made to set a report parameter '" + p.Name +
                        "' that is not defined in this report (" + recurso + ").");
                valores[p.Name] = p.Value;
            }
        }

        internal XDocument Definicion()
        {
            if (definicion != null)
                return definicion;
            Stream s = null;
            foreach (Assembly a in new[] { ensamblado, Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies()))
                if (a != null && recurso != null && !a.IsDynamic && (s = a.GetManifestResourceStream(recurso)) != null)
                    break;
            if (s == null)
                throw new LocalProcessingException("The report definition for report '" + recurso + "' has not been specified.");
            using (s)
                definicion = XDocument.Load(s);
            return definicion;
        }

        internal IEnumerable<XElement> Parametros()
        {
            return Definicion().Descendants().Where(e => e.Name.LocalName == "ReportParameter");
        }

        internal IEnumerable<XElement> Elementos(XElement padre, string nombre)
        {
            return padre.Descendants().Where(e => e.Name.LocalName == nombre);
        }

        internal bool TryGetValor(string nombre, out string valor)
        {
            return valores.TryGetValue(nombre, out valor);
        }
    }

    public class ReportViewer : UserControl
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ShowToolBar = true;
            AutoScroll = true;
        }

        public LocalReport LocalReport { get; private set; }
        /// <summary>
        /// Only stored: this stub draws no toolbar at all, whereas the real ReportViewer shows or
        /// hides its toolbar by this property.
        /// </summary>
        public bool ShowToolBar { get; set; }
        /// <summary>
        /// Only stored and never read here, unlike the real control, which sizes the rendered page
        /// by this mode.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }

        public void RefreshReport()
        {
            SuspendLayout();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            try
            {
                Mostrar();
            }
            catch (LocalProcessingException e)
            {
                Agregar(new Label { Name = "Error", Text = e.Message, AutoSize = true });
            }
            ResumeLayout(true);
        }

        private void Mostrar()
        {
            LocalReport r = LocalReport;
            XDocument rdl = r.Definicion();
            List<string> textos = new List<string>();
            foreach (XElement p in r.Parametros())
            {
                string nombre = (string)p.Attribute("Name"), valor;
                if (!r.TryGetValor(nombre, out valor))
                {
                    XElement defecto = r.Elementos(p, "DefaultValue").SelectMany(d => r.Elementos(d, "Value")).FirstOrDefault();
                    if (defecto == null)
                        throw new LocalProcessingException("One or more parameters required to run the report have not been specified (" + nombre + ").");
                    valor = defecto.Value;
                }
                textos.Add(nombre + ": " + valor);
            }
            List<Control> controles = new List<Control>();
            if (textos.Count > 0)
                controles.Add(new Label { Name = "Parametros", AutoSize = true, Text = string.Join(Environment.NewLine, textos) });
            foreach (XElement ds in rdl.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                string nombre = (string)ds.Attribute("Name");
                ReportDataSource fuente = r.DataSources[nombre];
                if (fuente == null)
                    throw new LocalProcessingException("A data source instance has not been supplied for the data source '" + nombre + "'.");
                List<XElement> campos = r.Elementos(ds, "Field").ToList();
                DataGridView grid = new DataGridView
                {
                    Name = nombre,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
                };
                foreach (XElement c in campos)
                    grid.Columns.Add((string)c.Attribute("Name"), (string)c.Attribute("Name"));
                foreach (object fila in Filas(fuente.Value))
                {
                    PropertyDescriptorCollection propiedades = TypeDescriptor.GetProperties(fila);
                    grid.Rows.Add(campos.Select(c =>
                    {
                        PropertyDescriptor pd = propiedades.Find(r.Elementos(c, "DataField").First().Value, true);
                        return pd == null ? null : pd.GetValue(fila);
                    }).ToArray());
                }
                grid.Height = Math.Min(400, grid.ColumnHeadersHeight + (grid.Rows.Count + 1) * grid.RowTemplate.Height);
                controles.Add(new Label { Text = nombre, AutoSize = true });
                controles.Add(grid);
            }
            foreach (Control c in controles)
                Agregar(c);
        }

        private void Agregar(Control c)
        {
            c.Dock = DockStyle.Top;
            Controls.Add(c);
            c.BringToFront();
        }

        private static IEnumerable Filas(object valor)
        {
            IListSource lista = valor as IListSource;
            if (lista != null)
                return lista.GetList();
            return valor as IEnumerable ?? new object[0];
        }
    }
}
