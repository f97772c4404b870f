/*
 * Takes one fingerprint template through Patron's save, lookup, replacement and deletion against
 * the database. After each step it checks that Personal.ListarPatronesPersonalActivo shows the
 * same state. Guardar takes the DatosPatron by ref and fills in IdPatron. Both list methods return
 * null rather than an empty list when nothing is stored.
 */
using System;
using System.Linq;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class PatronTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();

        public PatronTests()
        {
            Bd.Iniciar();
        }

        public void Dispose()
        {
            // Removes the worker and whatever is left under that cédula.
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
        }

        [Fact]
        public void UnaHuellaSeGuardaSeReemplazaYSeElimina()
        {
            int idPersonal = Bd.NuevoPersonal(_cedula);
            var patron = new Patron(Bd.Cadena);
            Assert.Null(patron.ListarPatrones(idPersonal));

            // frmRegistroDactilar saves the enrolled template of one finger.
            var datos = new DatosPatron { IdPersonal = idPersonal, Cedula = _cedula, Mano = EnumMano.IZQUIERDA, Dedo = EnumDedo.INDICE, Patron = new byte[] { 1, 2, 3, 250 } };
            Assert.True(patron.Guardar(ref datos));
            Assert.NotEqual(0, datos.IdPatron);
            DatosPatron guardado = patron.ListarPatrones(idPersonal).Single();
            Assert.Equal(datos.IdPatron, guardado.IdPatron);
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, guardado.Patron);
            DatosPatron dedo = patron.ListarPatron(idPersonal.ToString(), EnumMano.IZQUIERDA, EnumDedo.INDICE);
            Assert.Equal((EnumDedo.INDICE, _cedula), (dedo.Dedo, dedo.Cedula));
            // Looking up the same finger on the other hand finds nothing and returns null.
            Assert.Null(patron.ListarPatron(idPersonal.ToString(), EnumMano.DERECHA, EnumDedo.INDICE));

            // The clock-in screen identifies against the fingerprints of active staff.
            DatosPersonalPatronLineal activo = new Personal(Bd.Cadena).ListarPatronesPersonalActivo().Single(p => p.IdPersonal == idPersonal);
            Assert.Equal(datos.IdPatron, activo.IdPatron);
            Assert.Equal(EnumMano.IZQUIERDA, activo.Mano);
            Assert.Equal(datos.Patron, activo.Template);

            // Enrolling the same finger again replaces the old template.
            int anterior = datos.IdPatron;
            datos.Patron = new byte[] { 9, 9 };
            Assert.True(patron.Guardar(ref datos));
            guardado = patron.ListarPatrones(idPersonal).Single();
            // Replacing the template writes it under a new IdPatron rather than updating the old
            // row.
            Assert.NotEqual(anterior, guardado.IdPatron);
            Assert.Equal(new byte[] { 9, 9 }, guardado.Patron);

            Assert.True(patron.Eliminar(guardado));
            Assert.Null(patron.ListarPatrones(idPersonal));
            // ?? covers a null result once no active worker has a template left.
            Assert.DoesNotContain(new Personal(Bd.Cadena).ListarPatronesPersonalActivo() ?? new System.Collections.Generic.List<DatosPersonalPatronLineal>(), p => p.IdPersonal == idPersonal);
        }
    }
}
