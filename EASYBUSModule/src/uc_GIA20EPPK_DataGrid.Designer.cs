using System.Windows.Forms;

namespace EASYBUSModule
{
    partial class uc_GIA20EPPK_DataGrid
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.dgv_Tabelle = new DataGridView();
            this.col_GIA_Eingangswert = new DataGridViewTextBoxColumn();
            this.col_GIA_Anzeigewert = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Tabelle)).BeginInit();
            this.SuspendLayout();
            // dgv_Tabelle
            this.dgv_Tabelle.AutoGenerateColumns = false;
            this.dgv_Tabelle.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Tabelle.Columns.AddRange(new DataGridViewColumn[] { this.col_GIA_Eingangswert, this.col_GIA_Anzeigewert });
            this.dgv_Tabelle.Dock = DockStyle.Fill;
            this.dgv_Tabelle.Name = "dgv_Tabelle";
            this.dgv_Tabelle.RowHeadersWidth = 24;
            // col_GIA_Eingangswert
            this.col_GIA_Eingangswert.DataPropertyName = "Eingangswert";
            this.col_GIA_Eingangswert.HeaderText = "Eingangswert";
            this.col_GIA_Eingangswert.Name = "col_GIA_Eingangswert";
            // col_GIA_Anzeigewert
            this.col_GIA_Anzeigewert.DataPropertyName = "Anzeigewert";
            this.col_GIA_Anzeigewert.HeaderText = "Anzeigewert";
            this.col_GIA_Anzeigewert.Name = "col_GIA_Anzeigewert";
            // uc_GIA20EPPK_DataGrid
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgv_Tabelle);
            this.Name = "uc_GIA20EPPK_DataGrid";
            this.Size = new System.Drawing.Size(260, 140);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Tabelle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridView dgv_Tabelle;
        internal DataGridViewTextBoxColumn col_GIA_Eingangswert;
        internal DataGridViewTextBoxColumn col_GIA_Anzeigewert;
    }
}
