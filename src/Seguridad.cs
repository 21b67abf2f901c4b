/*
 * Checks a login and password against the active rows of the Usuario table. Registrar makes that
 * user the thread's principal; AutorizarUsuario only returns the authorizer's role and key. Roles
 * are cumulative: a user reports its own role name and every lower one, so the menus and checks
 * that test a single role name also open for the higher roles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Security.Principal;
using System.Threading;
using DNet.Tools;

namespace CarWash
{
    public class Seguridad
    {
        /// <summary>
        /// Lowest to highest; the rights checks compare the numbers. Usuario.fkRol holds the
        /// number (Socio = 4 is the seeded admin).
        /// </summary>
        public enum Roles
        {
            Camarista,
            Cajero,
            Supervisor,
            Gerente,
            Socio
        }

        private Database db = new Database();
        private int _usuarioID;

        public int UsuarioID
        {
            get { return _usuarioID; }
        }

        public void Registrar(string usuario, string contrasenia)
        {
            Roles rol = Validar(usuario, contrasenia, "usuarioInvalido");
            List<string> roles = new List<string>();
            foreach (Roles r in Enum.GetValues(typeof(Roles)))
                if (r <= rol) roles.Add(r.ToString());
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(usuario), roles.ToArray());
        }

        public Roles AutorizarUsuario(string usuario, string contrasenia)
        {
            return Validar(usuario, contrasenia, "noAutorizacion");
        }

        public void CambiarContrasenia(int pkUsuario, string contrasenia)
        {
            NameValueCollection valores = new NameValueCollection();
            valores.Add("pkUsuario", pkUsuario.ToString());
            valores.Add("Contrasenia", contrasenia);
            db.QuickUpdate("Usuario", valores);
        }

        private Roles Validar(string usuario, string contrasenia, string mensaje)
        {
            Hashtable parametros = new Hashtable();
            parametros.Add("usuario", usuario);
            parametros.Add("contrasenia", contrasenia);
            DataRowView rv = db.GetRowView("SELECT pkUsuario, fkRol FROM Usuario WHERE Usuario = @usuario AND Contrasenia = @contrasenia AND EstaActivo = 1", parametros);
            if (rv == null)
                throw new CarWashException(Localization.Get(mensaje));
            _usuarioID = Database.NotNullInt(rv["pkUsuario"]);
            return (Roles)Database.NotNullInt(rv["fkRol"]);
        }
    }
}
