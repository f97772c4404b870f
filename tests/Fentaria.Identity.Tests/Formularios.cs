using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Fentaria.Identity.Tests
{
    // Drives the program's forms under Xvfb: calls their private handlers, reads their private
    // fields, and answers the modal boxes a handler opens.
    internal static class Formularios
    {
        private const BindingFlags Todos = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            try
            {
                return objeto.GetType().GetMethod(metodo, Todos).Invoke(objeto, argumentos);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void Clic(object formulario, string manejador)
        {
            Llamar(formulario, manejador, formulario, EventArgs.Empty);
        }

        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, Todos).GetValue(objeto);
        }

        // Runs the action; every modal form it opens is answered with the given result and closed,
        // and its caption and texts are returned in order.
        public static List<string> Responder(Action accion, DialogResult respuesta = DialogResult.OK)
        {
            var textos = new List<string>();
            using (var reloj = new Timer { Interval = 100 })
            {
                reloj.Tick += (s, e) =>
                {
                    foreach (Form abierto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        textos.Add(abierto.Text + ": " + string.Join(" ", Textos(abierto)));
                        abierto.DialogResult = respuesta;
                        abierto.Close();
                    }
                };
                reloj.Start();
                accion();
            }
            return textos;
        }

        private static IEnumerable<string> Textos(Control control)
        {
            foreach (Control hijo in control.Controls)
            {
                if (!string.IsNullOrEmpty(hijo.Text)) yield return hijo.Text;
                foreach (string texto in Textos(hijo)) yield return texto;
            }
        }
    }
}
