/*
 * Holds session-wide values in static fields shared by every caller; FechaOperacion and EstacionPc
 * are set once, when the class is first initialized, and stay unchanged unless reassigned.
 */
using System;
using System.Net.NetworkInformation;
using System.Net;

namespace Fentaria.Identity
{
     public static class Modulo
    {
         public static String CnCadenaConexion;
         public static String BdActual;
         public static String ServidorActual;
         public static String ValorGenerico;
         
         public static String Login="Prueba";

         public static DateTime FechaOperacion = DateTime.Now;
         public static String EstacionPc = Dns.GetHostName();
    }
}
