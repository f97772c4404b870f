/*
 * Tests how ControlAcceso records badge marks against the database: marks on the same day
 * alternate between entry and exit, while an entry from an earlier day is closed only by a mark
 * saved with the every-other-day option. Each test creates a worker with a fresh cédula through
 * Bd.NuevoPersonal, records marks with Marcar and reads them back, latest first, with
 * ObtenerUltimosAccesos; Dispose removes the worker together with its marks.
 */
using System;
using System.Linq;
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    [Collection("BaseDatos")]
    public class ControlAccesoTests : IDisposable
    {
        private readonly string _cedula = Bd.NuevaCedula();
        private readonly ControlAcceso _accesos;

        public ControlAccesoTests()
        {
            Bd.Iniciar();
            _accesos = new ControlAcceso(Bd.Cadena);
        }

        public void Dispose()
        {
            Bd.BorrarPersonal(Bd.Cadena, _cedula);
        }

        // A mark as frmMarcaje.ProcesarMarcaje records it for a badge (Tipo NORMAL).
        private EnumTipoMarcaje Marcar(int idPersonal, DateTime fecha, bool interdiario)
        {
            // The fields frmMarcaje.ProcesarMarcaje sets for a badge mark, with the local time
            // zone.
            var datos = new DatosControlAcceso { IdPersonal = idPersonal, IdPatronMarcaje = 0, UsoCarnet = true, IdZonaHoraria = TimeZoneInfo.Local.Id, Fecha = fecha };
            // Passed by ref: the initial ENTRADA is overwritten with the kind Guardar recorded,
            // which Marcar returns.
            var tipo = EnumTipoMarcaje.ENTRADA;
            Assert.True(_accesos.Guardar(datos, ref tipo, interdiario));
            return tipo;
        }

        [Fact]
        public void LasMarcasDelDiaAlternanEntradaYSalida()
        {
            int id = Bd.NuevoPersonal(_cedula);
            // Waits until at least 31 seconds after midnight, so t1, 30 seconds back, is still
            // today; at 00:00:10 it sleeps until 00:00:31.
            while (DateTime.Now.TimeOfDay.TotalSeconds < 31)
                System.Threading.Thread.Sleep(1000); // the three marks must fall on today
            DateTime ahora = DateTime.Now;
            // The milliseconds are dropped, so the dates read back can be compared for equality
            // with the ones sent.
            DateTime t1 = new DateTime(ahora.Year, ahora.Month, ahora.Day, ahora.Hour, ahora.Minute, ahora.Second).AddSeconds(-30);

            Assert.Equal(EnumTipoMarcaje.ENTRADA, Marcar(id, t1, false));
            Assert.Equal(EnumTipoMarcaje.SALIDA, Marcar(id, t1.AddSeconds(10), false));
            Assert.Equal(EnumTipoMarcaje.ENTRADA, Marcar(id, t1.AddSeconds(20), false));

            // Latest first: the mark at t1+20 s leads the list.
            var ultimos = _accesos.ObtenerUltimosAccesos(id);
            Assert.Equal(new[] { "ENTRADA", "SALIDA", "ENTRADA" }, ultimos.Select(m => m.TipoMarcaje));
            Assert.Equal(new[] { t1.AddSeconds(20), t1.AddSeconds(10), t1 }, ultimos.Select(m => m.Fecha));
            Assert.Equal("PRUEBA T" + _cedula, ultimos[0].Nombre);
            Assert.True(_accesos.ObtenerUltimoMarcaje() >= t1.AddSeconds(20));
            // All three marks of today count toward the daily total.
            Assert.Equal(3, new Personal(Bd.Cadena).CantMarcajeDiariaxTrabajador(null, id));

            // The day's open record is the last entry, at t1+20 s, with no exit.
            DatosControlAcceso abierto = _accesos.ObtenerAccesoPorFecha(new DatosControlAcceso { IdPersonal = id, Fecha = DateTime.Now });
            Assert.Equal(t1.AddSeconds(20), abierto.HoraEntrada);
            Assert.Null(abierto.HoraSalida);
        }

        [Fact]
        public void UnaEntradaDeOtroDiaSoloSeCierraConMarcajeInterdiario()
        {
            int id = Bd.NuevoPersonal(_cedula, true);
            // Three days ago at 08:00.
            DateTime dia = DateTime.Today.AddDays(-3).AddHours(8);

            Assert.Equal(EnumTipoMarcaje.ENTRADA, Marcar(id, dia, false));
            // Without the every-other-day option, a mark on the next day is a new entry and leaves
            // the first one open.
            Assert.Equal(EnumTipoMarcaje.ENTRADA, Marcar(id, dia.AddDays(1), false));
            // With the option, a mark at 07:00 yesterday, 23 hours after the second entry, is
            // recorded as its exit.
            Assert.Equal(EnumTipoMarcaje.SALIDA, Marcar(id, dia.AddDays(2).AddHours(-1), true));

            // The first entry stays open; the second one is closed the next day.
            var ultimos = _accesos.ObtenerUltimosAccesos(id);
            Assert.Equal(new[] { "SALIDA", "ENTRADA", "ENTRADA" }, ultimos.Select(m => m.TipoMarcaje));
            Assert.Equal(new[] { dia.AddDays(2).AddHours(-1), dia.AddDays(1), dia }, ultimos.Select(m => m.Fecha));
            // Marks of other days are not counted against today's maximum.
            Assert.Equal(0, new Personal(Bd.Cadena).CantMarcajeDiariaxTrabajador(null, id));

            // A mark for a worker who does not exist is not recorded.
            var tipo = EnumTipoMarcaje.SALIDA;
            // int.MaxValue stands for a worker that does not exist, and Guardar must return false.
            Assert.False(_accesos.Guardar(new DatosControlAcceso { IdPersonal = int.MaxValue, Fecha = DateTime.Now }, ref tipo, false));
        }
    }
}
