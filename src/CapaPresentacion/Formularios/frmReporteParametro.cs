/*
 * Keeps a grid of report parameters in step with a side edit panel. Double-clicking a row loads
 * its cells into the panel, Agregar appends the panel's values as a new row, and Actualizar writes
 * them back over the current row and then clears the panel through limpiar. All three rely on the
 * same fixed cell positions, so the grid's column order must not change. The chosen type sets the
 * input mask for the default value, and PasarValorParametros and conversorGridList turn the grid
 * rows into strings for the caller.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CapaPresentacion.Formularios
{
    public partial class frmReporteParametro : Telerik.WinControls.UI.RadForm
    {
        public bool CambiarFuncion = false;
        public string Parametros;
        public int IdReporte = 0;

        public int _id = 0;
        public bool TieneCambiosFuncion;
        /// <summary>
        /// Replaced by a new document on every call to conversorGridList.
        /// </summary>
        XmlDocument doc;
        /// <summary>
        /// Only btnGuardar sets this, and only to true; nothing in this form resets it.
        /// </summary>
        public bool ActualizoL = false;

        public frmReporteParametro()
        {
            InitializeComponent();            
        }

        private void frmReporteParametro_Load(object sender, EventArgs e)
        {
            var consulta = new CapaServicio.Facade.ConsultaFacade();
            this.cmbTipo.DataSource = consulta.ListarTipoC();
            this.cmbTipo.DisplayMember = "Nombre";
            this.cmbTipo.ValueMember = "Id";
            this.cmbTipo.Text = "<Seleccione>";
        }

        /// <summary>
        /// Cell map shared with Agregar and Actualizar: 1 sequence, 2 label, 3 description, 4 type
        /// text, 5 type id, 6 dependency type, 7 dependency, 8 value member, 9 display member, 10
        /// SQL, 11 optional, 12 multiselect, 13 default value, 14 system. Cell 0 is a hidden
        /// checkbox column. Any exception is swallowed, which can leave the panel cleared or only
        /// partly filled.
        /// </summary>
        private void gridTablas_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Clearing first keeps fields that this row leaves empty from holding values from
                // the previous edit.
                limpiar();
                cmbSecuencia.Value=Convert.ToInt32(gridTablas.CurrentRow.Cells[1].Value);
                txtEtiqueta.Text = gridTablas.CurrentRow.Cells[2].Value == null ? "" : gridTablas.CurrentRow.Cells[2].Value.ToString();
                txtDescripcion.Text = gridTablas.CurrentRow.Cells[3].Value == null ? "" : gridTablas.CurrentRow.Cells[3].Value.ToString();
                // Selecting by the stored id rather than the text raises
                // cmbTipo_SelectedIndexChanged, which sets the mask and clears txtValor, and this
                // happens before the value from cell 13 is loaded.
                cmbTipo.SelectedValue = gridTablas.CurrentRow.Cells[5].Value == null ? 0 : Convert.ToInt32(gridTablas.CurrentRow.Cells[5].Value.ToString());
                
                txtDependencia.Text = gridTablas.CurrentRow.Cells[7].Value == null ? "" : gridTablas.CurrentRow.Cells[7].Value.ToString();
                txtValueMember.Text = gridTablas.CurrentRow.Cells[8].Value == null ? "" : gridTablas.CurrentRow.Cells[8].Value.ToString();
                txtDisplayMember.Text = gridTablas.CurrentRow.Cells[9].Value == null ? "" : gridTablas.CurrentRow.Cells[9].Value.ToString();
                txtSql.Text = gridTablas.CurrentRow.Cells[10].Value == null ? "" : gridTablas.CurrentRow.Cells[10].Value.ToString();
                
                chkOpcional.IsChecked = gridTablas.CurrentRow.Cells[11].Value == null ? false:Convert.ToBoolean(gridTablas.CurrentRow.Cells[11].Value.ToString());
                chkMultiselect.IsChecked = gridTablas.CurrentRow.Cells[12].Value == null ? false :Convert.ToBoolean(gridTablas.CurrentRow.Cells[12].Value.ToString());
                txtValor.Text = gridTablas.CurrentRow.Cells[13].Value == null ? "" : gridTablas.CurrentRow.Cells[13].Value.ToString();
                chkDeSistema.IsChecked = gridTablas.CurrentRow.Cells[14].Value == null ? false : Convert.ToBoolean(gridTablas.CurrentRow.Cells[14].Value);

                // The default-value checkbox and field are tied to whether the row has a non-blank
                // value, so a row saved with "" comes back unchecked and locked.
                if (!String.IsNullOrWhiteSpace(txtValor.Text))
                {
                    chkValorParametro.IsChecked = true; 
                    txtValor.Enabled = true;
                }
                else
                {
                    chkValorParametro.IsChecked = false;
                    txtValor.Enabled = false;
                }

                // When cell 6 is present, its dependency type goes to cmbDependencia, beside the cell 7
                // text loaded above.
                if (gridTablas.CurrentRow.Cells[6].Value!=null)
                { 
                    chkTieneDependencia.IsChecked= true;
                    txtDependencia.Enabled = true;
                    cmbDependencia.Text = gridTablas.CurrentRow.Cells[6].Value.ToString();
                }
                else
                {
                    chkTieneDependencia.IsChecked = false;
                    txtDependencia.Enabled = false;
                    txtDependencia.Text = "";
                }
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Needs a current row. Values are written back at the same cell positions the double-click
        /// handler reads, and cell 1 receives the spinner's text rather than its number.
        /// </summary>
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            try
            {
                gridTablas.CurrentRow.Cells[1].Value = cmbSecuencia.Text.Trim();
                gridTablas.CurrentRow.Cells[2].Value = txtEtiqueta.Text.Trim();
                gridTablas.CurrentRow.Cells[3].Value = txtDescripcion.Text.Trim();
                gridTablas.CurrentRow.Cells[4].Value = cmbTipo.Text.Trim();
                gridTablas.CurrentRow.Cells[5].Value = cmbTipo.SelectedValue;
                gridTablas.CurrentRow.Cells[6].Value = cmbDependencia.Text.Equals("<Seleccione>") ? "" : cmbDependencia.Text.Trim();
                gridTablas.CurrentRow.Cells[7].Value = txtDependencia.Text.Trim();
                // Without SQL text the value and display members are blanked, so a row never keeps
                // list fields that have no source.
                gridTablas.CurrentRow.Cells[8].Value = txtSql.Text.Length == 0 ? "" : txtValueMember.Text.Trim();
                gridTablas.CurrentRow.Cells[9].Value = txtSql.Text.Length == 0 ? "" : txtDisplayMember.Text.Trim();
                gridTablas.CurrentRow.Cells[10].Value = txtSql.Text.Trim();
                gridTablas.CurrentRow.Cells[11].Value = chkOpcional.Checked;
                gridTablas.CurrentRow.Cells[12].Value = chkMultiselect.Checked;
                // Removes the mask prompt underscores. A lone "_" becomes "", and "12_____" from
                // the int mask becomes "12"; with no mask (string) the text is kept as typed.
                gridTablas.CurrentRow.Cells[13].Value = txtValor.Text == "_" ? "" : txtValor.MaskType == Telerik.WinControls.UI.MaskType.None ? txtValor.Text.Trim() : txtValor.Text.Trim().Replace("_", "");
                gridTablas.CurrentRow.Cells[14].Value = chkDeSistema.Checked;
                // Resets the panel so the next double-click or Agregar starts from blank fields.
                limpiar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When IsChecked still reads false here, the SQL box is enabled and the member fields are
        /// prefilled with id and nombre. Otherwise the SQL text and both member fields are cleared
        /// and the box is locked.
        /// </summary>
        private void chkSql_Click(object sender, EventArgs e)
        {
            if (!chkSql.IsChecked)
            {
                txtValueMember.Text = "id";
                txtDisplayMember.Text = "nombre";
                txtSql.Enabled = true;
            }
            else
            {
                txtValueMember.Text = "";
                txtDisplayMember.Text = "";
                txtSql.Text = "";
                txtSql.Enabled = false;                
            }
        }

        private void chkValorParametro_Click(object sender, EventArgs e)
        {
            // A default value cannot be typed before a type is chosen, because the mask comes from
            // the type. The box is forced back to checked and focus moves to the type list.
            if (cmbTipo.Text == "<Seleccione>")
            {
                chkValorParametro.IsChecked = true;
                cmbTipo.Focus();
                return;
            }
            if (!chkValorParametro.IsChecked)
            {
                txtValor.Enabled = true;
                txtValor.Focus();
            }
            else
            {
                txtValor.Enabled = false;
            }            
        }

        private void chkTieneDependencia_Click(object sender, EventArgs e)
        {
            if (!chkTieneDependencia.IsChecked)
            {
                txtDependencia.Enabled = true;
                txtDependencia.Focus();
            }
            else
            {
                txtDependencia.Enabled = false;
                txtDependencia.Text = "";
                txtDependencia.Focus();
            }
        }

        /// <summary>
        /// Returns early for no selection, for the one type name it skips, and for a null value. In
        /// each case the current mask and text are left untouched.
        /// </summary>
        private void cmbTipo_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (cmbTipo.SelectedIndex == -1)
                return;
            if (cmbTipo.Text.Trim() == "Ve.Fentaria.Util.DTO.TipoCDto")
                return;
            if (cmbTipo.SelectedValue == null)
                return;

            // Clearing first stops text typed under the previous mask from being pushed into the
            // new one.
            txtValor.Text = "";
            switch(cmbTipo.Text.Trim())
            {
                case "decimal":
                    txtValor.MaskType = Telerik.WinControls.UI.MaskType.Standard;
                    // Five digit slots, a literal comma, then two digit slots, for example
                    // "12345,00".
                    txtValor.Mask = "#####,00";
                    break;
                case "int":
                    txtValor.MaskType = Telerik.WinControls.UI.MaskType.Standard;
                    txtValor.Mask = "#######";
                    break;
                case "datetime":
                    txtValor.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
                    break;
                case "string":
                    txtValor.MaskType = Telerik.WinControls.UI.MaskType.None;                    
                    break;
                case "bool":
                    txtValor.MaskType = Telerik.WinControls.UI.MaskType.Standard;
                    // Five letter slots, enough for either "true" or "false". Type names not
                    // listed in the cases keep whatever mask was set before.
                    txtValor.Mask = "?????";
                    break;
            }

            if (txtValor.Enabled)
                txtValor.Focus();
        }
        
        /// <summary>
        /// Only raises ActualizoL and shows a confirmation. The rows stay in the grid, where
        /// PasarValorParametros can read them.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                ActualizoL = true;
                Telerik.WinControls.RadMessageBox.Show("Se ha guardado satisfactoriamente", "FENTARIA", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                
            }
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                gridTablas.Rows.AddNew();
                // After AddNew the new row is last, so its sequence is its zero-based index: the
                // first row gets 0 and the third gets 2.
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[1].Value = gridTablas.Rows.Count - 1;

                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[2].Value = txtEtiqueta.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[3].Value = txtDescripcion.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[4].Value = cmbTipo.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[5].Value = cmbTipo.SelectedValue;
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[6].Value = cmbDependencia.Text.Equals("<Seleccione>") ? "" : cmbDependencia.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[7].Value = txtDependencia.Text.Trim();
                // Unlike Actualizar, the member fields are copied even when txtSql is empty, so
                // the prefilled id and nombre can be stored.
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[8].Value = txtValueMember.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[9].Value = txtDisplayMember.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[10].Value = txtSql.Text.Trim();
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[11].Value = chkOpcional.Checked;
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[12].Value = chkMultiselect.Checked;
                // Strips the mask's prompt underscores (none for a string). The panel is not cleared
                // afterwards, so pressing again adds a copy with the next sequence number.
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[13].Value = txtValor.MaskType == Telerik.WinControls.UI.MaskType.None ? txtValor.Text.Trim() : txtValor.Text.Trim().Replace("_", "");
                gridTablas.Rows[gridTablas.Rows.Count - 1].Cells[14].Value = chkDeSistema.Checked;                
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Joins the value cell of every row with commas and wraps the result in single spaces. For
        /// values 5, "" and 7 the result is " 5,,7 ".
        /// </summary>
        public string PasarValorParametros()
        {
            try
            {
                string retorno = " ";
                for (int i = 0; i <= gridTablas.Rows.Count - 1; i++)
                {
                    // A string value (cell 4) keeps its underscores.
                    string valor = Convert.ToString(gridTablas.Rows[i].Cells[4].Value) == "string" ? gridTablas.Rows[i].Cells[13].Value.ToString() : gridTablas.Rows[i].Cells[13].Value.ToString().Replace("_", "");
                    if (i == gridTablas.Rows.Count - 1)
                    {
                        // The last row gets no trailing comma. A null value cell in any row
                        // throws, and the catch returns "" instead of a partial list.
                        retorno += valor;
                    }
                    else
                    {
                        retorno += valor + ",";
                    }
                }
                retorno += " ";
                return retorno;
            }
            catch (Exception)
            {                
                return "";                
            }
        }

        public string conversorGridList()
        {
            // The ISO-8859-15 declaration and the ROOT element are appended in that order, and
            // InnerXml returns both as one string.
            doc = new XmlDocument();
            XmlNode dec = doc.CreateXmlDeclaration("1.0", "ISO-8859-15", null);
            doc.AppendChild(dec);
            XmlNode raiz = doc.CreateElement("ROOT");
            doc.AppendChild(raiz);

            for (int f = 0; f < gridTablas.Rows.Count; f++)
            {
            }
            return doc.InnerXml;
        }

        private void limpiar()
        {
            cmbSecuencia.Value = 0;            
            // The mask type is reset before txtValor is cleared, so clearing is not filtered by
            // the mask left from the last type.
            txtValor.MaskType = Telerik.WinControls.UI.MaskType.None;
            txtEtiqueta.Text = "";
            txtDescripcion.Text = "";
            // This placeholder text is what chkValorParametro_Click checks to decide that no type
            // has been chosen.
            cmbTipo.Text = "<Seleccione>";
            txtValor.Text = "";
            txtValor.Enabled = false;            
            chkValorParametro.Checked = false;

            //CAMPOS DEPENDENCIA
            chkTieneDependencia.Checked = false;
            cmbDependencia.Text = "<Seleccione>";            
            txtDependencia.Text = "";

            //CAMPOS LISTA
            txtValueMember.Text = "";
            txtDisplayMember.Text="";
            chkOpcional.Checked = false;
            chkMultiselect.Checked = false;
            chkDeSistema.Checked = false;
            chkSql.IsChecked = false;
            txtSql.Text = "";
        }
    }
}
