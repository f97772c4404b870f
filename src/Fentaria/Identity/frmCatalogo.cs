/*
 * Search list shared by the report screens. The caller binds gridBusqueda, hides or sizes the
 * columns it wants and shows the form modally; the filter row of the grid narrows the list. A
 * double-click on a row, Enter or Aceptar marks IsSelect and closes, leaving the chosen row as the
 * grid's CurrentRow for the caller to read; Cancelar or closing the window leaves IsSelect false.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public partial class frmCatalogo : RadForm
    {
        /// <summary>
        /// True only when the user picked a row; read by the caller after ShowDialog.
        /// </summary>
        public bool IsSelect;

        public frmCatalogo()
        {
            InitializeComponent();
            IsSelect = false;
        }

        private void gridBusqueda_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // The header and filter rows have no data row behind them.
            if (e.Row == null || e.RowIndex < 0)
                return;

            Seleccionar();
        }

        private void gridBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                Seleccionar();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Seleccionar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            IsSelect = false;
            Close();
        }

        /// <summary>
        /// Closes with the current row as the choice; without a current row nothing happens.
        /// </summary>
        private void Seleccionar()
        {
            if (gridBusqueda.CurrentRow == null || gridBusqueda.CurrentRow.Index < 0)
                return;

            IsSelect = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
