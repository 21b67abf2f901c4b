/*
 * Loads the two unit rows and their stored conversions, picks a factor from the entry unit to the
 * storage unit, and recomputes the read-only converted quantity whenever the entry text changes.
 * Both unit keys must be set before InitializaForm runs, because its queries and filters use them.
 * CantidadUnidadSalida exposes the converted amount to callers.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DNet.Tools;

namespace CarWash
{
	public class uxFormInventarioIngreso : Form
	{
		Database db;
        int _fkUnidadEntrada;
        int _fkUnidadSalida;
        /// <summary>
        /// Multiplier from the entry unit to the storage unit; it stays 1 when no stored conversion
        /// matches either direction.
        /// </summary>
        double _factor = 1;
        DataView _unidades;
        DataView _conversiones;

        System.ComponentModel.IContainer components;
        Label uxLabelIngresoInventario;
        Label uxLabelCantidad;
        TextBox uxTextBoxCantidadEntrada;
        Label uxLabelUnidadEntrada;
        Label uxLabelCantidadSalida;
        TextBox uxTextBoxCantidadSalida;
        Label uxLabelUnidadSalida;
        Button uxButtonAceptar;
        Button uxButtonCancelar;

        public uxFormInventarioIngreso(int fkUnidadEntrada, int fkUnidadSalida)
		{
            _fkUnidadEntrada = fkUnidadEntrada;
            _fkUnidadSalida = fkUnidadSalida;

			InitializeComponent();
			
			InitializaForm();
		}
		
		public void InitializaForm()
		{
            try
            {
                db = new Database();

                _unidades = db.GetView("select * from unidad where pkUnidad in (" + _fkUnidadEntrada + "," + _fkUnidadSalida + ")");
                // Fetches every conversion that involves either unit, so both directions can be
                // filtered in memory below.
                _conversiones = db.GetView("select * from UnidadConversion where fkUnidadEntrada in (" + _fkUnidadEntrada + "," + _fkUnidadSalida + ") OR fkUnidadSalida in (" + _fkUnidadEntrada + "," + _fkUnidadSalida + ")");

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // DataView.Find searches on the sort key, so sorting by pkUnidad must come before the
            // two lookups.
            _unidades.Sort = "pkUnidad";
            uxLabelUnidadEntrada.Text = Database.NotNull(_unidades[_unidades.Find(_fkUnidadEntrada)]["Nombre"]);
            uxLabelUnidadSalida.Text = Database.NotNull(_unidades[_unidades.Find(_fkUnidadSalida)]["Nombre"]);

            _conversiones.RowFilter = "fkUnidadEntrada = " + _fkUnidadEntrada + " AND fkUnidadSalida = " + _fkUnidadSalida;
            if (_conversiones.Count > 0)
            {
                _factor = Convert.ToDouble(_conversiones[0]["factor"]);
                return;
            }
            // When only the reverse pair is stored, its factor is inverted; for example, a stored
            // factor of 4 from the storage unit to the entry unit gives 0.25.
            _conversiones.RowFilter = "fkUnidadEntrada = " + _fkUnidadSalida + " AND fkUnidadSalida = " + _fkUnidadEntrada;
            if (_conversiones.Count > 0)
            {
                _factor = 1 / Convert.ToDouble(_conversiones[0]["factor"]);
                return;
            }
            Misc.MessageError("No existe el factor de " + uxLabelUnidadEntrada.Text + " para " + uxLabelUnidadSalida.Text + ".");
		}

        public double CantidadUnidadSalida
        {
            get
            {
                // Empty text reads as zero; otherwise the text written by the TextChanged handler
                // is parsed back.
                if (uxTextBoxCantidadSalida.Text == string.Empty)
                    return 0;
                return Convert.ToDouble(uxTextBoxCantidadSalida.Text);
            }
        }

		void uxTextCantidadEntrada_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Keeps focus in the box until the text passes the decimal check.
			e.Cancel = !Validation.IsValid(Validation.ValidTypeEnum.kDecimal, uxTextBoxCantidadEntrada.Text, false);
		}
        void uxButtonAceptar_Click(object sender, EventArgs e)
        {

        }

        void uxTextCantidadEntrada_TextChanged(object sender, EventArgs e)
        {
            // Recomputes on every edit; for example, 3 entered with a factor of 0.25 shows 0.75,
            // and an entry that is not yet a number clears the result.
            if (double.TryParse(uxTextBoxCantidadEntrada.Text, out double cantidad))
                uxTextBoxCantidadSalida.Text = (cantidad * _factor).ToString();
            else
                uxTextBoxCantidadSalida.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their layout and text from the form's resources, and wires
        /// the entry box's handlers; OK and Cancel close the dialog through their DialogResult
        /// values.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxFormInventarioIngreso));
            uxLabelIngresoInventario = new Label();
            uxLabelCantidad = new Label();
            uxTextBoxCantidadEntrada = new TextBox();
            uxLabelUnidadEntrada = new Label();
            uxLabelCantidadSalida = new Label();
            uxTextBoxCantidadSalida = new TextBox();
            uxLabelUnidadSalida = new Label();
            uxButtonAceptar = new Button();
            uxButtonCancelar = new Button();
            SuspendLayout();

            // uxLabelIngresoInventario
            resources.ApplyResources(uxLabelIngresoInventario, "uxLabelIngresoInventario");
            uxLabelIngresoInventario.Name = "uxLabelIngresoInventario";

            // uxLabelCantidad
            resources.ApplyResources(uxLabelCantidad, "uxLabelCantidad");
            uxLabelCantidad.Name = "uxLabelCantidad";

            // uxTextBoxCantidadEntrada
            resources.ApplyResources(uxTextBoxCantidadEntrada, "uxTextBoxCantidadEntrada");
            uxTextBoxCantidadEntrada.Name = "uxTextBoxCantidadEntrada";
            uxTextBoxCantidadEntrada.TextChanged += new EventHandler(uxTextCantidadEntrada_TextChanged);
            uxTextBoxCantidadEntrada.Validating += new System.ComponentModel.CancelEventHandler(uxTextCantidadEntrada_Validating);

            // uxLabelUnidadEntrada
            resources.ApplyResources(uxLabelUnidadEntrada, "uxLabelUnidadEntrada");
            uxLabelUnidadEntrada.Name = "uxLabelUnidadEntrada";

            // uxLabelCantidadSalida
            resources.ApplyResources(uxLabelCantidadSalida, "uxLabelCantidadSalida");
            uxLabelCantidadSalida.Name = "uxLabelCantidadSalida";

            // uxTextBoxCantidadSalida
            resources.ApplyResources(uxTextBoxCantidadSalida, "uxTextBoxCantidadSalida");
            uxTextBoxCantidadSalida.Name = "uxTextBoxCantidadSalida";
            uxTextBoxCantidadSalida.ReadOnly = true;

            // uxLabelUnidadSalida
            resources.ApplyResources(uxLabelUnidadSalida, "uxLabelUnidadSalida");
            uxLabelUnidadSalida.Name = "uxLabelUnidadSalida";

            // uxButtonAceptar
            resources.ApplyResources(uxButtonAceptar, "uxButtonAceptar");
            uxButtonAceptar.DialogResult = DialogResult.OK;
            uxButtonAceptar.Name = "uxButtonAceptar";
            uxButtonAceptar.UseVisualStyleBackColor = true;
            uxButtonAceptar.Click += new EventHandler(uxButtonAceptar_Click);

            // uxButtonCancelar
            resources.ApplyResources(uxButtonCancelar, "uxButtonCancelar");
            uxButtonCancelar.DialogResult = DialogResult.Cancel;
            uxButtonCancelar.Name = "uxButtonCancelar";
            uxButtonCancelar.UseVisualStyleBackColor = true;

            // uxFormInventarioIngreso
            AcceptButton = uxButtonAceptar;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = uxButtonCancelar;
            Controls.Add(uxButtonCancelar);
            Controls.Add(uxButtonAceptar);
            Controls.Add(uxLabelUnidadSalida);
            Controls.Add(uxTextBoxCantidadSalida);
            Controls.Add(uxLabelCantidadSalida);
            Controls.Add(uxLabelUnidadEntrada);
            Controls.Add(uxTextBoxCantidadEntrada);
            Controls.Add(uxLabelCantidad);
            Controls.Add(uxLabelIngresoInventario);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "uxFormInventarioIngreso";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
	}
}
