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

        public static Control Ctl(object formulario, string campo)
        {
            return Campo<Control>(formulario, campo);
        }

        // Runs the action; every modal form it opens is answered with the given result and closed,
        // and its caption and texts are returned in order.
        public static List<string> Responder(Action accion, DialogResult respuesta = DialogResult.OK)
        {
            return Atender(accion, f => null, respuesta);
        }

        // Like Responder, but a modal form for which 'atender' gives an action gets it once, after
        // the timer tick (so the boxes it opens are answered too), and is closed if still up; an
        // exception from that action is thrown here. Only the answered forms' texts are returned.
        public static List<string> Atender(Action accion, Func<Form, Action> atender, DialogResult respuesta = DialogResult.OK)
        {
            var textos = new List<string>();
            var atendidos = new HashSet<Form>();
            Exception fallo = null;
            using (var reloj = new Timer { Interval = 100 })
            {
                reloj.Tick += (s, e) =>
                {
                    foreach (Form abierto in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !atendidos.Contains(f)).ToList())
                    {
                        Action usar = atender(abierto);
                        if (usar != null)
                        {
                            atendidos.Add(abierto);
                            abierto.BeginInvoke(new Action(() =>
                            {
                                try { usar(); } catch (Exception ex) { fallo = ex; }
                                if (!abierto.IsDisposed && abierto.Visible) abierto.Close();
                            }));
                            continue;
                        }
                        textos.Add(abierto.Text + ": " + string.Join(" ", Textos(abierto)));
                        abierto.DialogResult = respuesta;
                        abierto.Close();
                    }
                };
                reloj.Start();
                accion();
            }
            if (fallo != null) throw new Exception("Fallo atendiendo una ventana", fallo);
            return textos;
        }

        // Runs a form's save handler; a form left open is closed and its error marks on the given fields returned.
        public static string Guardar(Form form, string manejador, string proveedor, params string[] campos)
        {
            Clic(form, manejador);
            if (form.IsDisposed) return null;
            var errores = Campo<ErrorProvider>(form, proveedor);
            string texto = "rechazado: " + string.Join(" ", campos.Select(c => errores.GetError(Ctl(form, c))));
            form.Close();
            return texto;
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
