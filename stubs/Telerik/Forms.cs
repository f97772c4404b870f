// Stand-in for Telerik UI for WinForms: RadForm and ShapedForm, plain WinForms forms carrying the
// extra designer properties (theme, element tree, size grip, shape).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum SizeGripDisplay { Auto, Show, Hide }

    /// <summary>A themed form: a Form with the theme name and element tree the designers set.</summary>
    public class RadForm : Form, ISupportInitialize
    {
        private RootRadElement _root;

        public RadForm()
        {
        }

        [Browsable(false)]
        public RootRadElement RootElement { get { return _root ?? (_root = new RootRadElement(this)); } }

        public string ThemeName { get; set; }
        public Color BackColorRadialCenter { get; set; }
        public ContentAlignment BackgroundImageAlignment { get; set; }
        public SizeGripDisplay SizeGripDisplay
        {
            get { return SizeGripStyle == SizeGripStyle.Hide ? SizeGripDisplay.Hide : SizeGripDisplay.Auto; }
            set { SizeGripStyle = value == SizeGripDisplay.Hide ? SizeGripStyle.Hide : value == SizeGripDisplay.Show ? SizeGripStyle.Show : SizeGripStyle.Auto; }
        }

        private bool _closing;

        /// <summary>
        /// Raises FormClosing once at a time: a handler that calls Application.Exit (as the setup
        /// wizard does) would otherwise recurse under Mono, which lacks .NET's guard against it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_closing) return;
            _closing = true;
            try { base.OnFormClosing(e); }
            finally { _closing = false; }
        }

        private bool _ending;

        /// <summary>
        /// The program's forms end their modal show with Dispose() or Hide(); under Mono either
        /// leaves the other forms disabled, so such a modal form is closed first, ending its modal
        /// loop as .NET does.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal && Visible && !IsDisposed) EndModal();
            base.Dispose(disposing);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible || !Modal || IsDisposed) return;
            // Hiding ends the modal show, but Mono leaves the other forms disabled: once the show
            // is over, the innermost modal form still up is enabled again, or all forms if none is.
            var espera = new Timer { Interval = 100 };
            espera.Tick += (s, a) =>
            {
                if (!IsDisposed && Modal) return;
                espera.Dispose();
                var abiertos = Application.OpenForms.Cast<Form>().ToList();
                var modal = abiertos.LastOrDefault(f => f.Modal && f.Visible);
                foreach (var f in modal != null ? new List<Form> { modal } : abiertos) f.Enabled = true;
            };
            espera.Start();
        }

        private void EndModal()
        {
            if (_ending) return;
            _ending = true;
            try { Close(); }
            finally { _ending = false; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A borderless form whose outline follows its Shape.</summary>
    public class ShapedForm : Form
    {
        private ElementShape _shape;

        public ShapedForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public ElementShape Shape
        {
            get { return _shape; }
            set { _shape = value; ApplyShape(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyShape();
        }

        private void ApplyShape()
        {
            if (_shape == null || Width <= 0 || Height <= 0) { Region = null; return; }
            using (var path = _shape.CreatePath(new Rectangle(0, 0, Width, Height)))
                Region = new Region(path);
        }
    }
}
