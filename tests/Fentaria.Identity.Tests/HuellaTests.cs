/*
 * Drives the fingerprint enrolment screen and the fingerprint lookup screen against the test
 * database by writing finger images to the scanner folder and waiting on the forms' state. Each
 * test gets two fresh cédulas from Bd. The constructor prepares the database and the scanner
 * folder, and Dispose deletes both workers whatever the test did. Rechazar notices that a refused
 * enrolment has started over when the screen's _ultimaOperacion field changes to a new
 * FutronicEnrollment object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fentaria.Identity.Business;
using Futronic.SDKHelper;
using Xunit;
using static Fentaria.Identity.Tests.Escaner;
using static Fentaria.Identity.Tests.Formularios;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class HuellaTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();
        /// <summary>
        /// Cédula of a second worker, whose enrolled finger must then be refused as already
        /// registered.
        /// </summary>
        private readonly string _otra = Bd.NuevaCedula();

        public HuellaTests()
        {
            Bd.Iniciar();
            // Conectar empties the scanner folder, so images left by an earlier test are never
            // read here.
            Conectar();
        }

        public void Dispose()
        {
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
            Bd.BorrarPersonal(Bd.Cadena, _otra);
        }

        // Three scans of a finger refused by the enrolment screen: returns its messages once it starts over.
        private static List<string> Rechazar(frmRegistroDactilar registro, byte[] dedo)
        {
            // The wait below compares by reference, so only a newly created enrollment object
            // counts as the restart.
            object antes = Campo<object>(registro, "_ultimaOperacion");
            return Responder(() =>
            {
                // Three images, because an enrolment takes three scans.
                Poner(dedo, 3);
                Esperar(() =>
                {
                    object ahora = Campo<object>(registro, "_ultimaOperacion");
                    return ahora != antes && ahora is FutronicEnrollment;
                });
            });
        }

        [Fact]
        public void ElRegistroGuardaTresTomasDeCalidadQueNoSonDeOtraPersona()
        {
            byte[] ajeno = NuevoDedo();
            Enrolado(_otra, ajeno);
            int id = Bd.NuevoPersonal(_cedula);
            using (var registro = new frmRegistroDactilar
            {
                _datoPersonal = new DatosPersonal { IdPersonal = id, Cedula = _cedula, Nombres = "PRUEBA", Apellidos = "T" + _cedula },
                _datoPatron = new DatosPatron { IdPersonal = id, Cedula = _cedula, Mano = EnumMano.IZQUIERDA, Dedo = EnumDedo.PULGAR }
            })
            {
                // Showing the form must raise no message at all.
                Assert.Empty(Responder(() => registro.Show()));

                // A blank white image triggers the low-quality refusal.
                Assert.Contains(Rechazar(registro, NuevoDedo(true)), t => t.Contains("La calidad del patron de huella dactilar es baja."));
                // ajeno is already enrolled for _otra, so scanning it again is refused as a
                // duplicate.
                Assert.Contains(Rechazar(registro, ajeno), t => t.Contains("La huella dactilar obtenida coincide con una ya registrada."));
                // Neither refusal stored anything: ListarPatrones returns null, not an empty list,
                // when the worker has no templates.
                Assert.Null(new Patron(Bd.Cadena).ListarPatrones(id));

                byte[] propio = NuevoDedo();
                Assert.Empty(Responder(() =>
                {
                    Poner(propio, 3);
                    // The screen hides itself once the enrolment has been saved.
                    Esperar(() => !registro.Visible);
                }));
                // The stored left-thumb template must equal the template from a separate
                // three-scan enrolment of the same image.
                Assert.Equal(Enrolar(propio), new Patron(Bd.Cadena).ListarPatron(id.ToString(), EnumMano.IZQUIERDA, EnumDedo.PULGAR).Patron);
            }
        }

        [Fact]
        public void LaConsultaDeHuellaMuestraALaPersonaONoLaEncuentra()
        {
            byte[] dedo = NuevoDedo();
            // Enrolado stores the finger as the right index, which is what txtMano and txtDedo
            // must then show.
            Enrolado(_cedula, dedo);

            using (var consulta = new frmHuellaConsulta())
            {
                Func<string, string> texto = campo => Campo<Control>(consulta, campo).Text;
                Assert.Empty(Responder(() => consulta.Show()));

                Assert.Empty(Responder(() =>
                {
                    Poner(dedo);
                    // The wait ends when the looked-up cédula appears, not after a fixed delay.
                    Esperar(() => texto("txtCedula") == _cedula);
                }));
                Assert.Equal("PRUEBA T" + _cedula, texto("txtNombres"));
                Assert.Equal("DERECHA INDICE", texto("txtMano") + " " + texto("txtDedo"));

                Assert.Empty(Responder(() =>
                {
                    Poner(NuevoDedo());
                    Esperar(() => texto("lblResultado") == "Persona no encontrada.");
                }));
                // After an unknown finger, the fields from the earlier match are cleared.
                Assert.Equal("", texto("txtCedula") + texto("txtNombres"));
                consulta.Close();
            }
        }
    }
}
