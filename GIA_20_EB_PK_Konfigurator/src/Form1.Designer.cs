using System.Resources;

namespace GIA_20_EB_PK_Konfigurator
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.tb_Address = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ms_MainMenu = new System.Windows.Forms.MenuStrip();
            this.HM_Datei = new System.Windows.Forms.ToolStripMenuItem();
            this.HM_DateiLaden = new System.Windows.Forms.ToolStripMenuItem();
            this.HM_DateiSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.HM_Einstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.cb_EinstellungenSprache = new System.Windows.Forms.ToolStripComboBox();
            this.HM_EinstellungenCOMPortSelection = new System.Windows.Forms.ToolStripComboBox();
            this.HM_EinstellungenConverterSelection = new System.Windows.Forms.ToolStripComboBox();
            this.HM_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.HM_HelpQuestionMark = new System.Windows.Forms.ToolStripMenuItem();
            this.process1 = new System.Diagnostics.Process();
            this.button4 = new System.Windows.Forms.Button();
            this.FileOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.FileSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uc_GIA20EB_Einstellungen1 = new EASYBUSModule.uc_GIA20EB_Einstellungen();
            this.ms_MainMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(149, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Open";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tb_Address
            // 
            this.tb_Address.Dock = System.Windows.Forms.DockStyle.Left;
            this.tb_Address.Location = new System.Drawing.Point(76, 5);
            this.tb_Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.Size = new System.Drawing.Size(67, 20);
            this.tb_Address.TabIndex = 12;
            this.tb_Address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Address_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Adresse";
            // 
            // ms_MainMenu
            // 
            this.ms_MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HM_Datei,
            this.HM_Einstellungen,
            this.HM_Help});
            this.ms_MainMenu.Location = new System.Drawing.Point(0, 0);
            this.ms_MainMenu.Name = "ms_MainMenu";
            this.ms_MainMenu.Size = new System.Drawing.Size(292, 24);
            this.ms_MainMenu.TabIndex = 20;
            this.ms_MainMenu.Text = "menuStrip1";
            // 
            // HM_Datei
            // 
            this.HM_Datei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HM_DateiLaden,
            this.HM_DateiSpeichern});
            this.HM_Datei.Name = "HM_Datei";
            this.HM_Datei.Size = new System.Drawing.Size(65, 20);
            this.HM_Datei.Text = "HM_Datei";
            // 
            // HM_DateiLaden
            // 
            this.HM_DateiLaden.Enabled = false;
            this.HM_DateiLaden.Name = "HM_DateiLaden";
            this.HM_DateiLaden.Size = new System.Drawing.Size(178, 22);
            this.HM_DateiLaden.Text = "HM_DateiLaden";
            this.HM_DateiLaden.Click += new System.EventHandler(this.HM_DateiLaden_Click);
            // 
            // HM_DateiSpeichern
            // 
            this.HM_DateiSpeichern.Enabled = false;
            this.HM_DateiSpeichern.Name = "HM_DateiSpeichern";
            this.HM_DateiSpeichern.Size = new System.Drawing.Size(178, 22);
            this.HM_DateiSpeichern.Text = "HM_DateiSpeichern";
            this.HM_DateiSpeichern.Click += new System.EventHandler(this.HM_DateiSpeichern_Click);
            // 
            // HM_Einstellungen
            // 
            this.HM_Einstellungen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cb_EinstellungenSprache,
            this.HM_EinstellungenCOMPortSelection,
            this.HM_EinstellungenConverterSelection});
            this.HM_Einstellungen.Name = "HM_Einstellungen";
            this.HM_Einstellungen.Size = new System.Drawing.Size(125, 20);
            this.HM_Einstellungen.Text = "%HM_Einstellungen%";
            this.HM_Einstellungen.DropDownOpening += new System.EventHandler(this.HM_Einstellungen_DropDownOpening);
            // 
            // cb_EinstellungenSprache
            // 
            this.cb_EinstellungenSprache.Name = "cb_EinstellungenSprache";
            this.cb_EinstellungenSprache.Size = new System.Drawing.Size(121, 21);
            this.cb_EinstellungenSprache.SelectedIndexChanged += new System.EventHandler(this.cb_EinstellungenSprache_SelectedIndexChanged);
            // 
            // HM_EinstellungenCOMPortSelection
            // 
            this.HM_EinstellungenCOMPortSelection.Name = "HM_EinstellungenCOMPortSelection";
            this.HM_EinstellungenCOMPortSelection.Size = new System.Drawing.Size(121, 21);
            this.HM_EinstellungenCOMPortSelection.SelectedIndexChanged += new System.EventHandler(this.HM_EinstellungenCOMPortSelection_SelectedIndexChanged);
            // 
            // HM_EinstellungenConverterSelection
            // 
            this.HM_EinstellungenConverterSelection.Name = "HM_EinstellungenConverterSelection";
            this.HM_EinstellungenConverterSelection.Size = new System.Drawing.Size(121, 21);
            this.HM_EinstellungenConverterSelection.Visible = false;
            this.HM_EinstellungenConverterSelection.SelectedIndexChanged += new System.EventHandler(this.HM_EinstellungenConverterSelection_SelectedIndexChanged);
            // 
            // HM_Help
            // 
            this.HM_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HM_HelpQuestionMark});
            this.HM_Help.Name = "HM_Help";
            this.HM_Help.Size = new System.Drawing.Size(61, 20);
            this.HM_Help.Text = "HM_Help";
            // 
            // HM_HelpQuestionMark
            // 
            this.HM_HelpQuestionMark.Name = "HM_HelpQuestionMark";
            this.HM_HelpQuestionMark.Size = new System.Drawing.Size(193, 22);
            this.HM_HelpQuestionMark.Text = "HM_HelpQuestionMark";
            this.HM_HelpQuestionMark.Click += new System.EventHandler(this.HM_HelpQuestionMark_Click);
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Left;
            this.button4.Enabled = false;
            this.button4.Location = new System.Drawing.Point(222, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(67, 24);
            this.button4.TabIndex = 23;
            this.button4.Text = "Upload";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // FileOpenDialog
            // 
            this.FileOpenDialog.Filter = "GIA 20 EB PK-Dateien (*.XG2)|*.XG2";
            // 
            // FileSaveDialog
            // 
            this.FileSaveDialog.DefaultExt = "XG2";
            this.FileSaveDialog.Filter = "GIA 20 EB PK-Dateien (*.XG2)|*.XG2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.button1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.uc_GIA20EB_Einstellungen1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_Address, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(292, 426);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // uc_GIA20EB_Einstellungen1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uc_GIA20EB_Einstellungen1, 4);
            this.uc_GIA20EB_Einstellungen1.DecimalPointPosition = 0;
            this.uc_GIA20EB_Einstellungen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_GIA20EB_Einstellungen1.Filter = 0.01D;
            this.uc_GIA20EB_Einstellungen1.GeräteType = EASYBUSModule.uc_GIA20EB_Einstellungen.e_GIA_GeräteType.GIA20EB;
            this.uc_GIA20EB_Einstellungen1.HöchsteFrequenz = -1;
            this.uc_GIA20EB_Einstellungen1.Identification = null;
            this.uc_GIA20EB_Einstellungen1.IDNumber = 0;
            this.uc_GIA20EB_Einstellungen1.Input = EASYBUSModule.e_GIA20EB_Input.NULL;
            this.uc_GIA20EB_Einstellungen1.Limit = ((short)(0));
            this.uc_GIA20EB_Einstellungen1.Location = new System.Drawing.Point(3, 33);
            this.uc_GIA20EB_Einstellungen1.Name = "uc_GIA20EB_Einstellungen1";
            this.uc_GIA20EB_Einstellungen1.Offset = 0;
            this.uc_GIA20EB_Einstellungen1.Scale = 0;
            this.uc_GIA20EB_Einstellungen1.Sensor = EASYBUSModule.e_GIA20EB_Sens.mVolt;
            this.uc_GIA20EB_Einstellungen1.Size = new System.Drawing.Size(286, 390);
            this.uc_GIA20EB_Einstellungen1.SystemLanguage = EASYBUSCommands.Sprache.German;
            this.uc_GIA20EB_Einstellungen1.TabellenWerte = new EASYBUSModule.uc_GIA20EPPK_DataGrid.cl_GIA20EBUserWerteTabelleDataSource[0];
            this.uc_GIA20EB_Einstellungen1.TabIndex = 19;
            this.uc_GIA20EB_Einstellungen1.Visible = false;
            this.uc_GIA20EB_Einstellungen1.Vorteiler = 1;
            this.uc_GIA20EB_Einstellungen1.evh_LongRunningProcess += new System.EventHandler(this.uc_GIA20EB_Einstellungen1_evh_LongRunningProcess);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ms_MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_MainMenu;
            this.Name = "Form1";
            this.Text = "GIA 20 EB / PK Konfigurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ms_MainMenu.ResumeLayout(false);
            this.ms_MainMenu.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tb_Address;
        private System.Windows.Forms.Label label2;
        private EASYBUSModule.uc_GIA20EB_Einstellungen uc_GIA20EB_Einstellungen1;
        private System.Windows.Forms.MenuStrip ms_MainMenu;
        private System.Windows.Forms.ToolStripMenuItem HM_Einstellungen;
        private System.Windows.Forms.ToolStripComboBox cb_EinstellungenSprache;
        private System.Windows.Forms.ToolStripComboBox HM_EinstellungenCOMPortSelection;
        private System.Windows.Forms.ToolStripComboBox HM_EinstellungenConverterSelection;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ToolStripMenuItem HM_Datei;
        private System.Windows.Forms.ToolStripMenuItem HM_DateiLaden;
        private System.Windows.Forms.ToolStripMenuItem HM_DateiSpeichern;
        private System.Windows.Forms.OpenFileDialog FileOpenDialog;
        private System.Windows.Forms.SaveFileDialog FileSaveDialog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem HM_Help;
        private System.Windows.Forms.ToolStripMenuItem HM_HelpQuestionMark;


    }
}
