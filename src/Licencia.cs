/*
 * Holds the activation state in one static Cliente record and decides whether this copy is active.
 * Validar reads the email and key from user settings and a stored audit date from isolated
 * storage. Before that date it trusts the settings; on or after it, it asks the activation web
 * service, keyed by email and MAC address. Activar registers with that service, and on success it
 * replaces the record and stores the new audit date for later Validar calls.
 */
using System;
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Net.NetworkInformation;
using System.Reflection;
using CarWash.Properties;
using DNet.Tools;
using CarWash.ActivationServiceReferente;

namespace CarWash
{
    internal class Licencia
    {
        public enum TipoLicencia
        {
            Demo,
            Express,
            Adicional
        }

        public static class EnumTipoVersion
        {
            public const int Version = 1;
        }

        /// <summary>
        /// Shared by every caller; the static constructor sets FechaAuditoria to today, so with no
        /// stored date Validar goes online.
        /// </summary>
        private static ActivationServiceReferente.Cliente _cliente;

        public static ActivationServiceReferente.Cliente Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
            }
        }

        static Licencia()
        {
            _cliente = new ActivationServiceReferente.Cliente();
            _cliente.FechaAuditoria = DateTime.Today;
        }

        /// <summary>
        /// Throws ApplicationException when the connection string is empty. When no email is saved
        /// it returns before any date check or service call.
        /// </summary>
        public static void Validar()
        {
            string fechaLocal = string.Empty;

            //Se lee del user.config
            Settings.Default.Reload();

            _cliente.Email = Settings.Default.Email;
            _cliente.ClaveActivacion = Settings.Default.ClaveActivacion;

            if (Settings.Default.CarWashMainConnection == string.Empty)
            {
                throw new ApplicationException("No hay cadena de configuracion!. Reinstale el software o consulte su proveedor."); 
            }

            //Se lee el archivo local
            try
            {
                // Any failure here, a missing file included, leaves fechaLocal empty, so the audit
                // date keeps its current value.
                IsolatedStorageFileStream isfs = new IsolatedStorageFileStream("elbedex.key", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader sr = new System.IO.StreamReader(isfs);
                fechaLocal = sr.ReadLine();
                sr.Close();
            }
            catch (Exception)
            {
            }

            //Si no tiene email es porque no esta activado.
            if (_cliente.Email == String.Empty)
            {
                return;
            }

            //Si tiene email, significa que si esta activado.
            //Ajustar el cliente local con la fecha leida del archivo local
            DateTime fechaAudit;
            if (fechaLocal != String.Empty)
            {
                // Activar writes the date in UTC "u" format, so it is parsed as universal time
                // here.
                if (DateTime.TryParse(fechaLocal, CultureInfo.CurrentCulture, DateTimeStyles.AssumeUniversal, out fechaAudit))
                {
                    _cliente.FechaAuditoria = fechaAudit;
                }
                else
                {
                    _cliente.FechaActivacion = DateTime.Today;
                }
            }

            Settings.Default.Reload();
            // Offline only while today is strictly before the audit date; on that day and after,
            // every call asks the service.
            if (DateTime.Today < _cliente.FechaAuditoria)
            {
                _cliente.CopiaActiva = true;
                // The license type comes from settings, converted through NotNullInt.
                _cliente.TipoLicencia = Database.NotNullInt(Settings.Default.TipoLicencia);
            }
            else
            {
                ActivationServiceSoapClient validadorInternet = new ActivationServiceSoapClient();
                // The service's answer sets CopiaActiva; errors from the call reach the caller.
                _cliente.CopiaActiva = validadorInternet.ValidarLicencia(_cliente.Email, Misc.FindMACAddress());
            }
        }

        /// <summary>
        /// A null reply leaves both the static record and the stored file as they were; an error
        /// while writing the file is only traced.
        /// </summary>
        public static void Activar(string nombre, string email, string telefono)
        {
            ActivationServiceSoapClient activador = new ActivationServiceSoapClient();
            ActivationServiceReferente.Cliente cliente = activador.ActivarLicencia(nombre, email, telefono, Settings.Default.ClaveActivacion, Misc.FindMACAddress(), Assembly.GetExecutingAssembly().GetName().Version.ToString());

            if(cliente != null)
            {
                _cliente = cliente;
                try
                {
                    IsolatedStorageFileStream isfs = new IsolatedStorageFileStream("elbedex.key", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(isfs);
                    // Written in UTC with the "u" pattern so that Validar's AssumeUniversal parse
                    // reads back the same moment.
                    sw.WriteLine(_cliente.FechaAuditoria.ToUniversalTime().ToString("u"));
                    sw.Close();
                }
                catch (Exception ex)
                {
                    TraceLog.Write(ex.Message);
                }
            }
        }
    }
}
