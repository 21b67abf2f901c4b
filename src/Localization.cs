/*
 * Wraps a DorvaTec.Tools.Localization that is built once over the CarWash.Mensajes resources, so
 * callers get an empty string instead of an exception when a lookup fails.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace CarWash
{
	/// <summary>
	/// Provee acceso a la localización del programa
	/// </summary>
	public static class Localization
	{
		private static DorvaTec.Tools.Localization localization;

		static Localization()
		{
			string resourceName = "CarWash.Mensajes";
			try
			{
				localization = new DorvaTec.Tools.Localization(resourceName, Assembly.GetExecutingAssembly());
			}
			catch (Exception ex)
			{
				Trace.TraceWarning("Recurso " + resourceName + ".resx no encontrado en el ensamblado.\n" + ex.Message);
			}
		}

		/// <summary>
		/// Any failure is traced and returns an empty string, including the null field left when
		/// the static constructor failed.
		/// </summary>
		public static string Get(string key)
		{
			try
			{
				return localization.Get(key);
			}
			catch (Exception ex)
			{
				Trace.TraceWarning(ex.Message);
				return string.Empty;
			}
		}
	}
}
