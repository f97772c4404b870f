/*
 * Tests of the clock-in screen frmMarcaje, together with the Escaner helpers that the other screen
 * tests share. Escaner empties a temporary folder, names it in FENTARIA_SCANNER_DIR and writes
 * finger images there as PNG files. Esperar then pumps Windows messages on the test thread until a
 * condition on the form holds. MarcajeTests builds one frmMarcaje per test with DuracionMensajes
 * and UmbralMarcaje set to 1, marks with a finger or a badge, and checks both the screen and the
 * controlacceso rows. The screen clears a shown mark after a pause, so Vigilar samples it from a
 * background thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Fentaria.Identity.Business;
using Futronic.SDKHelper;
using Telerik.WinControls.UI;
using Xunit;
using static Fentaria.Identity.Tests.Escaner;
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    // The scanner stand-in for the screen tests: its own folder, fingers as PNG files, and a message
    // pump on the test thread, through which the stand-in raises its callbacks.
    internal static class Escaner
    {
        /// <summary>
        /// Seeded from a new GUID so separate runs draw different fingers; the lock in NuevoDedo
        /// guards this shared instance.
        /// </summary>
        private static readonly Random Azar = new Random(Guid.NewGuid().GetHashCode());

        public static void Conectar()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "fentaria-pruebas-escaner");
            Directory.CreateDirectory(carpeta);
            foreach (string archivo in Directory.GetFiles(carpeta))
                File.Delete(archivo);
            Environment.SetEnvironmentVariable("FENTARIA_SCANNER_DIR", carpeta);
            // A WinForms synchronization context on the test thread lets work posted to it run
            // whenever Esperar calls Application.DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>A new finger (random lines on white), or a blank image.</summary>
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
                // Written as .tmp and then renamed, so a reader looking for .png files never opens
                // a half-written image.
                File.WriteAllBytes(nombre + ".tmp", dedo);
                File.Move(nombre + ".tmp", nombre + ".png");
            }
        }

        public static void Esperar(Func<bool> condicion)
        {
            // Allows 20 seconds. Each pass pumps messages and sleeps 20 ms, and the assertion
            // fails the test once the limit has passed.
            DateTime fin = DateTime.Now.AddSeconds(20);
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
                // Enrolment is started before the three images are placed, so none of them is
                // missed.
                enrolamiento.Enrollment();
                Poner(dedo, 3);
                Esperar(() => codigo.HasValue);
                Assert.Equal(FutronicSdkBase.RETCODE_OK, codigo);
                // Template is read before the using block disposes the enrolment.
                return enrolamiento.Template;
            }
        }

        /// <summary>Closing the clock-in screen ends the program: the test frees the scanner and clock, then closes it.</summary>
        public static void Cerrar(frmMarcaje pantalla)
        {
            // A delegate made from the same target and method name equals the one the form
            // subscribed, so -= removes it. Closing the form then no longer runs
            // frmMarcaje_FormClosed, which would end the program.
            pantalla.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), pantalla, "frmMarcaje_FormClosed");
            // Also detaches the clock timer's handler, so no tick reaches the form while it
            // closes.
            Campo<Timer>(pantalla, "Reloj").Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), pantalla, "TimerEventProcessor");
            // RemoverEventos is called only when a marking operation exists.
            if (Campo<object>(pantalla, "_mOperacionMarcaje") != null)
                Llamar(pantalla, "RemoverEventos");
            pantalla.Close();
            pantalla.Dispose();
        }

        /// <summary>A new worker with the finger enrolled as the right index.</summary>
        public static int Enrolado(string cedula, byte[] dedo)
        {
            int id = Bd.NuevoPersonal(cedula);
            var patron = new DatosPatron { IdPersonal = id, Cedula = cedula, Mano = EnumMano.DERECHA, Dedo = EnumDedo.INDICE, Patron = Enrolar(dedo) };
            // Guardar takes the template by ref and fills in its IdPatron.
            Assert.True(new Patron(Bd.Cadena).Guardar(ref patron));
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
            Conectar();
            // These writes change Settings.Default in memory only; Dispose calls Reload to drop
            // them.
            Properties.Settings.Default["DuracionMensajes"] = 1;
            Properties.Settings.Default["UmbralMarcaje"] = 1;
            _pantalla = new frmMarcaje();
        }

        public void Dispose()
        {
            Cerrar(_pantalla);
            Properties.Settings.Default.Reload();
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
        }

        // The mark shows while the handler sleeps, then is cleared: another thread reads it once it holds 100 ms.
        private Func<string> Vigilar()
        {
            // Written by the background thread and read only after Join in the returned function,
            // so the read sees the final value.
            string visto = null;
            Func<string> leer = () =>
            {
                var grid = Campo<RadGridView>(_pantalla, "grid");
                string tipo = Campo<Label>(_pantalla, "lblTipoMarcaje").Text;
                // Returns null while nothing is shown. Otherwise it returns "mark type, second
                // cell of the first grid row, identification", e.g. "ENTRADA ENTRADA " plus the
                // cédula.
                return tipo == "" || grid.Rows.Count == 0 ? null : tipo + " " + grid.Rows[0].Cells[1].Value + " " + Campo<Label>(_pantalla, "txtIdentificacion").Text;
            };
            var hilo = new Thread(() =>
            {
                // Retries every 10 ms until a value is seen or 20 seconds pass.
                for (DateTime fin = DateTime.Now.AddSeconds(20); visto == null && DateTime.Now < fin; Thread.Sleep(10))
                    try { string uno = leer(); Thread.Sleep(100); visto = uno != null && uno == leer() ? uno : null; }
                    catch (Exception) { }
            }) { IsBackground = true };
            hilo.Start();
            // Joining waits for the sampler to finish; the result is null if nothing held steady
            // within 20 seconds.
            return () => { hilo.Join(); return visto; };
        }

        // One finger; returns the messages shown until the screen waits for the next.
        private List<string> Marcar(byte[] dedo)
        {
            // The screen creates a new operation object when it is ready for the next finger; that
            // change ends the wait.
            object antes = Campo<object>(_pantalla, "_mOperacionMarcaje");
            return Responder(() =>
            {
                Poner(dedo);
                Esperar(() => Campo<object>(_pantalla, "_mOperacionMarcaje") != antes);
            });
        }

        // The worker's records: "fingerprint badge closed" each.
        private static string Marcas(int id)
        {
            // One row per record: pattern id, badge used, and whether an exit time is set.
            DataTable tabla = Bd.Consultar(Bd.Cadena, "SELECT idpatronentrada, usocarnetentrada, horasalida IS NOT NULL FROM controlacceso WHERE idpersonal = @p0", id);
            // Columns are joined with spaces and rows with ";". A null pattern id prints as
            // nothing, giving e.g. " False False".
            return string.Join(";", tabla.Select().Select(f => string.Join(" ", f.ItemArray)));
        }

        [Fact]
        public void UnDedoEnroladoMarcaEntradaYLaPantallaLaMuestra()
        {
            byte[] dedo = NuevoDedo();
            int id = Enrolado(_cedula, dedo);
            Assert.Empty(Responder(() => _pantalla.Show()));

            var visto = Vigilar();
            Assert.Empty(Marcar(dedo));

            Assert.Equal("ENTRADA ENTRADA " + _cedula, visto());
            // The entry records the enrolled pattern's id, no badge and no exit.
            Assert.Equal(new Patron(Bd.Cadena).ListarPatron(id.ToString(), EnumMano.DERECHA, EnumDedo.INDICE).IdPatron + " False False", Marcas(id));
        }

        [Fact]
        public void UmbralMaximoDiarioYCambioDeHoraRechazanElMarcaje()
        {
            byte[] dedo = NuevoDedo();
            int id = Enrolado(_cedula, dedo);
            var tipo = EnumTipoMarcaje.ENTRADA;
            // Stores an entry 10 seconds ago, so the next finger falls within the one-minute
            // threshold.
            Assert.True(new ControlAcceso(Bd.Cadena).Guardar(new DatosControlAcceso { IdPersonal = id, Fecha = DateTime.Now.AddSeconds(-10), IdZonaHoraria = "UTC" }, ref tipo, false));
            Assert.Empty(Responder(() => _pantalla.Show()));

            // Within UmbralMarcaje minutes of the last mark.
            Assert.Contains(Marcar(dedo), t => t.Contains("debe esperar 1 minuto(s)"));
            // Util.CantMaxMarcajeDiaria marks already made today.
            Util.CantMaxMarcajeDiaria = 1;
            Assert.Contains(Marcar(dedo), t => t.Contains("Posee 1 marcajes está sobrepasando la cantidad de marcaje diaria permitida."));
            // Only the entry saved directly remains, with no pattern, no badge and no exit:
            // neither refused mark was recorded.
            Assert.Equal(" False False", Marcas(id));

            // A mark later than the clock: the clock was put back.
            Assert.True(new ControlAcceso(Bd.Cadena).Guardar(new DatosControlAcceso { IdPersonal = id, Fecha = DateTime.Now.AddHours(1), IdZonaHoraria = "UTC" }, ref tipo, false));
            Assert.Contains(Marcar(dedo), t => t.Contains("Se ha detectado un intento de fraude en el Sistema."));
        }

        [Fact]
        public void ElCarnetMarcaEntradaYSalida()
        {
            int id = Bd.NuevoPersonal(_cedula);
            // Personal.Guardar makes the badge number from the cédula.
            string carnet = (string)Bd.Consultar(Bd.Cadena, "SELECT numerocarnet FROM personal WHERE idpersonal = @p0", id).Rows[0][0];
            // A threshold of 0 lets the badge marks that follow each other quickly go through.
            Properties.Settings.Default["UmbralMarcaje"] = 0;
            Assert.Empty(Responder(() => _pantalla.Show()));
            var caja = Campo<TextBox>(_pantalla, "txtNumeroCarnet");
            var enter = new KeyEventArgs(Keys.Return);

            // An unknown badge records nothing.
            caja.Text = "1" + carnet;
            // The key handler is called directly with Return, as if the reader had ended its
            // input.
            Llamar(_pantalla, "txtNumeroCarnet_KeyDown", caja, enter);
            Assert.Equal("Información de carnet no encontrada", Campo<RadLabel>(_pantalla, "txtMessage").Text);

            // Forced exit: the badge closes an entry left open on an earlier day, instead of opening one.
            var tipo = EnumTipoMarcaje.ENTRADA;
            // Leaves an entry open from 08:00 the previous day.
            Assert.True(new ControlAcceso(Bd.Cadena).Guardar(new DatosControlAcceso { IdPersonal = id, Fecha = DateTime.Today.AddDays(-1).AddHours(8), IdZonaHoraria = "UTC" }, ref tipo, false));
            var forzar = Campo<RadCheckBox>(_pantalla, "rdForzarMarcajeSalida");
            // Checking the box must show at least one message.
            Assert.NotEmpty(Responder(() => forzar.Checked = true));
            caja.Text = carnet;
            var salida = Vigilar();
            Assert.Empty(Responder(() => Llamar(_pantalla, "txtNumeroCarnet_KeyDown", caja, enter)));
            Assert.Equal("SALIDA SALIDA " + _cedula, salida());
            forzar.Checked = false;

            // The badge reader's leading character is dropped.
            foreach (string esperado in new[] { "ENTRADA", "SALIDA" })
            {
                caja.Text = "%" + carnet;
                var visto = Vigilar();
                Assert.Empty(Responder(() => Llamar(_pantalla, "txtNumeroCarnet_KeyDown", caja, enter)));
                Assert.Equal(esperado + " " + esperado + " " + _cedula, visto());
            }

            // Two rows must remain, in sorted order. The first is yesterday's entry closed by the
            // forced exit, with no pattern and no badge. The second is the badge entry and exit,
            // whose pattern id is 0. The unknown badge added no row.
            Assert.Equal(new[] { " False True", "0 True True" }, Marcas(id).Split(';').OrderBy(m => m));
        }
    }
}
