// Stand-in for the maker's DNet.Tools library (Ticket, RawPrinterHelper), written from the program's callers only.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace DNet.Tools
{
    /// <summary>
    /// Ticket de venta: logotipo, encabezado, subencabezado, artículos (cantidad, descripción,
    /// importe), totales (etiqueta e importe a la derecha) y pie, en una columna angosta.
    /// </summary>
    public class Ticket
    {
        private readonly List<string> _encabezado = new List<string>();
        private readonly List<string> _subEncabezado = new List<string>();
        private readonly List<string[]> _articulos = new List<string[]>();
        private readonly List<string[]> _totales = new List<string[]>();
        private readonly List<string> _pie = new List<string>();

        public Image HeaderImage { get; set; }
        public int FontSize { get; set; }
        public string FontName { get; set; }

        public void AddHeaderLine(string linea) { _encabezado.Add(linea); }
        public void AddSubHeaderLine(string linea) { _subEncabezado.Add(linea); }
        public void AddItem(string cantidad, string descripcion, string importe) { _articulos.Add(new[] { cantidad, descripcion, importe }); }
        public void AddTotal(string etiqueta, string importe) { _totales.Add(new[] { etiqueta, importe }); }
        public void AddFooterLine(string linea) { _pie.Add(linea); }

        /// <summary>Imprime el ticket en la impresora con ese nombre; false si no existe.</summary>
        public bool PrintTicket(string impresora)
        {
            // Mono falla al asignar un nombre que no está instalado; se revisa antes.
            if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(impresora)) return false;
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings.PrinterName = impresora;
                doc.DocumentName = "Ticket";
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += (s, e) =>
                {
                    Rectangle m = e.MarginBounds;
                    Dibujar(e.Graphics, m.Left, m.Top, Math.Min(m.Width, 280));
                };
                doc.Print();
            }
            return true;
        }

        /// <summary>Dibuja el ticket sobre la imagen, en fondo blanco.</summary>
        public void PrintOnImage(Bitmap lienzo)
        {
            using (Graphics g = Graphics.FromImage(lienzo))
            {
                g.Clear(Color.White);
                Dibujar(g, 4, 4, lienzo.Width - 8);
            }
        }

        private void Dibujar(Graphics g, float x, float y, float ancho)
        {
            using (Font letra = new Font(string.IsNullOrEmpty(FontName) ? "Arial" : FontName, FontSize > 0 ? FontSize : 8))
            // Sin recorte: el contexto PostScript de Mono recorta mal los rectángulos de texto.
            using (StringFormat izquierda = new StringFormat(StringFormatFlags.NoClip))
            using (StringFormat centro = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center })
            using (StringFormat derecha = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Far })
            {
                Brush tinta = Brushes.Black;
                float alto = letra.GetHeight(g);
                Func<string, float, float, StringFormat, float> texto = (t, x0, w, f) =>
                {
                    g.DrawString(t ?? "", letra, tinta, new RectangleF(x0, y, w, 1000), f);
                    return Math.Max(alto, g.MeasureString(t ?? "", letra, (int)w).Height);
                };

                if (HeaderImage != null)
                {
                    float escala = Math.Min(1f, ancho / HeaderImage.Width);
                    float w = HeaderImage.Width * escala, h = HeaderImage.Height * escala;
                    g.DrawImage(HeaderImage, x + (ancho - w) / 2, y, w, h);
                    y += h + alto / 2;
                }
                foreach (string l in _encabezado) y += texto(l, x, ancho, centro);
                foreach (string l in _subEncabezado) y += texto(l, x, ancho, centro);
                y += alto / 2;
                float cant = ancho * 0.12f, importe = ancho * 0.3f;
                foreach (string[] a in _articulos)
                {
                    texto(a[0], x, cant, izquierda);
                    texto(a[2], x + ancho - importe, importe, derecha);
                    y += texto(a[1], x + cant, ancho - cant - importe, izquierda);
                }
                y += alto / 2;
                foreach (string[] t in _totales)
                {
                    texto(t[1], x + ancho - importe, importe, derecha);
                    y += texto(t[0], x, ancho - importe, derecha);
                }
                y += alto / 2;
                foreach (string l in _pie) y += texto(l, x, ancho, centro);
            }
        }
    }

    /// <summary>Manda bytes tal cual a una cola de impresión (CUPS: lp -o raw).</summary>
    public static class RawPrinterHelper
    {
        public static bool SendBytesToPrinter(string impresora, byte[] bytes)
        {
            ProcessStartInfo info = new ProcessStartInfo("lp", "-d \"" + impresora + "\" -o raw")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process lp = Process.Start(info))
            {
                lp.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                lp.StandardInput.Close();
                lp.StandardOutput.ReadToEnd();
                lp.WaitForExit();
                return lp.ExitCode == 0;
            }
        }
    }
}
