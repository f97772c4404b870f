using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Futronic.SDKHelper;
using Telerik.WinControls.UI;
using Xunit;

namespace Fentaria.Identity.Tests
{
    // The scanner stand-in for the screen tests: a folder of its own, fingers as PNG files, and a
    // message pump on the test thread (the stand-in raises its callbacks through it).
    internal static class Escaner
    {
        private static readonly Random Azar = new Random(Guid.NewGuid().GetHashCode());

        public static void Conectar()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "fentaria-pruebas-escaner");
            Directory.CreateDirectory(carpeta);
            foreach (string archivo in Directory.GetFiles(carpeta))
                File.Delete(archivo);
            Environment.SetEnvironmentVariable("FENTARIA_SCANNER_DIR", carpeta);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>A finger never seen before: random lines on white. Blank: an empty (white) image.</summary>
        public static byte[] NuevoDedo(bool blanco = false)
        {
            using (var imagen = new Bitmap(120, 140))
            using (var g = Graphics.FromImage(imagen))
            using (var png = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 60 && !blanco; i++)
                    lock (Azar)
                        g.DrawLine(new Pen(Color.Black, 3), Azar.Next(120), Azar.Next(140), Azar.Next(120), Azar.Next(140));
                imagen.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        public static void Poner(byte[] dedo, int veces = 1)
        {
            string carpeta = Environment.GetEnvironmentVariable("FENTARIA_SCANNER_DIR");
            for (int i = 0; i < veces; i++)
            {
                string nombre = Path.Combine(carpeta, Guid.NewGuid().ToString("N"));
                File.WriteAllBytes(nombre + ".tmp", dedo);
                File.Move(nombre + ".tmp", nombre + ".png");
            }
        }

        public static void Esperar(Func<bool> condicion, int segundos = 20)
        {
            DateTime fin = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                Assert.True(DateTime.Now < fin, "tiempo de espera agotado");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The template the scanner gives for a finger, by a three-scan enrolment.</summary>
        public static byte[] Enrolar(byte[] dedo)
        {
            using (var enrolamiento = new FutronicEnrollment())
            {
                int? codigo = null;
                enrolamiento.OnEnrollmentComplete += (exito, retorno) => codigo = retorno;
                enrolamiento.Enrollment();
                Poner(dedo, 3);
                Esperar(() => codigo.HasValue);
                Assert.Equal(FutronicSdkBase.RETCODE_OK, codigo);
                return enrolamiento.Template;
            }
        }

        /// <summary>Saves a worker (with a badge number when given) and, when given, one enrolled finger.</summary>
        public static int NuevaPersona(string cedula, byte[] dedo, string carnet = null)
        {
            Assert.True(new Personal(Bd.Cadena).Guardar(new DatosPersonal
            {
                Cedula = cedula, Nombres = "Prueba", Apellidos = "Huella" + cedula, Activo = true, UsaCarnet = carnet != null,
                NumeroCarnet = carnet, Nacionalidad = EnumNacionalidad.Panameña
            }));
            int id = Convert.ToInt32(Bd.Consultar(Bd.Cadena, "SELECT idpersonal FROM personal WHERE cedula = @p0", cedula).Rows[0][0]);
            if (dedo != null)
            {
                var patron = new DatosPatron { IdPersonal = id, Cedula = cedula, Mano = EnumMano.DERECHA, Dedo = EnumDedo.INDICE, Patron = Enrolar(dedo) };
                Assert.True(new Patron(Bd.Cadena).Guardar(ref patron));
            }
            return id;
        }
    }

    [Collection("BaseDatos")]
    public class MarcajeTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();
        private readonly frmMarcaje _pantalla;

        public MarcajeTests()
        {
            Bd.Iniciar();
            Escaner.Conectar();
            Properties.Settings.Default["DuracionMensajes"] = 0;
            Properties.Settings.Default["UmbralMarcaje"] = 1;
            _pantalla = new frmMarcaje();
        }

        public void Dispose()
        {
            // Closing the clock-in screen ends the program; the test only frees the scanner and the clock.
            _pantalla.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), _pantalla, "frmMarcaje_FormClosed");
            Formularios.Campo<System.Windows.Forms.Timer>(_pantalla, "Reloj").Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _pantalla, "TimerEventProcessor");
            if (Formularios.Campo<object>(_pantalla, "_mOperacionMarcaje") != null)
                Formularios.Llamar(_pantalla, "RemoverEventos");
            _pantalla.Close();
            _pantalla.Dispose();
            Properties.Settings.Default["DuracionMensajes"] = 3;
            Properties.Settings.Default["UmbralMarcaje"] = 1;
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
        }

        // The mark is shown while the handler sleeps and then cleared, so another thread reads it.
        private Func<string[]> Vigilar()
        {
            string[] visto = null;
            var hilo = new Thread(() =>
            {
                for (DateTime fin = DateTime.Now.AddSeconds(20); visto == null && DateTime.Now < fin; Thread.Sleep(10))
                {
                    try
                    {
                        var grid = Formularios.Campo<RadGridView>(_pantalla, "grid");
                        string tipo = Formularios.Campo<Label>(_pantalla, "lblTipoMarcaje").Text;
                        if (tipo != "" && grid.Rows.Count > 0)
                            visto = new[] { tipo, (string)grid.Rows[0].Cells[1].Value, Formularios.Campo<Label>(_pantalla, "txtIdentificacion").Text };
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true };
            hilo.Start();
            return () => { hilo.Join(); return visto; };
        }

        // One finger on the scanner; returns the messages shown once the screen waits for the next one.
        private System.Collections.Generic.List<string> Marcar(byte[] dedo)
        {
            object antes = Formularios.Campo<object>(_pantalla, "_mOperacionMarcaje");
            return Formularios.Responder(() =>
            {
                Escaner.Poner(dedo);
                Escaner.Esperar(() => Formularios.Campo<object>(_pantalla, "_mOperacionMarcaje") != antes);
            });
        }

        private System.Data.DataTable Marcas(int id)
        {
            return Bd.Consultar(Bd.Cadena, "SELECT horaentrada, horasalida, idpatronentrada, usocarnetentrada FROM controlacceso WHERE idpersonal = @p0 ORDER BY horaentrada", id);
        }

        private static string Texto(System.Data.DataTable tabla)
        {
            return string.Join(";", System.Linq.Enumerable.Select(tabla.Select(), f => string.Join(",", f.ItemArray)));
        }

        [Fact]
        public void UnDedoEnroladoMarcaEntradaYLaPantallaLaMuestra()
        {
            byte[] dedo = Escaner.NuevoDedo();
            int id = Escaner.NuevaPersona(_cedula, dedo);
            _pantalla.Show();

            var visto = Vigilar();
            Assert.Empty(Marcar(dedo));

            Assert.Equal(new[] { "ENTRADA", "ENTRADA", _cedula }, visto());
            var marcas = Marcas(id);
            Assert.Single(marcas.Rows);
            Assert.Equal(DBNull.Value, marcas.Rows[0]["horasalida"]);
            Assert.Equal(new Patron(Bd.Cadena).ListarPatron(id.ToString(), EnumMano.DERECHA, EnumDedo.INDICE).IdPatron, Convert.ToInt32(marcas.Rows[0]["idpatronentrada"]));
            Assert.False((bool)marcas.Rows[0]["usocarnetentrada"]);
            Assert.True(Math.Abs((DateTime.Now - (DateTime)marcas.Rows[0]["horaentrada"]).TotalMinutes) < 1);
        }

        [Fact]
        public void UmbralMaximoDiarioYCambioDeHoraRechazanElMarcaje()
        {
            byte[] dedo = Escaner.NuevoDedo();
            int id = Escaner.NuevaPersona(_cedula, dedo);
            var tipo = EnumTipoMarcaje.ENTRADA;
            Assert.True(new ControlAcceso(Bd.Cadena).Guardar(new DatosControlAcceso { IdPersonal = id, Fecha = DateTime.Now.AddSeconds(-10), IdZonaHoraria = "UTC" }, ref tipo, false));
            _pantalla.Show();

            // Within UmbralMarcaje minutes of the last mark.
            Assert.Contains(Marcar(dedo), t => t.Contains("debe esperar 1 minuto(s)"));
            // Util.CantMaxMarcajeDiaria marks already made today.
            Util.CantMaxMarcajeDiaria = 1;
            Assert.Contains(Marcar(dedo), t => t.Contains("Posee 1 marcajes está sobrepasando la cantidad de marcaje diaria permitida."));
            Util.CantMaxMarcajeDiaria = 4;
            Assert.Single(Marcas(id).Rows);

            // A mark later than the clock: the clock was put back.
            try
            {
                Assert.True(new ControlAcceso(Bd.Cadena).Guardar(new DatosControlAcceso { IdPersonal = id, Fecha = DateTime.Now.AddHours(1), IdZonaHoraria = "UTC" }, ref tipo, false));
                string antes = Texto(Marcas(id));
                Assert.Contains(Marcar(dedo), t => t.Contains("Se ha detectado un intento de fraude en el Sistema."));
                Assert.Equal(antes, Texto(Marcas(id)));
            }
            finally
            {
                Bd.Consultar(Bd.Cadena, "DELETE FROM controlacceso WHERE idpersonal = @p0", id);
            }
        }

        [Fact]
        public void ElCarnetMarcaEntradaYSalida()
        {
            string carnet = "9" + _cedula;
            int id = Escaner.NuevaPersona(_cedula, null, carnet);
            Properties.Settings.Default["UmbralMarcaje"] = 0;
            _pantalla.Show();
            var caja = Formularios.Campo<TextBox>(_pantalla, "txtNumeroCarnet");
            var enter = new KeyEventArgs(Keys.Return);

            // An unknown badge records nothing.
            caja.Text = "1" + carnet;
            Formularios.Llamar(_pantalla, "txtNumeroCarnet_KeyDown", caja, enter);
            Assert.Equal("Información de carnet no encontrada", Formularios.Campo<RadLabel>(_pantalla, "txtMessage").Text);

            // The badge reader's leading character is dropped.
            foreach (string esperado in new[] { "ENTRADA", "SALIDA" })
            {
                caja.Text = "%" + carnet;
                var visto = Vigilar();
                Assert.Empty(Formularios.Responder(() => Formularios.Llamar(_pantalla, "txtNumeroCarnet_KeyDown", caja, enter)));
                Assert.Equal(new[] { esperado, esperado, _cedula }, visto());
                Assert.Equal("", caja.Text);
            }

            var marcas = Marcas(id);
            Assert.Single(marcas.Rows);
            Assert.NotEqual(DBNull.Value, marcas.Rows[0]["horasalida"]);
            Assert.True((bool)marcas.Rows[0]["usocarnetentrada"]);
        }
    }
}
