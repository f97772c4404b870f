/*
 * Shows a borderless, rounded splash form whose only content is the Splash resource image,
 * stretched over the whole client area; InitializeComponent runs first so the shape and container
 * exist before the picture is added.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Fentaria.Identity
{
    public class frmSplash : Telerik.WinControls.UI.ShapedForm
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.RoundRectShape roundRectShapeForm;

        public frmSplash()
        {
            InitializeComponent();
            PictureBox pic = new PictureBox();
            pic.Image = Fentaria.Identity.Properties.Resources.Splash;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            pic.Dock = DockStyle.Fill;
            this.Controls.Add(pic);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Disposing components also disposes the RoundRectShape, because it was created with that
        /// container; the PictureBox is disposed with the form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.roundRectShapeForm = new Telerik.WinControls.RoundRectShape(this.components);
            this.SuspendLayout();
            this.roundRectShapeForm.IsRightToLeft = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 242);
            this.ControlBox = false;
            this.Name = "frmSplash";
            this.Shape = this.roundRectShapeForm;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmSplash";
            this.ResumeLayout(false);
        }
    }
}
