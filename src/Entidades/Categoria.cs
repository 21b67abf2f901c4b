/*
 * Vehicle categories, listed for the category combo columns (pkCategoria, Nombre).
 */
using System.Data;
using DNet.Tools;

namespace CarWash.Entidades
{
    class Categoria
    {
        public static DataView ListarCombo()
        {
            return new Database().GetView("SELECT pkCategoria, Nombre FROM Categoria");
        }
    }
}
