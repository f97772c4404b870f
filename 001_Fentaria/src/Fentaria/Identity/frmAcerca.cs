/*
 * About box: shows the product name, version, copyright and description written into the
 * program's assembly.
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

        private void frmAcerca_Load(object sender, EventArgs e)
        {
            Text = string.Format("  Acerca de {0}", AssemblyProduct);
            lblProducto.Text = AssemblyProduct;
            lblVersion.Text = string.Format("Versión {0}", AssemblyVersion);
            lblCopyright.Text = AssemblyCopyright;
            lblDescripcion.Text = AssemblyDescription;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Atributos del ensamblado

        public static string AssemblyProduct
        {
            get
            {
                var atributo = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
                return atributo == null ? string.Empty : atributo.Product;
            }
        }

        public static string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public static string AssemblyCopyright
        {
            get
            {
                var atributo = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                return atributo == null ? string.Empty : atributo.Copyright;
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                var atributo = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));
                return atributo == null ? string.Empty : atributo.Description;
            }
        }

        #endregion
    }
}
