namespace CarWash
{
    partial class FormAutosCliente
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxAutos = new System.Windows.Forms.DataGridView();
            this.ColumnMatricula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMarca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxButtonAceptar = new System.Windows.Forms.Button();
            this.uxButtonCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutos)).BeginInit();
            this.SuspendLayout();
            // 
            // uxAutos
            // 
            this.uxAutos.AllowUserToAddRows = false;
            this.uxAutos.AllowUserToDeleteRows = false;
            this.uxAutos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAutos.AutoGenerateColumns = false;
            this.uxAutos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uxAutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMatricula,
            this.ColumnMarca,
            this.ColumnModelo,
            this.ColumnYear});
            this.uxAutos.Location = new System.Drawing.Point(12, 12);
            this.uxAutos.MultiSelect = false;
            this.uxAutos.Name = "uxAutos";
            this.uxAutos.ReadOnly = true;
            this.uxAutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uxAutos.Size = new System.Drawing.Size(400, 180);
            this.uxAutos.TabIndex = 0;
            this.uxAutos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxAutos_CellDoubleClick);
            // 
            // ColumnMatricula
            // 
            this.ColumnMatricula.DataPropertyName = "Matricula";
            this.ColumnMatricula.HeaderText = "Matrícula";
            this.ColumnMatricula.Name = "Matricula";
            this.ColumnMatricula.ReadOnly = true;
            // 
            // ColumnMarca
            // 
            this.ColumnMarca.DataPropertyName = "Marca";
            this.ColumnMarca.HeaderText = "Marca";
            this.ColumnMarca.Name = "Marca";
            this.ColumnMarca.ReadOnly = true;
            // 
            // ColumnModelo
            // 
            this.ColumnModelo.DataPropertyName = "Modelo";
            this.ColumnModelo.HeaderText = "Modelo";
            this.ColumnModelo.Name = "Modelo";
            this.ColumnModelo.ReadOnly = true;
            // 
            // ColumnYear
            // 
            this.ColumnYear.DataPropertyName = "Year";
            this.ColumnYear.HeaderText = "Año";
            this.ColumnYear.Name = "Year";
            this.ColumnYear.ReadOnly = true;
            // 
            // uxButtonAceptar
            // 
            this.uxButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxButtonAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxButtonAceptar.Location = new System.Drawing.Point(256, 200);
            this.uxButtonAceptar.Name = "uxButtonAceptar";
            this.uxButtonAceptar.Size = new System.Drawing.Size(75, 23);
            this.uxButtonAceptar.TabIndex = 1;
            this.uxButtonAceptar.Text = "&Aceptar";
            // 
            // uxButtonCancelar
            // 
            this.uxButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxButtonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxButtonCancelar.Location = new System.Drawing.Point(337, 200);
            this.uxButtonCancelar.Name = "uxButtonCancelar";
            this.uxButtonCancelar.Size = new System.Drawing.Size(75, 23);
            this.uxButtonCancelar.TabIndex = 2;
            this.uxButtonCancelar.Text = "&Cancelar";
            // 
            // FormAutosCliente
            // 
            this.AcceptButton = this.uxButtonAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxButtonCancelar;
            this.ClientSize = new System.Drawing.Size(424, 235);
            this.Controls.Add(this.uxAutos);
            this.Controls.Add(this.uxButtonAceptar);
            this.Controls.Add(this.uxButtonCancelar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutosCliente";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seleccione el auto";
            ((System.ComponentModel.ISupportInitialize)(this.uxAutos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView uxAutos;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMatricula;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMarca;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnYear;
        private System.Windows.Forms.Button uxButtonAceptar;
        private System.Windows.Forms.Button uxButtonCancelar;
    }
}
