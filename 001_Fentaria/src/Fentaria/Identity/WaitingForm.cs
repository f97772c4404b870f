/*
 * Modal message shown over the clock-in screen. It shows the text on a dark blue panel for
 * information or a dark red one for errors, and closes by itself after the number of seconds in
 * the DuracionMensajes setting, or earlier when the user clicks it or presses a key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public partial class WaitingForm : RadForm
    {
        /// <summary>
        /// Background of an informative message, the colour of the clock-in screen.
        /// </summary>
        private static readonly Color ColorInfo = Color.FromArgb(0, 55, 95);
        /// <summary>
        /// Background of an error message.
        /// </summary>
        private static readonly Color ColorError = Color.FromArgb(170, 20, 20);

        public string Mensaje { get; private set; }
        public EnumTipoMensaje TipoMensaje { get; private set; }

        public WaitingForm(string mensaje, EnumTipoMensaje tipo)
        {
            InitializeComponent();
            Mensaje = mensaje;
            TipoMensaje = tipo;

            lblMensaje.Text = mensaje;
            lblTitulo.Text = tipo == EnumTipoMensaje.Error ? "ERROR" : "INFORMACIÓN";
            BackColor = tipo == EnumTipoMensaje.Error ? ColorError : ColorInfo;

            // At least one second, so a zero setting still shows the message.
            tmrCierre.Interval = Math.Max(1, Properties.Settings.Default.DuracionMensajes) * 1000;
        }

        private void WaitingForm_Shown(object sender, EventArgs e)
        {
            tmrCierre.Start();
        }

        private void tmrCierre_Tick(object sender, EventArgs e)
        {
            Cerrar();
        }

        private void Mensaje_Click(object sender, EventArgs e)
        {
            Cerrar();
        }

        private void WaitingForm_KeyDown(object sender, KeyEventArgs e)
        {
            Cerrar();
        }

        private void Cerrar()
        {
            tmrCierre.Stop();
            Close();
        }
    }
}
