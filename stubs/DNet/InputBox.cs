// Stand-in for the maker's DNet.WinForms library (InputBox), written from the program's callers only.
using System.Drawing;
using System.Windows.Forms;

namespace DNet.WinForms
{
    /// <summary>
    /// Pide un texto. ResultText es lo escrito al aceptar y el texto inicial al cancelar; la misma
    /// instancia se puede mostrar otra vez.
    /// </summary>
    public class InputBox : Form
    {
        private readonly TextBox uxTexto;
        private readonly string _inicial;

        public string ResultText { get; private set; }

        public InputBox(string titulo, string mensaje, string textoInicial, bool ocultarTexto = false)
        {
            _inicial = textoInicial;
            ResultText = textoInicial;
            Text = titulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            Label uxMensaje = new Label { Text = mensaje, Location = new Point(12, 9), Size = new Size(336, 40) };
            uxTexto = new TextBox { Text = textoInicial, Location = new Point(12, 52), Width = 336, UseSystemPasswordChar = ocultarTexto };
            Button uxAceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(192, 85) };
            Button uxCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(273, 85) };
            Controls.AddRange(new Control[] { uxMensaje, uxTexto, uxAceptar, uxCancelar });
            AcceptButton = uxAceptar;
            CancelButton = uxCancelar;
            FormClosed += (s, e) => ResultText = DialogResult == DialogResult.OK ? uxTexto.Text : _inicial;
        }
    }
}
