/*
 * Lets the user pick a stored report function or variable from a grid and hands the chosen text
 * back through Modulo.ValorGenerico. The caller sets Origen before the form loads, because both
 * the Load handler and the double-click handler switch on it. In "REPORTE" mode, Load binds the
 * function list, hides the technical columns, then writes a full EXECUTE call for each function
 * into cell 9 of its row. Double-click then reads that cell, or cell 3 in "VARIABLE" mode, and
 * hides the form.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using CapaServicio.Dto;
using CapaServicio.Facade;
using Fentaria.Identity;
using Ve.Fentaria.Util.DTO;

namespace CapaPresentacion.Formularios
{
    public class frmVariablesFunciones : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Reused as a scratch buffer while each call string is built, and cleared after every
        /// function.
        /// </summary>
        private VariableDto _variableDto;
        private ConsultaFacade _consultaFacade;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadGridView grid;

        /// <summary>
        /// Selects the mode, as "VARIABLE" or "REPORTE", and must be set before Load runs. Any
        /// other value leaves the grid unbound, and double-clicking then does nothing.
        /// </summary>
        public string Origen = "";


        public frmVariablesFunciones()
        {
            InitializeComponent();
        }
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The form is hidden before the value is stored, but both happen in the same
                // handler. With no current row (an empty grid) nothing is picked; a null cell
                // value throws and the exception is rethrown unchanged.
                if (grid.CurrentRow == null)
                    return;
                switch (Origen)
                {
                    case "VARIABLE":
                        Hide();
                        Modulo.ValorGenerico = grid.CurrentRow.Cells[3].Value.ToString();
                        break;
                    case "REPORTE":
                        Hide();
                        // Reads the same cell index that Load fills with the generated call text.
                        Modulo.ValorGenerico = grid.CurrentRow.Cells[9].Value.ToString();//se coloco 9
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void frmVariablesFunciones_Load(object sender, EventArgs e)
        {
            int contador = 0;
            _consultaFacade = new ConsultaFacade();
            _variableDto = new VariableDto();
            // Only this mode binds data here, so in "VARIABLE" mode the grid is populated by
            // nothing in this form.
            if (Origen == "REPORTE")
            {
                //cargamos la lista con datos que tenemos en la tabla de funciones

                grid.DataSource = _consultaFacade.ListarFuncionesReportesBD();
                
                //Mostramos el campo ingresado en el administardor de Reportes

                grid.AllowColumnResize = true;
                grid.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
              
                // Each name must exist in the bound list, because the indexer returns null for an
                // unknown column and setting IsVisible would then throw.
                grid.MasterTemplate.Columns["Id"].IsVisible = false;
                grid.MasterTemplate.Columns["NombreReporte"].IsVisible = false;
                grid.MasterTemplate.Columns["NombreMostrar"].IsVisible = false;
                grid.MasterTemplate.Columns["StringSql"].IsVisible = false;
                grid.MasterTemplate.Columns["StringSqlValores"].IsVisible = false;
                grid.MasterTemplate.Columns["Descripcion"].IsVisible = false;
                grid.MasterTemplate.Columns["IdModulo"].IsVisible = false;
                grid.MasterTemplate.Columns["Ruta"].IsVisible = false;
                grid.MasterTemplate.Columns["ParametroFuncion"].IsVisible = false;
                grid.MasterTemplate.Columns["ParametroFuncionTipo"].IsVisible = false;
                grid.MasterTemplate.Columns["Estatus"].IsVisible = false;
                grid.MasterTemplate.Columns["xml"].IsVisible = false;
                grid.MasterTemplate.Columns["ImpImpresora"].IsVisible = false;
                grid.MasterTemplate.Columns["Modulo"].IsVisible = false;
                grid.MasterTemplate.Columns["TipoListado"].IsVisible = false;

                //listo cada funcion con sus respectivos parametros

                foreach (var funcion in _consultaFacade.ListarFuncionesReportesBD())
                {
                    // "EXECUTE dbo." is 12 characters, so Substring(12) below recovers just
                    // funcion.Funcion to look up its parameters. For example, function fnX with
                    // parameters @a (date) and @b (int) becomes "EXECUTE dbo.fnX('@a',@b)".
                    _variableDto.Funcion = "EXECUTE dbo.";

                    //le asigno a la variable Funcion tipo string la funcion y los parametros que debe combinar

                    _variableDto.Funcion = _variableDto.Funcion + funcion.Funcion;

                    // indiceParametro is the zero-based position of the current parameter. It picks "(" for the
                    // first parameter and "," after that, and it is compared with the parameter
                    // count to know when to close the parenthesis.
                    var indiceParametro = 0; //swiche del foreach del sp en especifico

                    //cuento cada parametro que tiene la funcion para luego tener una condicion en el foreach y saber donde finalizar

                    int contadorparametros = _consultaFacade.ListarParametrosFuncionesReporteBD(_variableDto.Funcion.Substring(12, _variableDto.Funcion.Length - 12)).Count;

                    // ReSharper disable once ForeachCanBePartlyConvertedToQuery
                    foreach (var parametro in _consultaFacade.ListarParametrosFuncionesReporteBD(_variableDto.Funcion.Substring(12, _variableDto.Funcion.Length - 12)))
                    {
                        //variable host

                        _variableDto.ParametroFuncion = parametro.ParametroFuncion;

                        //variable de tipo de campo

                        _variableDto.ParametroFuncionTipo = parametro.ParametroFuncionTipo;

                        //validamos si el parametro es de tipo fecha(en este caso es el con tipo date en la base de datos) se le coloca ''

                        if (parametro.ParametroFuncionTipo == "date")
                        {
                            // Only parameters whose type is exactly "date" get quotes, and every
                            // other type is appended bare.
                            _variableDto.ParametroFuncion = string.Format("'{0}'", parametro.ParametroFuncion);
                        }

                        //validamos si es el primer parametro que esta en la funcion le coloco '(' si no coloco ','

                        if (indiceParametro == 0)
                        {
                            _variableDto.Funcion = string.Format("{0}{1}{2}", _variableDto.Funcion, "(", _variableDto.ParametroFuncion);
                        }
                        else
                        {
                            _variableDto.Funcion = string.Format("{0}{1}{2}", _variableDto.Funcion, ",", _variableDto.ParametroFuncion);
                        }

                        //Aqui valido la condicion que comente arriba el valor de los parametros de una funcion siempre tendra final cerrando el parentesis 

                        if (indiceParametro == contadorparametros - 1)
                        {
                            // A function with no parameters never enters this loop. The ")" check
                            // after the loop then sees no closing parenthesis and appends "()",
                            // giving "EXECUTE dbo.fnX()".
                            _variableDto.Funcion = string.Format("{0}{1}", _variableDto.Funcion, ")");
                        }

                        indiceParametro++;
                    }

                    //Luego de validarlo toda la funcion con su nombre y parametros se la asigno a la celda correspondiente y pasamos a la siguente fila
                    grid.Rows[contador].Cells[9].Value = _variableDto.Funcion.Substring(_variableDto.Funcion.Length - 1, 1) == ")" ? _variableDto.Funcion : _variableDto.Funcion = _variableDto.Funcion + "()";
                    // contador is the grid row index. It assumes the second
                    // ListarFuncionesReportesBD call returns the same items in the same order as
                    // the list bound to the grid.
                    contador++;

                    //A la variable le asingo vacio por si tiene que listar otra funcion para que la validacion sea correcta y se listen desde el primer parametro siempre en cada funcion
                    _variableDto.Funcion = "";
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the grid and its handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only, filterable grid that fills the form, with a bottom summary row that
        /// sums a column named "Monto". It also wires the Load and DoubleClick handlers that drive
        /// the selection.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewSummaryItem summaryItem = new Telerik.WinControls.UI.GridViewSummaryItem();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition = new Telerik.WinControls.UI.TableViewDefinition();
            grid = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid.MasterTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // grid
            // 
            grid.Dock = DockStyle.Fill;
            grid.Location = new System.Drawing.Point(0, 0);
            grid.MasterTemplate.AllowColumnReorder = false;
            grid.MasterTemplate.AllowRowResize = false;
            grid.MasterTemplate.EnableAlternatingRowColor = true;
            grid.MasterTemplate.EnableFiltering = true;
            summaryItem.Aggregate = Telerik.WinControls.UI.GridAggregateFunction.Sum;
            summaryItem.AggregateExpression = null;
            summaryItem.FormatString = "Total : {0}";
            summaryItem.Name = "Monto";
            grid.MasterTemplate.SummaryRowsBottom.Add(new Telerik.WinControls.UI.GridViewSummaryRowItem(new Telerik.WinControls.UI.GridViewSummaryItem[] { summaryItem }));
            grid.MasterTemplate.ViewDefinition = tableViewDefinition;
            grid.Name = "grid";
            grid.Padding = new Padding(1);
            grid.ReadOnly = true;
            grid.ShowGroupPanel = false;
            grid.ShowNoDataText = false;
            grid.Size = new System.Drawing.Size(833, 605);
            grid.TabIndex = 295;
            grid.ThemeName = "ControlDefault";
            grid.DoubleClick += new EventHandler(grid_DoubleClick);
            // 
            // frmVariablesFunciones
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(833, 605);
            Controls.Add(grid);
            Name = "frmVariablesFunciones";
            RootElement.ApplyShapeToControl = true;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "  Funciones";
            Load += new EventHandler(frmVariablesFunciones_Load);
            ((System.ComponentModel.ISupportInitialize)grid.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
