/*
 * The department chosen in the sale: its key and whether its services are priced without a
 * vehicle category (SinCategoria).
 */
using System;
using System.Collections;
using System.Data;
using DNet.Tools;

namespace CarWash.Entidades
{
    /// <summary>
    /// SinCategoria is loaded once, in the constructor, and both properties are read-only
    /// afterwards, so a change to the department row needs a new instance.
    /// </summary>
    class Departamento
    {
        int? _pkDepartamento;
        bool _sinCategoria;
        Database _db = new Database();

        public int? pkDepartamento
        {
            get { return _pkDepartamento; }
        }

        public bool SinCategoria
        {
            get { return _sinCategoria; }
        }

        public Departamento(int? pkDepartamento)
        {
            _pkDepartamento = pkDepartamento;
            Hashtable parametros = new Hashtable();
            parametros.Add("pkDepartamento", Database.NotNullInt(pkDepartamento));
            DataRowView departamento = _db.GetRowView("SELECT SinCategoria FROM Departamento WHERE pkDepartamento = @pkDepartamento", parametros);
            // With no matching row, or a NULL column, _sinCategoria stays false. The cast needs
            // the column to come back as a boolean.
            if (departamento != null && departamento["SinCategoria"] != DBNull.Value)
                _sinCategoria = (bool)departamento["SinCategoria"];
        }
    }
}
