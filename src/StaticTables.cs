/*
 * Fixed lists for combo boxes that have no table of their own: user roles, days of the week and
 * hours of the day. Each call builds a new table, so two combos never share one position.
 */
using System;
using System.Data;

namespace CarWash
{
    public static class StaticTables
    {
        /// <summary>
        /// pkRol is the Seguridad.Roles number that Usuario.fkRol stores.
        /// </summary>
        public static DataTable Roles()
        {
            DataTable dt = new DataTable("Rol");
            dt.Columns.Add("pkRol", typeof(int));
            dt.Columns.Add("Nombre", typeof(string));
            foreach (Seguridad.Roles rol in Enum.GetValues(typeof(Seguridad.Roles)))
                dt.Rows.Add((int)rol, rol.ToString());
            return dt;
        }

        /// <summary>
        /// pkDiaSemana is (int)DayOfWeek: 0 = Domingo ... 6 = Sábado.
        /// </summary>
        public static DataTable DiasSemana()
        {
            string[] dias = { "Domingo", "Lunes", "Martes", "Miércoles", "Jueves", "Viernes", "Sábado" };
            DataTable dt = new DataTable("DiaSemana");
            dt.Columns.Add("pkDiaSemana", typeof(int));
            dt.Columns.Add("Nombre", typeof(string));
            for (int i = 0; i < dias.Length; i++)
                dt.Rows.Add(i, dias[i]);
            return dt;
        }

        /// <summary>
        /// pkHora is the time of day on 1900-01-01, the value a datetime column holding only a
        /// time gives back, so a stored HoraInicio/HoraFinal re-selects its item.
        /// </summary>
        public static DataTable Horas()
        {
            DataTable dt = new DataTable("Hora");
            dt.Columns.Add("pkHora", typeof(DateTime));
            dt.Columns.Add("Nombre", typeof(string));
            for (int h = 0; h < 24; h++)
                dt.Rows.Add(new DateTime(1900, 1, 1, h, 0, 0), h.ToString("00") + ":00");
            return dt;
        }
    }
}
