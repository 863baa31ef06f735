using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PL_CargaEntregaCamion.Tests
{
    /// <summary>
    /// Corre una accion en un hilo de interfaz propio y, mientras corre, ofrece al responder cada
    /// pantalla que se abre (una vez). Los mensajes (MessageBox de Mono) se anotan y, si el
    /// responder no los atiende, se cierran con OK; las demas pantallas modales no atendidas se cierran.
    /// </summary>
    class Pantalla
    {
        public readonly List<string> Mensajes = new List<string>();
        public readonly List<string> Abiertas = new List<string>();
        readonly Func<Form, bool> responder;
        readonly HashSet<Form> vistas = new HashSet<Form>();
        Exception fallo;
        readonly DateTime limite = DateTime.Now.AddSeconds(40);

        Pantalla(Func<Form, bool> responder)
        {
            this.responder = responder;
        }

        public static Pantalla Correr(Action accion, Func<Form, bool> responder)
        {
            Pantalla pantalla = new Pantalla(responder);
            Exception error = null;
            Thread hilo = new Thread(() =>
            {
                using (System.Windows.Forms.Timer reloj = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    reloj.Tick += (s, e) => pantalla.Revisar();
                    reloj.Start();
                    try { accion(); }
                    catch (Exception e) { error = e; }
                    // Sin esto Mono finaliza luego estas pantallas en otro hilo y cae al salir.
                    foreach (Form form in pantalla.vistas) form.Dispose();
                }
            });
            hilo.IsBackground = true;
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            Assert.True(hilo.Join(TimeSpan.FromSeconds(90)), "la pantalla no se pudo cerrar");
            if (error != null || pantalla.fallo != null) throw new Exception("fallo en la pantalla", error ?? pantalla.fallo);
            return pantalla;
        }

        void Revisar()
        {
            if (fallo == null && DateTime.Now > limite)
                fallo = new TimeoutException("la pantalla no termino: " + string.Join(" | ", Mensajes) + " / " + string.Join(" | ", Abiertas));
            if (fallo != null)
            {
                foreach (Form form in vistas) if (form.Visible) Cerrar(form);
                return;
            }
            foreach (Form form in new List<Form>(EnumerarAbiertas()))
            {
                if (form.InvokeRequired || !form.Visible || !vistas.Add(form)) continue;
                string mensaje = Mensaje(form);
                if (mensaje != null) Mensajes.Add(mensaje); else Abiertas.Add(form.Name);
                // Fuera del Tick: Mono no vuelve a llamar a un Timer ocupado, y la respuesta puede
                // abrir otras pantallas modales que tambien hay que atender.
                form.BeginInvoke(new MethodInvoker(() => Atender(form, mensaje)));
            }
        }

        void Atender(Form form, string mensaje)
        {
            try
            {
                if (responder(form)) return;
            }
            catch (Exception e)
            {
                // La falla se informa al terminar; Revisar cierra las pantallas para no colgar la prueba.
                if (fallo == null) fallo = e;
                return;
            }
            if (mensaje != null) form.DialogResult = DialogResult.OK;
            else Cerrar(form);
        }

        /// <summary>Cierra la pantalla; una modal se cierra terminando su dialogo.</summary>
        public static void Cerrar(Form form)
        {
            if (form.Modal) form.DialogResult = DialogResult.Cancel; else form.Close();
        }

        static IEnumerable<Form> EnumerarAbiertas()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        /// <summary>El texto de un MessageBox, o null si la pantalla no lo es.</summary>
        public static string Mensaje(Form form)
        {
            FieldInfo texto = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return texto == null ? null : (string)texto.GetValue(form);
        }

        public static T Control<T>(object form, string nombre)
        {
            return (T)form.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Invocar(object form, string metodo)
        {
            form.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Escribe el texto en la caja y le envia Enter, como lo hace el lector de codigos.</summary>
        public static void Leer(object form, string caja, string texto)
        {
            Control<TextBox>(form, caja).Text = texto;
            form.GetType().GetMethod(caja + "_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, new KeyPressEventArgs('\r') });
        }
    }
}
