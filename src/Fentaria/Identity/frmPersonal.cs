/*
 * Staff list of the main menu. Nuevo and Editar open frmDetallePersonal for a new or the selected
 * record; Huella opens frmRegistroDactilar for the selected person and the hand and finger chosen
 * in the lists, replacing that finger's pattern when one is already stored; Usuario opens
 * frmDetalleUsuario for the person's application login. The list is read again after each.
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
    public partial class frmPersonal : RadForm
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public string CnCadenaConexion;

        public frmPersonal()
        {
            InitializeComponent();
            // Read once here from the BD_MARCAJE entry; each later staff read and the finger
            // lookup in the NORMAL case use this same string.
            CnCadenaConexion = ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString();

            // Each item's Value holds the enum member itself, so the Huella handler can cast
            // SelectedItem.Value straight back to EnumMano or EnumDedo.
            foreach (EnumMano mano in Enum.GetValues(typeof(EnumMano)))
                cmbMano.Items.Add(new RadListDataItem { Text = mano.ToString(), Value = mano });
            foreach (EnumDedo dedo in Enum.GetValues(typeof(EnumDedo)))
                cmbDedo.Items.Add(new RadListDataItem { Text = dedo.ToString(), Value = dedo });
            // Starts on the first hand and the second finger; SelectedIndex = 1 needs EnumDedo to
            // have at least two members.
            cmbMano.SelectedIndex = 0;
            cmbDedo.SelectedIndex = 1;
        }

        private void frmPersonal_Load(object sender, EventArgs e)
        {
            // Any error in the first read shows a generic message, logs the exception and disposes
            // the form, so the list never appears half loaded.
            try
            {
                CargarPersonal();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se ha generado un error no manejado por la aplicación.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Error);
                Log.Fatal("Se ha generado un error cargando el listado del personal.", ex);
                Dispose();
            }
        }

        /// <summary>
        /// Reads the staff again; with no staff, or a failed read, the list is empty.
        /// </summary>
        public void CargarPersonal()
        {
            var personal = new Personal(CnCadenaConexion);
            // A null from Listar becomes an empty list, so the grid still binds and shows no rows
            // instead of keeping old ones.
            gridPersonal.DataSource = personal.Listar() ?? new List<DatosPersonal>();
        }

        /// <summary>
        /// The record behind the current row, or null after telling the user to pick one.
        /// </summary>
        private DatosPersonal PersonalSeleccionado()
        {
            // The as cast also yields null for a row not bound to a DatosPersonal, which leads to
            // the same prompt.
            var seleccionado = gridPersonal.CurrentRow == null ? null : gridPersonal.CurrentRow.DataBoundItem as DatosPersonal;
            if (seleccionado == null)
                RadMessageBox.Show("Debe seleccionar un trabajador.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
            return seleccionado;
        }

        private void rdNuevo_Click(object sender, EventArgs e)
        {
            // A null record opens frmDetallePersonal for a new person rather than an edit.
            var frm = new frmDetallePersonal { _datopersonal = null };
            frm.ShowDialog(this);
            // ShowDialog does not dispose the form on close, so it is disposed here before the
            // list is read again.
            frm.Dispose();
            CargarPersonal();
        }

        private void rdEditar_Click(object sender, EventArgs e)
        {
            var seleccionado = PersonalSeleccionado();
            if (seleccionado == null)
                return;

            var frm = new frmDetallePersonal { _datopersonal = seleccionado };
            frm.ShowDialog(this);
            frm.Dispose();
            CargarPersonal();
        }

        private void gridPersonal_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Header and similar rows carry a negative RowIndex and are ignored; the edit handler
            // then works from CurrentRow, not from e.Row.
            if (e.Row == null || e.RowIndex < 0)
                return;
            rdEditar_Click(sender, e);
        }

        private void rdHuella_Click(object sender, EventArgs e)
        {
            var seleccionado = PersonalSeleccionado();
            if (seleccionado == null)
                return;

            if (cmbMano.SelectedItem == null || cmbDedo.SelectedItem == null)
            {
                RadMessageBox.Show("Debe seleccionar la mano y el dedo.", "FENTARIA", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            var mano = (EnumMano)cmbMano.SelectedItem.Value;
            var dedo = (EnumDedo)cmbDedo.SelectedItem.Value;

            // Same database choice as frmRegistroDactilar, which saves the pattern.
            var cn = Util.Tipo == "NORMAL" ? CnCadenaConexion : ConfigurationManager.ConnectionStrings["SPDV"].ToString();
            // The lookup takes the person's id as a string plus the chosen hand and finger; null
            // means nothing is stored for that finger.
            var existente = new Patron(cn).ListarPatron(seleccionado.IdPersonal.ToString(), mano, dedo);

            // The question is asked only when a pattern exists; any answer but Yes stops here
            // without opening the capture form.
            if (existente != null &&
                RadMessageBox.Show(string.Format("El trabajador ya tiene registrada la huella de la mano {0} dedo {1}. ¿Desea reemplazarla?", mano, dedo),
                                   "FENTARIA", MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes)
                return;

            // Replacing reuses the stored record with its own IdPatron; a first capture builds an
            // active record with IdPatron 0.
            var patron = existente ?? new DatosPatron
            {
                IdPersonal = seleccionado.IdPersonal,
                IdPatron = 0,
                Mano = mano,
                Dedo = dedo,
                Activo = true
            };
            // Set on both paths, so a reused record also carries the person's current Cedula.
            patron.Cedula = seleccionado.Cedula;

            // _datoPatronEliminar receives the stored pattern when replacing and null for a first
            // capture.
            var frm = new frmRegistroDactilar
            {
                _datoPersonal = seleccionado,
                _datoPatron = patron,
                _datoPatronEliminar = existente
            };
            frm.ShowDialog(this);
            frm.Dispose();
            CargarPersonal();
        }

        private void rdUsuario_Click(object sender, EventArgs e)
        {
            var seleccionado = PersonalSeleccionado();
            if (seleccionado == null)
                return;

            // The dialog is given EnumOrigen.Personal, the selected person and that person's
            // SeguridadInfo.
            var frm = new frmDetalleUsuario
            {
                OrigenFomulario = EnumOrigen.Personal,
                _datosPersonal = seleccionado,
                _datosSeguridad = seleccionado.SeguridadInfo
            };
            frm.ShowDialog(this);
            frm.Dispose();
            CargarPersonal();
        }

        private void rdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
