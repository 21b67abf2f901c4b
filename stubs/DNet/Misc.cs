// Stand-in for the maker's DNet.Tools library (Misc, Validation, Format, TraceLog), written from the program's callers only.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DNet.Tools
{
    public static class Misc
    {
        public static void MessageError(string texto) { MessageBox.Show(texto, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        public static void MessageInfo(string texto) { MessageBox.Show(texto, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        public static void MessageStop(string texto) { MessageBox.Show(texto, "Alto", MessageBoxButtons.OK, MessageBoxIcon.Stop); }

        public static void MessageWarn(string texto) { MessageBox.Show(texto, "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        /// <summary>Hay alguna interfaz de red activa.</summary>
        public static bool CheckConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>El host del url responde a ping o acepta una conexión TCP en su puerto.</summary>
        public static bool CheckConnection(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                IPAddress ip = Dns.GetHostAddresses(uri.Host).First();
                try
                {
                    using (Ping ping = new Ping())
                        if (ping.Send(ip, 3000).Status == IPStatus.Success) return true;
                }
                catch (Exception) { }
                using (TcpClient tcp = new TcpClient())
                    return tcp.ConnectAsync(ip, uri.Port).Wait(3000) && tcp.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>MAC de la primera interfaz activa que no es loopback; "" si no hay.</summary>
        public static string FindMACAddress()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        /// <summary>Pasa la edición pendiente del grid a su fuente de datos.</summary>
        public static void EndCurrentEdit(DataGridView grid)
        {
            if (grid == null) return;
            grid.EndEdit();
            if (grid.DataSource != null && grid.BindingContext != null)
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
        }

        /// <summary>Escribe row[Tag] en cada control (recorriendo contenedores) cuyo Tag es una columna.</summary>
        public static void SetFormCollection(DataRowView row, Control.ControlCollection controles)
        {
            foreach (Control c in controles)
            {
                string columna = c.Tag as string;
                if (!string.IsNullOrEmpty(columna) && row.Row.Table.Columns.Contains(columna))
                {
                    object valor = row[columna];
                    if (c is CheckBox) ((CheckBox)c).Checked = Database.NotNull(valor) == bool.TrueString || Database.NotNullInt(valor) != 0;
                    else if (c is DateTimePicker) { if (!(valor is DBNull)) ((DateTimePicker)c).Value = Convert.ToDateTime(valor); }
                    else if (c is NumericUpDown)
                    {
                        NumericUpDown n = (NumericUpDown)c;
                        n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, Database.NotNullDec(valor)));
                    }
                    else if (c is ComboBox && ((ComboBox)c).DataSource != null)
                    {
                        // Un combo enlazado a datos no siempre acepta -1 a la primera.
                        if (valor is DBNull) ((ComboBox)c).SelectedIndex = ((ComboBox)c).SelectedIndex = -1;
                        else ((ComboBox)c).SelectedValue = valor;
                    }
                    else if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList)
                        ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact(Database.NotNull(valor));
                    else c.Text = Database.NotNull(valor);
                }
                if (c.HasChildren) SetFormCollection(row, c.Controls);
            }
        }

        /// <summary>Tag → valor como texto de cada control con Tag (recorriendo contenedores).</summary>
        public static NameValueCollection GetNameValueCollection(Control.ControlCollection controles)
        {
            NameValueCollection valores = new NameValueCollection();
            Recolectar(controles, valores);
            return valores;
        }

        private static void Recolectar(Control.ControlCollection controles, NameValueCollection valores)
        {
            foreach (Control c in controles)
            {
                string columna = c.Tag as string;
                if (!string.IsNullOrEmpty(columna))
                {
                    string valor;
                    if (c is CheckBox) valor = ((CheckBox)c).Checked.ToString();
                    else if (c is DateTimePicker) valor = ((DateTimePicker)c).Value.ToString();
                    else if (c is NumericUpDown) valor = ((NumericUpDown)c).Value.ToString();
                    else if (c is ComboBox && ((ComboBox)c).DataSource != null) valor = Database.NotNull(((ComboBox)c).SelectedValue);
                    else valor = c.Text;
                    valores[columna] = valor;
                }
                if (c.HasChildren) Recolectar(c.Controls, valores);
            }
        }
    }

    public class Validation
    {
        public enum ValidTypeEnum { Email, RFC, Money, MONEY, Decimal, DECIMAL, REAL, TEXT, TYPE_NUMBER, kDecimal, Cantidad }

        /// <summary>El texto tiene la forma del tipo; vacío solo vale con permiteVacio.</summary>
        public static bool IsValid(ValidTypeEnum tipo, string texto, bool permiteVacio = false)
        {
            if (string.IsNullOrWhiteSpace(texto)) return permiteVacio;
            decimal d;
            double r;
            switch (tipo)
            {
                case ValidTypeEnum.Email:
                    return Regex.IsMatch(texto.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
                case ValidTypeEnum.RFC:
                    return Regex.IsMatch(texto.Trim(), @"^[A-ZÑ&]{3,4}\d{6}[A-Z\d]{3}$", RegexOptions.IgnoreCase);
                case ValidTypeEnum.Money:
                case ValidTypeEnum.MONEY:
                case ValidTypeEnum.TYPE_NUMBER:
                case ValidTypeEnum.Cantidad:
                    return decimal.TryParse(texto, NumberStyles.Currency, CultureInfo.CurrentCulture, out d);
                case ValidTypeEnum.REAL:
                    return double.TryParse(texto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out r);
                case ValidTypeEnum.TEXT:
                    return true;
                default:
                    return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
            }
        }

        /// <summary>El valor cumple la expresión regular; vacío solo vale con permiteVacio.</summary>
        public bool Special(string valor, string patron, bool permiteVacio)
        {
            if (string.IsNullOrEmpty(valor)) return permiteVacio;
            return Regex.IsMatch(valor, patron);
        }
    }

    public static class Format
    {
        /// <summary>Importe como moneda de la cultura actual; un texto se lee con CleanMoney.</summary>
        public static string Currency(object valor)
        {
            decimal d = valor is string ? Database.CleanMoney((string)valor) : Database.NotNullDec(valor);
            return d.ToString("C", CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Bitácora de errores: el archivo que muestra FormErrores, junto al ejecutable
    /// (nombre en minúsculas sin ".exe" + "soft.exe.log.txt").
    /// </summary>
    public static class TraceLog
    {
        private static readonly object _candado = new object();

        public static void Write(string mensaje)
        {
            try
            {
                string archivo = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(Application.ExecutablePath).ToLower().Replace(".exe", "") + "soft.exe.log.txt");
                lock (_candado)
                {
                    File.AppendAllText(archivo, DateTime.Now.ToString() + " " + mensaje + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }
    }
}
