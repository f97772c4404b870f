/*
 * Modal message shown over the clock-in screen. It shows the text on a dark blue panel for
 * information or a dark red one for errors, and closes by itself after the number of seconds in
 * the DuracionMensajes setting.
 */
using System;
using System.Drawing;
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

        public WaitingForm(string mensaje, EnumTipoMensaje tipo)
        {
            InitializeComponent();

            lblMensaje.Text = mensaje;
            lblTitulo.Text = tipo == EnumTipoMensaje.Error ? "ERROR" : "INFORMACIÓN";
            BackColor = tipo == EnumTipoMensaje.Error ? ColorError : ColorInfo;

            tmrCierre.Interval = Properties.Settings.Default.DuracionMensajes * 1000;
        }

        private void WaitingForm_Shown(object sender, EventArgs e)
        {
            tmrCierre.Start();
        }

        private void tmrCierre_Tick(object sender, EventArgs e)
        {
            tmrCierre.Stop();
            Close();
        }
    }
}
