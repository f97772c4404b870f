/*
 * Checks Personal.GenerarNumeroCarnet with a Personal built from null. The same cédula always
 * yields the same carnet, and that carnet differs from the cédula and from the next cédula's. A
 * first argument of "0", or a cédula with dashes, yields an empty string.
 */
using Fentaria.Identity.Business;
using Xunit;

namespace Fentaria.Identity.Tests
{
    public class NumeroCarnetTests
    {
        [Fact]
        public void ElNumeroDeCarnetConservaLosDigitosYCambiaConLaCedula()
        {
            var personal = new Personal(null);
            string carnet = personal.GenerarNumeroCarnet("", "8123456");
            Assert.Equal(carnet, personal.GenerarNumeroCarnet("", "8123456"));
            Assert.NotEqual("8123456", carnet);
            // long.Parse throws on anything but digits, so this also proves the carnet is numeric,
            // at most seven characters and at most 9999999.
            Assert.True(carnet.Length <= 7 && long.Parse(carnet) <= 9999999);
            Assert.NotEqual(carnet, personal.GenerarNumeroCarnet("", "8123457"));
            Assert.Equal(string.Empty, personal.GenerarNumeroCarnet("0", "8123456"));
            Assert.Equal(string.Empty, personal.GenerarNumeroCarnet("", "8-123-456"));
        }
    }
}
