using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("CarWash")]
[assembly: AssemblyDescription("Punto de venta y administración para autolavados: ventas, caja, clientes, membresías, convenios, inventario, promociones, reportes y facturación electrónica.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("ElbeDex")]
[assembly: AssemblyProduct("CarWash")]
[assembly: AssemblyCopyright("Copyright © ElbeDex 2013")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: Guid("6b1f7c3e-52a4-4d8e-9a1c-3f0e2d7b8c41")]

// La versión de compilación (tercer número) es la versión de la base de datos que traen los scripts.
[assembly: AssemblyVersion("1.0.114.0")]
[assembly: AssemblyFileVersion("1.0.114.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CarWash.Tests")]
