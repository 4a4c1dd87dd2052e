using System.Windows.Forms;

namespace EASYBUSModule
{
    partial class uc_OutputPanel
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
            this.tlp_Ausgang = new TableLayoutPanel();
            this.lbl_GIA_Ausgangskonfiguration = new Label();
            this.lbl_GIA_Ausgang1 = new Label();
            this.lbl_GIA_Ausgang2 = new Label();
            this.lbl_GIA_MaxOutputValue = new Label();
            this.lbl_GIA_MinOutputValue = new Label();
            this.lbl_GIA_OutputDelay = new Label();
            this.lbl_GIA_VorzugsLage = new Label();
            this.lbl_GIA_AusgangsArt = new Label();
            this.nud_Konfiguration = new NumericUpDown();
            this.nud_Max1 = new NumericUpDown();
            this.nud_Max2 = new NumericUpDown();
            this.nud_Min1 = new NumericUpDown();
            this.nud_Min2 = new NumericUpDown();
            this.nud_Delay1 = new NumericUpDown();
            this.nud_Delay2 = new NumericUpDown();
            this.nud_Vorzug1 = new NumericUpDown();
            this.nud_Vorzug2 = new NumericUpDown();
            this.nud_Art1 = new NumericUpDown();
            this.nud_Art2 = new NumericUpDown();
            this.tlp_Ausgang.SuspendLayout();
            this.SuspendLayout();
            // tlp_Ausgang
            this.tlp_Ausgang.ColumnCount = 3;
            this.tlp_Ausgang.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Ausgang.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlp_Ausgang.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_Ausgangskonfiguration, 0, 0);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_Ausgang1, 1, 1);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_Ausgang2, 2, 1);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_MaxOutputValue, 0, 2);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_MinOutputValue, 0, 3);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_OutputDelay, 0, 4);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_VorzugsLage, 0, 5);
            this.tlp_Ausgang.Controls.Add(this.lbl_GIA_AusgangsArt, 0, 6);
            this.tlp_Ausgang.Controls.Add(this.nud_Konfiguration, 1, 0);
            this.tlp_Ausgang.Controls.Add(this.nud_Max1, 1, 2);
            this.tlp_Ausgang.Controls.Add(this.nud_Max2, 2, 2);
            this.tlp_Ausgang.Controls.Add(this.nud_Min1, 1, 3);
            this.tlp_Ausgang.Controls.Add(this.nud_Min2, 2, 3);
            this.tlp_Ausgang.Controls.Add(this.nud_Delay1, 1, 4);
            this.tlp_Ausgang.Controls.Add(this.nud_Delay2, 2, 4);
            this.tlp_Ausgang.Controls.Add(this.nud_Vorzug1, 1, 5);
            this.tlp_Ausgang.Controls.Add(this.nud_Vorzug2, 2, 5);
            this.tlp_Ausgang.Controls.Add(this.nud_Art1, 1, 6);
            this.tlp_Ausgang.Controls.Add(this.nud_Art2, 2, 6);
            this.tlp_Ausgang.SetColumnSpan(this.nud_Konfiguration, 2);
            this.tlp_Ausgang.AutoSize = true;
            this.tlp_Ausgang.Dock = DockStyle.Fill;
            this.tlp_Ausgang.Name = "tlp_Ausgang";
            this.tlp_Ausgang.RowCount = 7;
            // Beschriftungen
            this.lbl_GIA_Ausgangskonfiguration.AutoSize = true;
            this.lbl_GIA_Ausgangskonfiguration.Name = "lbl_GIA_Ausgangskonfiguration";
            this.lbl_GIA_Ausgangskonfiguration.Text = "Konfiguration";
            this.lbl_GIA_Ausgang1.AutoSize = true;
            this.lbl_GIA_Ausgang1.Name = "lbl_GIA_Ausgang1";
            this.lbl_GIA_Ausgang1.Text = "Ausgang 1";
            this.lbl_GIA_Ausgang2.AutoSize = true;
            this.lbl_GIA_Ausgang2.Name = "lbl_GIA_Ausgang2";
            this.lbl_GIA_Ausgang2.Text = "Ausgang 2";
            this.lbl_GIA_MaxOutputValue.AutoSize = true;
            this.lbl_GIA_MaxOutputValue.Name = "lbl_GIA_MaxOutputValue";
            this.lbl_GIA_MaxOutputValue.Text = "Maximalwert";
            this.lbl_GIA_MinOutputValue.AutoSize = true;
            this.lbl_GIA_MinOutputValue.Name = "lbl_GIA_MinOutputValue";
            this.lbl_GIA_MinOutputValue.Text = "Minimalwert";
            this.lbl_GIA_OutputDelay.AutoSize = true;
            this.lbl_GIA_OutputDelay.Name = "lbl_GIA_OutputDelay";
            this.lbl_GIA_OutputDelay.Text = "Verzögerung";
            this.lbl_GIA_VorzugsLage.AutoSize = true;
            this.lbl_GIA_VorzugsLage.Name = "lbl_GIA_VorzugsLage";
            this.lbl_GIA_VorzugsLage.Text = "Vorzugslage";
            this.lbl_GIA_AusgangsArt.AutoSize = true;
            this.lbl_GIA_AusgangsArt.Name = "lbl_GIA_AusgangsArt";
            this.lbl_GIA_AusgangsArt.Text = "Ausgangsart";
            // Werte
            this.nud_Konfiguration.Dock = DockStyle.Fill;
            this.nud_Konfiguration.Name = "nud_Konfiguration";
            this.nud_Max1.Dock = DockStyle.Fill;
            this.nud_Max1.Name = "nud_Max1";
            this.nud_Max2.Dock = DockStyle.Fill;
            this.nud_Max2.Name = "nud_Max2";
            this.nud_Min1.Dock = DockStyle.Fill;
            this.nud_Min1.Name = "nud_Min1";
            this.nud_Min2.Dock = DockStyle.Fill;
            this.nud_Min2.Name = "nud_Min2";
            this.nud_Delay1.Dock = DockStyle.Fill;
            this.nud_Delay1.Name = "nud_Delay1";
            this.nud_Delay2.Dock = DockStyle.Fill;
            this.nud_Delay2.Name = "nud_Delay2";
            this.nud_Vorzug1.Dock = DockStyle.Fill;
            this.nud_Vorzug1.Name = "nud_Vorzug1";
            this.nud_Vorzug2.Dock = DockStyle.Fill;
            this.nud_Vorzug2.Name = "nud_Vorzug2";
            this.nud_Art1.Dock = DockStyle.Fill;
            this.nud_Art1.Name = "nud_Art1";
            this.nud_Art2.Dock = DockStyle.Fill;
            this.nud_Art2.Name = "nud_Art2";
            // uc_OutputPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Ausgang);
            this.Name = "uc_OutputPanel";
            this.Size = new System.Drawing.Size(260, 160);
            this.tlp_Ausgang.ResumeLayout(false);
            this.tlp_Ausgang.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tlp_Ausgang;
        private Label lbl_GIA_Ausgangskonfiguration;
        private Label lbl_GIA_Ausgang1;
        private Label lbl_GIA_Ausgang2;
        private Label lbl_GIA_MaxOutputValue;
        private Label lbl_GIA_MinOutputValue;
        private Label lbl_GIA_OutputDelay;
        private Label lbl_GIA_VorzugsLage;
        private Label lbl_GIA_AusgangsArt;
        private NumericUpDown nud_Konfiguration;
        private NumericUpDown nud_Max1;
        private NumericUpDown nud_Max2;
        private NumericUpDown nud_Min1;
        private NumericUpDown nud_Min2;
        private NumericUpDown nud_Delay1;
        private NumericUpDown nud_Delay2;
        private NumericUpDown nud_Vorzug1;
        private NumericUpDown nud_Vorzug2;
        private NumericUpDown nud_Art1;
        private NumericUpDown nud_Art2;
    }
}
