using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EASYBUSModule
{
    /// <summary>
    /// The user value table of the GIA 20 EB PK: one row per pair of input value and display value.
    /// </summary>
    public partial class uc_GIA20EPPK_DataGrid : UserControl
    {
        /// <summary>
        /// One row of the user value table, as the module stores it (TABELLE_EINGANGSWERT /
        /// TABELLE_ANZEIGEWERT).
        /// </summary>
        public class cl_GIA20EBUserWerteTabelleDataSource
        {
            public Int32 Eingangswert { get; set; }
            public Int32 Anzeigewert { get; set; }
        }

        private BindingList<cl_GIA20EBUserWerteTabelleDataSource> bl_Werte;

        public uc_GIA20EPPK_DataGrid()
        {
            InitializeComponent();
            Werte = new cl_GIA20EBUserWerteTabelleDataSource[0];
        }

        /// <summary>The rows shown; new rows may be added in the grid.</summary>
        internal cl_GIA20EBUserWerteTabelleDataSource[] Werte
        {
            get { return bl_Werte.ToArray(); }
            set
            {
                bl_Werte = new BindingList<cl_GIA20EBUserWerteTabelleDataSource>(value.ToList());
                dgv_Tabelle.DataSource = bl_Werte;
            }
        }
    }
}
