using System.Windows.Forms;

namespace EASYBUSModule
{
    partial class uc_GIA20EB_Einstellungen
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
            this.tlp_Einstellungen = new TableLayoutPanel();
            this.lbl_GIA_Identification = new Label();
            this.lbl_GIA_IDNumber = new Label();
            this.lbl_GIA_GeräteType = new Label();
            this.lbl_GIA_Input = new Label();
            this.lbl_GIA_Sensor = new Label();
            this.lbl_GIA_DecimalPointPosition = new Label();
            this.lbl_GIA_Offset = new Label();
            this.lbl_GIA_Scale = new Label();
            this.lbl_GIA_Filter = new Label();
            this.lbl_GIA_Limit = new Label();
            this.lbl_GIA_Vorteiler = new Label();
            this.lbl_GIA_InHigh = new Label();
            this.tb_Identification = new TextBox();
            this.tb_IDNumber = new TextBox();
            this.tb_GeräteType = new TextBox();
            this.cb_Input = new ComboBox();
            this.cb_Sensor = new ComboBox();
            this.nud_DecimalPointPosition = new NumericUpDown();
            this.nud_Offset = new NumericUpDown();
            this.nud_Scale = new NumericUpDown();
            this.nud_Filter = new NumericUpDown();
            this.nud_Limit = new NumericUpDown();
            this.nud_Vorteiler = new NumericUpDown();
            this.nud_InHigh = new NumericUpDown();
            this.uc_OutputPanel1 = new EASYBUSModule.uc_OutputPanel();
            this.uc_GIA20EPPK_DataGrid1 = new EASYBUSModule.uc_GIA20EPPK_DataGrid();
            this.tlp_Einstellungen.SuspendLayout();
            this.SuspendLayout();
            // tlp_Einstellungen
            this.tlp_Einstellungen.ColumnCount = 2;
            this.tlp_Einstellungen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Einstellungen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Identification, 0, 0);
            this.tlp_Einstellungen.Controls.Add(this.tb_Identification, 1, 0);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_IDNumber, 0, 1);
            this.tlp_Einstellungen.Controls.Add(this.tb_IDNumber, 1, 1);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_GeräteType, 0, 2);
            this.tlp_Einstellungen.Controls.Add(this.tb_GeräteType, 1, 2);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Input, 0, 3);
            this.tlp_Einstellungen.Controls.Add(this.cb_Input, 1, 3);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Sensor, 0, 4);
            this.tlp_Einstellungen.Controls.Add(this.cb_Sensor, 1, 4);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_DecimalPointPosition, 0, 5);
            this.tlp_Einstellungen.Controls.Add(this.nud_DecimalPointPosition, 1, 5);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Offset, 0, 6);
            this.tlp_Einstellungen.Controls.Add(this.nud_Offset, 1, 6);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Scale, 0, 7);
            this.tlp_Einstellungen.Controls.Add(this.nud_Scale, 1, 7);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Filter, 0, 8);
            this.tlp_Einstellungen.Controls.Add(this.nud_Filter, 1, 8);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Limit, 0, 9);
            this.tlp_Einstellungen.Controls.Add(this.nud_Limit, 1, 9);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_Vorteiler, 0, 10);
            this.tlp_Einstellungen.Controls.Add(this.nud_Vorteiler, 1, 10);
            this.tlp_Einstellungen.Controls.Add(this.lbl_GIA_InHigh, 0, 11);
            this.tlp_Einstellungen.Controls.Add(this.nud_InHigh, 1, 11);
            this.tlp_Einstellungen.Controls.Add(this.uc_OutputPanel1, 0, 12);
            this.tlp_Einstellungen.SetColumnSpan(this.uc_OutputPanel1, 2);
            this.tlp_Einstellungen.Controls.Add(this.uc_GIA20EPPK_DataGrid1, 0, 13);
            this.tlp_Einstellungen.SetColumnSpan(this.uc_GIA20EPPK_DataGrid1, 2);
            this.tlp_Einstellungen.AutoSize = true;
            this.tlp_Einstellungen.Dock = DockStyle.Top;
            this.tlp_Einstellungen.Name = "tlp_Einstellungen";
            this.tlp_Einstellungen.RowCount = 14;
            // Beschriftungen
            this.lbl_GIA_Identification.AutoSize = true;
            this.lbl_GIA_Identification.Name = "lbl_GIA_Identification";
            this.lbl_GIA_Identification.Text = "Modulname";
            this.lbl_GIA_IDNumber.AutoSize = true;
            this.lbl_GIA_IDNumber.Name = "lbl_GIA_IDNumber";
            this.lbl_GIA_IDNumber.Text = "ID-Nummer";
            this.lbl_GIA_GeräteType.AutoSize = true;
            this.lbl_GIA_GeräteType.Name = "lbl_GIA_GeräteType";
            this.lbl_GIA_GeräteType.Text = "Gerätetyp";
            this.lbl_GIA_Input.AutoSize = true;
            this.lbl_GIA_Input.Name = "lbl_GIA_Input";
            this.lbl_GIA_Input.Text = "Eingang";
            this.lbl_GIA_Sensor.AutoSize = true;
            this.lbl_GIA_Sensor.Name = "lbl_GIA_Sensor";
            this.lbl_GIA_Sensor.Text = "Sensor";
            this.lbl_GIA_DecimalPointPosition.AutoSize = true;
            this.lbl_GIA_DecimalPointPosition.Name = "lbl_GIA_DecimalPointPosition";
            this.lbl_GIA_DecimalPointPosition.Text = "Nachkommastellen";
            this.lbl_GIA_Offset.AutoSize = true;
            this.lbl_GIA_Offset.Name = "lbl_GIA_Offset";
            this.lbl_GIA_Offset.Text = "Offset";
            this.lbl_GIA_Scale.AutoSize = true;
            this.lbl_GIA_Scale.Name = "lbl_GIA_Scale";
            this.lbl_GIA_Scale.Text = "Skalierung";
            this.lbl_GIA_Filter.AutoSize = true;
            this.lbl_GIA_Filter.Name = "lbl_GIA_Filter";
            this.lbl_GIA_Filter.Text = "Filter [s]";
            this.lbl_GIA_Limit.AutoSize = true;
            this.lbl_GIA_Limit.Name = "lbl_GIA_Limit";
            this.lbl_GIA_Limit.Text = "Grenzwert";
            this.lbl_GIA_Vorteiler.AutoSize = true;
            this.lbl_GIA_Vorteiler.Name = "lbl_GIA_Vorteiler";
            this.lbl_GIA_Vorteiler.Text = "Vorteiler";
            this.lbl_GIA_InHigh.AutoSize = true;
            this.lbl_GIA_InHigh.Name = "lbl_GIA_InHigh";
            this.lbl_GIA_InHigh.Text = "Eingangsendwert";
            // Werte
            this.tb_Identification.Dock = DockStyle.Fill;
            this.tb_Identification.Name = "tb_Identification";
            this.tb_IDNumber.Dock = DockStyle.Fill;
            this.tb_IDNumber.Name = "tb_IDNumber";
            this.tb_GeräteType.Dock = DockStyle.Fill;
            this.tb_GeräteType.Name = "tb_GeräteType";
            this.cb_Input.Dock = DockStyle.Fill;
            this.cb_Input.Name = "cb_Input";
            this.cb_Sensor.Dock = DockStyle.Fill;
            this.cb_Sensor.Name = "cb_Sensor";
            this.nud_DecimalPointPosition.Dock = DockStyle.Fill;
            this.nud_DecimalPointPosition.Name = "nud_DecimalPointPosition";
            this.nud_Offset.Dock = DockStyle.Fill;
            this.nud_Offset.Name = "nud_Offset";
            this.nud_Scale.Dock = DockStyle.Fill;
            this.nud_Scale.Name = "nud_Scale";
            this.nud_Filter.Dock = DockStyle.Fill;
            this.nud_Filter.Name = "nud_Filter";
            this.nud_Limit.Dock = DockStyle.Fill;
            this.nud_Limit.Name = "nud_Limit";
            this.nud_Vorteiler.Dock = DockStyle.Fill;
            this.nud_Vorteiler.Name = "nud_Vorteiler";
            this.nud_InHigh.Dock = DockStyle.Fill;
            this.nud_InHigh.Name = "nud_InHigh";
            this.tb_Identification.MaxLength = 16;
            this.tb_IDNumber.ReadOnly = true;
            this.tb_GeräteType.ReadOnly = true;
            this.cb_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_Input.SelectedIndexChanged += new System.EventHandler(this.cb_Input_SelectedIndexChanged);
            this.cb_Sensor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.nud_DecimalPointPosition.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nud_DecimalPointPosition.ValueChanged += new System.EventHandler(this.nud_DecimalPointPosition_ValueChanged);
            this.nud_Filter.DecimalPlaces = 2;
            this.nud_Filter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nud_Filter.Maximum = new decimal(new int[] { 32767, 0, 0, 131072 });
            this.uc_OutputPanel1.Dock = DockStyle.Fill;
            this.uc_OutputPanel1.Name = "uc_OutputPanel1";
            this.uc_GIA20EPPK_DataGrid1.Dock = DockStyle.Fill;
            this.uc_GIA20EPPK_DataGrid1.Name = "uc_GIA20EPPK_DataGrid1";
            // uc_GIA20EB_Einstellungen
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlp_Einstellungen);
            this.Name = "uc_GIA20EB_Einstellungen";
            this.Size = new System.Drawing.Size(286, 390);
            this.tlp_Einstellungen.ResumeLayout(false);
            this.tlp_Einstellungen.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tlp_Einstellungen;
        private Label lbl_GIA_Identification;
        private Label lbl_GIA_IDNumber;
        private Label lbl_GIA_GeräteType;
        private Label lbl_GIA_Input;
        private Label lbl_GIA_Sensor;
        private Label lbl_GIA_DecimalPointPosition;
        private Label lbl_GIA_Offset;
        private Label lbl_GIA_Scale;
        private Label lbl_GIA_Filter;
        private Label lbl_GIA_Limit;
        private Label lbl_GIA_Vorteiler;
        private Label lbl_GIA_InHigh;
        private TextBox tb_Identification;
        private TextBox tb_IDNumber;
        private TextBox tb_GeräteType;
        private ComboBox cb_Input;
        private ComboBox cb_Sensor;
        private NumericUpDown nud_DecimalPointPosition;
        private NumericUpDown nud_Offset;
        private NumericUpDown nud_Scale;
        private NumericUpDown nud_Filter;
        private NumericUpDown nud_Limit;
        private NumericUpDown nud_Vorteiler;
        private NumericUpDown nud_InHigh;
        public uc_OutputPanel uc_OutputPanel1;
        private uc_GIA20EPPK_DataGrid uc_GIA20EPPK_DataGrid1;
    }
}
