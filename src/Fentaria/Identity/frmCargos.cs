/*
 * Positions (cargos) of the staff: lists them, and adds or edits a description through the Cargo
 * business class. Nuevo clears the edit box for a new position; Editar, or a double-click on a
 * row, loads the chosen one; Guardar inserts or updates it and refreshes the list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public partial class frmCargos : RadForm
    {
        /// <summary>
        /// The logger is named after this form's type.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string CnCadenaConexion;
        /// <summary>
        /// Position being edited; null while a new one is being entered.
        /// </summary>
        public DatosCargo _datoCargo;

        public frmCargos()
        {
            InitializeComponent();
            // Read once here; every Cargo object this form creates for listing or saving uses this
            // connection string.
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        private void frmCargos_Load(object sender, EventArgs e)
        {
            try
            {
                // The list is loaded first, then the edit box is reset to new-position mode. Any
                // exception from either step shows a generic message, is logged as fatal and
                // disposes the form.
                CargarCargos();
                Nuevo();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error cargando los cargos.", ex);
                Dispose();
            }
        }

        /// <summary>
        /// Fills the grid from the database; a failed read leaves it empty.
        /// </summary>
        public void CargarCargos()
        {
            var cargo = new Cargo(CnCadenaConexion);
            gridCargos.DataSource = cargo.Listar() ?? new List<DatosCargo>();
        }

        private void rdNuevo_Click(object sender, EventArgs e)
        {
            Nuevo();
        }

        private void rdEditar_Click(object sender, EventArgs e)
        {
            Editar();
        }

        private void gridCargos_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Double-clicks that carry no row or a negative row index are ignored. Editar then
            // reads the grid's CurrentRow, not e.Row.
            if (e.Row == null || e.RowIndex < 0)
                return;
            Editar();
        }

        private void rdGuardar_Click(object sender, EventArgs e)
        {
            // Marks from an earlier attempt are removed, and any new error icon blinks.
            errProvider.Clear();
            errProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

            // Only spaces counts as empty, so "  " is refused and nothing is saved.
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                errProvider.SetError(txtDescripcion, "Campo no puede estar vacio");
                return;
            }

            // IdCargo is 0 while no position is loaded (Nuevo mode) and otherwise is the loaded
            // position's id, so this value alone tells Guardar which record is meant.
            var datos = new DatosCargo
            {
                IdCargo = _datoCargo == null ? 0 : _datoCargo.IdCargo,
                Descripcion = txtDescripcion.Text.Trim()
            };

            var cargo = new Cargo(CnCadenaConexion);
            // On failure the typed text and the loaded position are kept, so the user can correct
            // them and save again.
            if (!cargo.Guardar(datos))
            {
                RadMessageBox.Show("No es posible almacenar la informacion del Cargo. Por favor verifique sus datos.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // After a successful save the grid is reloaded, and Nuevo clears the loaded position
            // so the next save does not target the same record.
            CargarCargos();
            Nuevo();
        }

        private void rdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Nuevo()
        {
            // Clearing this is what makes the next save send IdCargo 0.
            _datoCargo = null;
            errProvider.Clear();
            txtDescripcion.Text = string.Empty;
            grpDetalle.Text = "Nuevo cargo";
            txtDescripcion.Focus();
        }

        private void Editar()
        {
            // The value is null when there is no current row or when its bound item is not a
            // DatosCargo.
            var seleccionado = gridCargos.CurrentRow == null ? null : gridCargos.CurrentRow.DataBoundItem as DatosCargo;
            if (seleccionado == null)
            {
                RadMessageBox.Show("Debe seleccionar un cargo.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            // Only the description is copied into the box. Saving builds a new DatosCargo from the
            // box, so the bound grid item is left unchanged here.
            _datoCargo = seleccionado;
            errProvider.Clear();
            txtDescripcion.Text = seleccionado.Descripcion;
            grpDetalle.Text = "Editar cargo";
            txtDescripcion.Focus();
        }
    }
}
