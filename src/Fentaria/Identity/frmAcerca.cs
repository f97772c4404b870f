/*
 * About box: shows the product name, version and copyright written into the program's assembly.
 */
using System;
using System.Reflection;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public partial class frmAcerca : RadForm
    {
        public frmAcerca()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load: the caption and the three labels are filled from attributes of the
        /// assembly that contains this form, and the two leading spaces in the caption match the
        /// designer's "  Acerca de" title.
        /// </summary>
        private void frmAcerca_Load(object sender, EventArgs e)
        {
            Text = string.Format("  Acerca de {0}", AssemblyProduct);
            lblProducto.Text = AssemblyProduct;
            lblVersion.Text = string.Format("Versión {0}", AssemblyVersion);
            lblCopyright.Text = AssemblyCopyright;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Atributos del ensamblado

        private static string AssemblyProduct
        {
            get
            {
                // GetCustomAttribute returns null when the assembly declares no product attribute,
                // and the label then shows an empty string.
                var atributo = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
                return atributo == null ? string.Empty : atributo.Product;
            }
        }

        private static string AssemblyVersion
        {
            // The version comes from the assembly name and is formatted by Version.ToString.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        private static string AssemblyCopyright
        {
            get
            {
                var atributo = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                return atributo == null ? string.Empty : atributo.Copyright;
            }
        }

        #endregion
    }
}
