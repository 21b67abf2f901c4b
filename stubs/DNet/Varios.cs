// Stand-in for the maker's DNet.Tools library (Mailer, Num2Text, RandomPassword, Config), written from the program's callers only.
using System;
using System.Globalization;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace DNet.Tools
{
    /// <summary>Envío de correo por SMTP (System.Net.Mail).</summary>
    public class Mailer
    {
        private readonly SmtpClient _cliente;
        private readonly string _usuario;

        /// <summary>Un puerto vacío o inválido es el 25.</summary>
        public Mailer(string servidor, string puerto, string usuario, string contrasenia, bool ssl)
        {
            int p;
            if (!int.TryParse(puerto, out p) || p <= 0 || p > 65535) p = 25;
            _cliente = new SmtpClient { Host = servidor, Port = p, EnableSsl = ssl };
            if (!string.IsNullOrEmpty(usuario)) _cliente.Credentials = new NetworkCredential(usuario, contrasenia);
            _usuario = usuario;
        }

        public void Send(MailMessage mensaje)
        {
            Remitente(mensaje);
            _cliente.Send(mensaje);
        }

        /// <summary>Envío en segundo plano; los errores de entrega no regresan al llamador.</summary>
        public void SendAsync(MailMessage mensaje)
        {
            Remitente(mensaje);
            _cliente.SendCompleted += (s, e) => { if (e.Error != null) TraceLog.Write(e.Error.Message); mensaje.Dispose(); };
            _cliente.SendAsync(mensaje, null);
        }

        /// <summary>Sin remitente, el mensaje sale a nombre del usuario SMTP si es un correo.</summary>
        private void Remitente(MailMessage mensaje)
        {
            if (mensaje.From == null && Validation.IsValid(Validation.ValidTypeEnum.Email, _usuario))
                mensaje.From = new MailAddress(_usuario);
        }
    }

    /// <summary>Importes en letra, como en las facturas mexicanas.</summary>
    public class Num2Text
    {
        private static readonly string[] Unidades = { "", "UN", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ",
            "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE",
            "VEINTIUN", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
        private static readonly string[] Decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
        private static readonly string[] Centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS",
            "SEISCIENTOS", "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };

        /// <summary>"116.00" da "CIENTO DIECISEIS PESOS 00/100 M.N.".</summary>
        public string MonedaAPalabras(string importe)
        {
            decimal d = decimal.Parse(importe, NumberStyles.Number, CultureInfo.InvariantCulture);
            long pesos = (long)Math.Truncate(d);
            int centavos = (int)Math.Round((d - pesos) * 100);
            string letra = pesos == 0 ? "CERO" : Letras(pesos);
            return letra + (pesos == 1 ? " PESO " : (pesos > 0 && pesos % 1000000 == 0 ? " DE PESOS " : " PESOS ")) + centavos.ToString("00") + "/100 M.N.";
        }

        private static string Letras(long n)
        {
            if (n >= 1000000)
            {
                long m = n / 1000000;
                return ((m == 1 ? "UN MILLON" : Letras(m) + " MILLONES") + " " + Letras(n % 1000000)).Trim();
            }
            if (n >= 1000)
            {
                long m = n / 1000;
                return ((m == 1 ? "" : Letras(m) + " ") + "MIL " + Letras(n % 1000)).Trim();
            }
            if (n == 100) return "CIEN";
            if (n > 100) return (Centenas[n / 100] + " " + Letras(n % 100)).Trim();
            if (n < 30) return Unidades[n];
            return Decenas[n / 10] + (n % 10 > 0 ? " Y " + Unidades[n % 10] : "");
        }
    }

    public static class RandomPassword
    {
        private static readonly Random _azar = new Random();

        /// <summary>Clave de letras y dígitos de entre minimo y maximo caracteres.</summary>
        public static string Generate(int minimo, int maximo)
        {
            const string caracteres = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";
            StringBuilder clave = new StringBuilder();
            lock (_azar)
            {
                int largo = _azar.Next(minimo, maximo + 1);
                for (int i = 0; i < largo; i++) clave.Append(caracteres[_azar.Next(caracteres.Length)]);
            }
            return clave.ToString();
        }
    }

    public class Config
    {
    }
}
