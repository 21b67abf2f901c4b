/*
 * Exposes the car-wash app's configuration as typed properties on the .NET application settings
 * system. Every form reads and writes them through one shared, synchronized instance reached via
 * Settings.Default. Each property forwards to the base class's string-keyed indexer and casts the
 * stored object to its declared type. When a value is first read, it comes from the config file,
 * or, if absent there, from converting the attribute's default text into that type.
 * Application-scoped properties have no setter and come only from the application config.
 * User-scoped ones can be assigned, but a change stays in memory until Save is called on the base
 * class.
 */
namespace CarWash.Properties {
    
    
    /// <summary>
    /// Internal and sealed, so it is reached only from this assembly and only through Default.
    /// Deriving from ApplicationSettingsBase supplies the string indexer, config loading, Save,
    /// Reload and Reset that every property below depends on. The key string in each accessor must
    /// match its property name exactly, or the indexer lookup fails with
    /// SettingsPropertyNotFoundException.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once, when the type is first used. Synchronized wraps the instance so that reads
        /// and writes through the indexer from different threads are serialized. The cast back to
        /// Settings is needed because Synchronized returns the base type. All callers share this
        /// single object, so a value assigned on one form is immediately seen by every other form.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// The sole access point, returning the same synchronized instance on every call, so Save
        /// called through it writes whatever any caller has changed.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Mono writes the settings never assigned as empty values: each is assigned before saving.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty p in this.Properties) {
                this[p.Name] = this[p.Name];
            }
            base.Save();
        }
        
        /// <summary>
        /// Application-scoped with no setter, so it cannot change at run time through this class
        /// and Save never writes it; it is edited only in the application config. The
        /// ConnectionString special setting marks the value as a connection string. The default
        /// attaches a database file from the |DataDirectory| folder to a local SQL Server Express
        /// user instance, using Windows authentication and a 30-second connect timeout. The two
        /// adjacent literals join into one string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=(local)\\SQLEXPRESS;AttachDbFilename=|DataDirectory|Elbedex.mdf;Integ" +
            "rated Security=True;Connect Timeout=30;User Instance=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string CarWashMainConnection {
            get {
                return ((string)(this["CarWashMainConnection"]));
            }
        }
        
        /// <summary>
        /// User-scoped boolean whose default comes from converting the text False. Assigning it
        /// changes only the in-memory value until Save runs, so a restart without saving brings
        /// back the previous value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NoMostrarInicioWeb {
            get {
                return ((bool)(this["NoMostrarInicioWeb"]));
            }
            set {
                this["NoMostrarInicioWeb"] = value;
            }
        }
        
        /// <summary>
        /// Read-only application flag, false unless the application config file supplies another
        /// value. Code cannot switch it on while running.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Sincronizacion {
            get {
                return ((bool)(this["Sincronizacion"]));
            }
        }
        
        /// <summary>
        /// Read-only application flag that, unlike its neighbours, defaults to true. Code testing
        /// it therefore takes the enabled path unless the application config sets it to False.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CFDI {
            get {
                return ((bool)(this["CFDI"]));
            }
        }

        /// <summary>
        /// Fixed for the life of the install: there is no setter, so only the application config
        /// can turn it on, and by default it reads false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Convenios {
            get {
                return ((bool)(this["Convenios"]));
            }
        }
        /// <summary>
        /// User-scoped string with an empty default, so a value that was never assigned reads back
        /// as an empty string rather than null. Code looking for an unset value must test for
        /// empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NominaEmpleadoPeriodo {
            get {
                return ((string)(this["NominaEmpleadoPeriodo"]));
            }
            set {
                this["NominaEmpleadoPeriodo"] = value;
            }
        }
        
        /// <summary>
        /// User-scoped switch defaulting to false. It is stored separately from
        /// CodigoAbrirCajonDinero, which keeps its own value whether this flag is on or off.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CajonDeDinero {
            get {
                return ((bool)(this["CajonDeDinero"]));
            }
            set {
                this["CajonDeDinero"] = value;
            }
        }
        
        /// <summary>
        /// Per-user text with an empty default. Because it is user-scoped, each Windows account
        /// gets its own saved copy, so a value saved under one login is not seen under another.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClaveActivacion {
            get {
                return ((string)(this["ClaveActivacion"]));
            }
            set {
                this["ClaveActivacion"] = value;
            }
        }
        
        /// <summary>
        /// User-scoped flag defaulting to false. Being writable, it can be changed at run time and
        /// then persisted with Save.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SoloEvaluacion {
            get {
                return ((bool)(this["SoloEvaluacion"]));
            }
            set {
                this["SoloEvaluacion"] = value;
            }
        }
        
        /// <summary>
        /// Empty-string default. It holds something only after a setter call, and lasts beyond the
        /// session only after Save.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Nombre {
            get {
                return ((string)(this["Nombre"]));
            }
            set {
                this["Nombre"] = value;
            }
        }
        
        /// <summary>
        /// Empty by default. It is filled only when code assigns it, and reads back empty on a
        /// fresh install.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UltimoEstado {
            get {
                return ((string)(this["UltimoEstado"]));
            }
            set {
                this["UltimoEstado"] = value;
            }
        }
        
        /// <summary>
        /// Decimal, so the default text 13 converts to exactly 13m with no binary floating-point
        /// rounding. As an exchange rate, an amount of 20 multiplied by the default gives exactly
        /// 260. The unboxing cast on read works because the declared property type controls how the
        /// stored value is converted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13")]
        public decimal TipoCambio {
            get {
                return ((decimal)(this["TipoCambio"]));
            }
            set {
                this["TipoCambio"] = value;
            }
        }
        
        /// <summary>
        /// String with an empty default. It is stored and saved independently of the NoLogo flag,
        /// so changing one never alters the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Logo {
            get {
                return ((string)(this["Logo"]));
            }
            set {
                this["Logo"] = value;
            }
        }

        /// <summary>
        /// A comma-separated list kept as one string rather than an array. Whatever uses it must
        /// split on commas and convert each item itself. The default has three items, and saving a
        /// different list replaces the whole string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("27,112,0")]
        public string CodigoAbrirCajonDinero {
            get {
                return ((string)(this["CodigoAbrirCajonDinero"]));
            }
            set {
                this["CodigoAbrirCajonDinero"] = value;
            }
        }
        
        /// <summary>
        /// The only user-scoped flag here whose default is true. Without a saved change it reads
        /// true, and setting it to false lasts past the session only after Save.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReimpresionRequiereAutorizacion {
            get {
                return ((bool)(this["ReimpresionRequiereAutorizacion"]));
            }
            set {
                this["ReimpresionRequiereAutorizacion"] = value;
            }
        }
        
        /// <summary>
        /// Empty by default, so until a name is saved, code reading it receives an empty string
        /// rather than a printer name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Impresora {
            get {
                return ((string)(this["Impresora"]));
            }
            set {
                this["Impresora"] = value;
            }
        }
        
        /// <summary>
        /// Free text with a fixed default shown until replaced. Being user-scoped, a header saved
        /// by one Windows user is not seen by another.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ElbeDex Express 1.11")]
        public string EncabezadoTicket {
            get {
                return ((string)(this["EncabezadoTicket"]));
            }
            set {
                this["EncabezadoTicket"] = value;
            }
        }
        
        /// <summary>
        /// Default text is in Spanish; any string may be saved in its place, including an empty
        /// one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gracias por su preferencia")]
        public string PieTicket {
            get {
                return ((string)(this["PieTicket"]));
            }
            set {
                this["PieTicket"] = value;
            }
        }
        
        /// <summary>
        /// Kept as text rather than a number, so spaces, dashes and leading zeros in a phone number
        /// survive unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Telefono {
            get {
                return ((string)(this["Telefono"]));
            }
            set {
                this["Telefono"] = value;
            }
        }
        
        /// <summary>
        /// Typed as object and given no default attribute, so there is no default text to convert
        /// and the cast on read only goes to object. Callers must cast the result to whatever type
        /// they stored themselves.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public object TipoLicencia {
            get {
                return ((object)(this["TipoLicencia"]));
            }
            set {
                this["TipoLicencia"] = value;
            }
        }
        
        /// <summary>
        /// Boolean defaulting to false. The setter goes through the synchronized indexer, so it can
        /// be assigned from any thread.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContarCarros {
            get {
                return ((bool)(this["ContarCarros"]));
            }
            set {
                this["ContarCarros"] = value;
            }
        }
        
        /// <summary>
        /// Kept as a string with an empty default, so code that needs a numeric port has to parse
        /// it. For example, int.Parse on the empty default throws FormatException, while the text
        /// 587 parses to 587.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SmtpPort {
            get {
                return ((string)(this["SmtpPort"]));
            }
            set {
                this["SmtpPort"] = value;
            }
        }
        
        /// <summary>
        /// Font family name as text, defaulting to Arial. The value is stored as given, with no
        /// check that such a font is installed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial")]
        public string TipoLetra {
            get {
                return ((string)(this["TipoLetra"]));
            }
            set {
                this["TipoLetra"] = value;
            }
        }
        
        /// <summary>
        /// Boolean defaulting to false, stored and saved independently of the Logo path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NoLogo {
            get {
                return ((bool)(this["NoLogo"]));
            }
            set {
                this["NoLogo"] = value;
            }
        }
        
        /// <summary>
        /// Empty-string default. It changes only when code assigns it, and persists only after
        /// Save.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StatusVentaDiaria {
            get {
                return ((string)(this["StatusVentaDiaria"]));
            }
            set {
                this["StatusVentaDiaria"] = value;
            }
        }
        
        /// <summary>
        /// Font size held as the text 9 rather than as a number, so callers convert it before
        /// building a font. A value such as 9.5 parses with float.Parse only under a culture whose
        /// decimal separator is a dot.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public string TamanoLetraTicket {
            get {
                return ((string)(this["TamanoLetraTicket"]));
            }
            set {
                this["TamanoLetraTicket"] = value;
            }
        }
        
        /// <summary>
        /// DateTime whose default text is converted into a DateTime when first read. Any later
        /// assignment replaces it and is kept after Save.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("08/21/2013 06:00:00")]
        public global::System.DateTime UltimaActualizacion {
            get {
                return ((global::System.DateTime)(this["UltimaActualizacion"]));
            }
            set {
                this["UltimaActualizacion"] = value;
            }
        }
        
        /// <summary>
        /// Host name for outgoing mail, empty until configured. SmtpPort, SmtpUserName,
        /// SmtpPassword and SmtpSsl are separate settings that together describe one mail
        /// connection, and each is saved on its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SmtpServer {
            get {
                return ((string)(this["SmtpServer"]));
            }
            set {
                this["SmtpServer"] = value;
            }
        }
        
        /// <summary>
        /// Empty until configured. It is stored per user alongside the other Smtp settings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SmtpUserName {
            get {
                return ((string)(this["SmtpUserName"]));
            }
            set {
                this["SmtpUserName"] = value;
            }
        }
        
        /// <summary>
        /// Empty by default, like SmtpUserName. It becomes persistent only once Save runs after it
        /// is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SmtpPassword {
            get {
                return ((string)(this["SmtpPassword"]));
            }
            set {
                this["SmtpPassword"] = value;
            }
        }
        
        /// <summary>
        /// Per-user switch defaulting to false, flipped through the setter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ImprimirDatosFiscales {
            get {
                return ((bool)(this["ImprimirDatosFiscales"]));
            }
            set {
                this["ImprimirDatosFiscales"] = value;
            }
        }
        
        /// <summary>
        /// Decimal with a default of 60. Being decimal, it holds fractions such as 0.5 exactly, and
        /// the setter accepts any decimal, including zero or negative values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public decimal IntervaloHoras {
            get {
                return ((decimal)(this["IntervaloHoras"]));
            }
            set {
                this["IntervaloHoras"] = value;
            }
        }
        
        /// <summary>
        /// Integer payment-type id, default 1, kept distinct from TipoPagoMonedero's default of 2.
        /// If both were saved as the same number, code comparing a payment against them could not
        /// tell the two types apart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TipoPagoEfectivo {
            get {
                return ((int)(this["TipoPagoEfectivo"]));
            }
            set {
                this["TipoPagoEfectivo"] = value;
            }
        }
        
        /// <summary>
        /// Integer default of 0 until a branch id is saved. It is read by unboxing, so the stored
        /// value must be an int.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SucursalId {
            get {
                return ((int)(this["SucursalId"]));
            }
            set {
                this["SucursalId"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false, so mail settings start without SSL until this flag is set to true and
        /// saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SmtpSsl {
            get {
                return ((bool)(this["SmtpSsl"]));
            }
            set {
                this["SmtpSsl"] = value;
            }
        }
        
        /// <summary>
        /// Empty until filled in. It is one of the FE_ settings and, like the others, user-scoped
        /// and writable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FE_RFCSetting {
            get {
                return ((string)(this["FE_RFCSetting"]));
            }
            set {
                this["FE_RFCSetting"] = value;
            }
        }
        
        /// <summary>
        /// Empty-string default. It is saved per user together with FE_RFCSetting and
        /// FE_PassSetting.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FE_UserSetting {
            get {
                return ((string)(this["FE_UserSetting"]));
            }
            set {
                this["FE_UserSetting"] = value;
            }
        }
        
        /// <summary>
        /// Empty-string default. It is independent of FE_UserSetting, so either one can be set
        /// without the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FE_PassSetting {
            get {
                return ((string)(this["FE_PassSetting"]));
            }
            set {
                this["FE_PassSetting"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to a fixed Spanish phrase rather than being empty, so a value is present even
        /// before anything is configured.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mismo domicilio")]
        public string FE_LugarExpSetting {
            get {
                return ((string)(this["FE_LugarExpSetting"]));
            }
            set {
                this["FE_LugarExpSetting"] = value;
            }
        }
        
        /// <summary>
        /// Starts the FE_Cliente group: placeholder customer values, each user-scoped so they can
        /// be replaced and saved. Most of them default to filler text of X characters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XXX")]
        public string FE_ClienteNombre {
            get {
                return ((string)(this["FE_ClienteNombre"]));
            }
            set {
                this["FE_ClienteNombre"] = value;
            }
        }
        
        /// <summary>
        /// Default is a Spanish phrase describing a general-public sale. It can be overwritten like
        /// any other user setting.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Venta al público general")]
        public string FE_ClienteRazon {
            get {
                return ((string)(this["FE_ClienteRazon"]));
            }
            set {
                this["FE_ClienteRazon"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to a fixed placeholder tax id. Kept as text, so its letters and digits are
        /// stored exactly as typed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XAXX010101000")]
        public string FE_ClienteRFC {
            get {
                return ((string)(this["FE_ClienteRFC"]));
            }
            set {
                this["FE_ClienteRFC"] = value;
            }
        }
        
        /// <summary>
        /// Placeholder street text, replaced only through the setter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XXX")]
        public string FE_ClienteCalle {
            get {
                return ((string)(this["FE_ClienteCalle"]));
            }
            set {
                this["FE_ClienteCalle"] = value;
            }
        }
        
        /// <summary>
        /// Placeholder text, like FE_ClienteCalle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XXX")]
        public string FE_ClienteColonia {
            get {
                return ((string)(this["FE_ClienteColonia"]));
            }
            set {
                this["FE_ClienteColonia"] = value;
            }
        }
        
        /// <summary>
        /// Exterior number stored as text with the default 0. As a string it can also hold values
        /// containing letters or dashes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FE_ClienteNoExterior {
            get {
                return ((string)(this["FE_ClienteNoExterior"]));
            }
            set {
                this["FE_ClienteNoExterior"] = value;
            }
        }
        
        /// <summary>
        /// Placeholder filler text, like the other FE_Cliente fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XXX")]
        public string FE_ClienteMunicipio {
            get {
                return ((string)(this["FE_ClienteMunicipio"]));
            }
            set {
                this["FE_ClienteMunicipio"] = value;
            }
        }
        
        /// <summary>
        /// Default contains a place name. It is saved per user like the rest of the group.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mexico DF")]
        public string FE_ClienteEstado {
            get {
                return ((string)(this["FE_ClienteEstado"]));
            }
            set {
                this["FE_ClienteEstado"] = value;
            }
        }
        
        /// <summary>
        /// The default includes an accented character. Config files are XML, so such text survives
        /// a save and reload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("México")]
        public string FE_ClientePais {
            get {
                return ((string)(this["FE_ClientePais"]));
            }
            set {
                this["FE_ClientePais"] = value;
            }
        }
        
        /// <summary>
        /// Postal code kept as text so the leading zeros of the default 00000 are preserved; stored
        /// as an int, it would read back as 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000")]
        public string FE_ClienteCP {
            get {
                return ((string)(this["FE_ClienteCP"]));
            }
            set {
                this["FE_ClienteCP"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to a placeholder address. The value is stored as given, with no format check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("email.negocio@correo.com")]
        public string FE_ClienteEmail {
            get {
                return ((string)(this["FE_ClienteEmail"]));
            }
            set {
                this["FE_ClienteEmail"] = value;
            }
        }
        
        /// <summary>
        /// Placeholder of X characters, kept as text like Telefono.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XXXXXXX")]
        public string FE_ClienteTelefono {
            get {
                return ((string)(this["FE_ClienteTelefono"]));
            }
            set {
                this["FE_ClienteTelefono"] = value;
            }
        }
        
        /// <summary>
        /// Integer payment-type id, default 2. It pairs with TipoPagoEfectivo's default of 1 so
        /// that each type has its own id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int TipoPagoMonedero {
            get {
                return ((int)(this["TipoPagoMonedero"]));
            }
            set {
                this["TipoPagoMonedero"] = value;
            }
        }
        
        /// <summary>
        /// Held as the string 16 rather than as a number, so a caller must convert it before doing
        /// arithmetic. For example, decimal.Parse on the default gives 16m.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public string Iva {
            get {
                return ((string)(this["Iva"]));
            }
            set {
                this["Iva"] = value;
            }
        }
        
        /// <summary>
        /// Empty-string default. It is stored separately from FE_ClienteEmail, so the two values
        /// can differ.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Email {
            get {
                return ((string)(this["Email"]));
            }
            set {
                this["Email"] = value;
            }
        }
    }
}
