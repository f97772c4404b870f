/*
 * Configuration window of the Registro tile: the application users, added or edited through
 * frmDetalleUsuario, and the two connection settings of the program, BD_MARCAJE (Principal) and
 * SPDV (Aplicacion), each edited, tested and saved by its own ctrlCadenaConexion.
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
    public partial class frmConfiguracion : RadForm
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string CnCadenaConexion;

        public frmConfiguracion()
        {
            InitializeComponent();
            // Read once, when the form is built. Every later CargarUsuarios call uses this stored
            // value and does not read the configuration again.
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            try
            {
                CargarUsuarios();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error cargando la configuración.", ex);
                // Shows the message and logs the exception before disposing the form, so a failed
                // first load closes the window instead of leaving an empty grid.
                Dispose();
            }
        }

        /// <summary>
        /// Reads the application users again; with none, or a failed read, the list is empty.
        /// </summary>
        public void CargarUsuarios()
        {
            var seguridad = new Seguridad(CnCadenaConexion);
            // The ?? fallback binds an empty list when Listar returns null, so the grid is cleared
            // and never keeps the previous rows.
            gridUsuarios.DataSource = seguridad.Listar() ?? new List<DatosSeguridad>();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Both data fields are null here, while the edit path passes the selected row in
            // _datosSeguridad.
            var frm = new frmDetalleUsuario
            {
                OrigenFomulario = EnumOrigen.Configuracion,
                _datosSeguridad = null,
                _datosPersonal = null
            };
            frm.ShowDialog(this);
            frm.Dispose();
            // The list is reloaded whether or not the dialog saved anything. The dialog is
            // disposed first because a form shown with ShowDialog is not disposed when it closes.
            CargarUsuarios();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            // The selection is null if there is no current row or if the row is not bound to a
            // DatosSeguridad, such as when the list is empty.
            var seleccionado = gridUsuarios.CurrentRow == null ? null : gridUsuarios.CurrentRow.DataBoundItem as DatosSeguridad;
            if (seleccionado == null)
            {
                RadMessageBox.Show("Debe seleccionar un usuario.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            var frm = new frmDetalleUsuario
            {
                OrigenFomulario = EnumOrigen.Configuracion,
                _datosSeguridad = seleccionado,
                _datosPersonal = null
            };
            frm.ShowDialog(this);
            frm.Dispose();
            CargarUsuarios();
        }

        private void gridUsuarios_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Row == null || e.RowIndex < 0)
                return;
            // Double-click reuses the Editar handler, so both paths share the same selection check
            // and reload.
            btnEditar_Click(sender, e);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
