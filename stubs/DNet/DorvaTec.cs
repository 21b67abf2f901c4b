// Stand-in for the maker's DorvaTec.Tools library, DNet.Licencia and DNet.Extentions, written from the program's callers only.
using System.Reflection;
using System.Resources;

namespace DorvaTec.Tools
{
    /// <summary>Textos de los recursos incrustados del programa (p. ej. CarWash.Mensajes).</summary>
    public class Localization
    {
        private readonly ResourceManager _recursos;

        public Localization(string nombreBase, Assembly ensamblado)
        {
            _recursos = new ResourceManager(nombreBase, ensamblado);
        }

        /// <summary>El texto de la llave; "" si no existe.</summary>
        public string Get(string llave)
        {
            return _recursos.GetString(llave) ?? "";
        }
    }

    /// <summary>Tipos de licencia, como enteros para compararse con Cliente.TipoLicencia.</summary>
    public static class LicenseType
    {
        public const int Demo = 0;
    }

    public static class Misc
    {
        public static void MessageError(string texto) { DNet.Tools.Misc.MessageError(texto); }
    }
}

namespace DNet.Licencia
{
    internal static class Licencias { }
}

namespace DNet.Extentions
{
    internal static class Extensiones { }
}
