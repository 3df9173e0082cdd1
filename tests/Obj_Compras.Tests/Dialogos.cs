using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Los diálogos se buscan en Application.OpenForms, que es común a todos los hilos.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obj_Compras.Tests
{
    /// <summary>
    /// Mientras está abierto, un Timer de Windows Forms creado en el hilo de la prueba corre dentro
    /// del ciclo modal de MessageBox.Show: anota cada diálogo (título, tipo de alerta y texto) y
    /// lo cierra, o presiona el botón indicado en Boton. Al cerrarse exige que la prueba haya
    /// revisado todos.
    /// </summary>
    public class Dialogos : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 20 };
        private readonly List<Form> vistos = new List<Form>();
        private readonly List<string[]> pendientes = new List<string[]>();

        /// <summary>Texto del botón que se presiona; si es null, el diálogo se cierra.</summary>
        public string Boton;

        public Dialogos()
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (vistos.Contains(f)) continue;
                    vistos.Add(f);
                    pendientes.Add(new[] { f.Text, Campo(f, "alert_type").ToString(), (string)Campo(f, "msgbox_text") });
                    Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == Boton);
                    if (b != null) b.PerformClick(); else f.Close();
                }
            };
            timer.Start();
        }

        private static object Campo(Form f, string nombre)
        {
            return f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>Los diálogos mostrados desde la última llamada, como {título, ícono, texto}.</summary>
        public List<string[]> Tomar()
        {
            List<string[]> r = pendientes.ToList();
            pendientes.Clear();
            return r;
        }

        /// <summary>Los textos de los diálogos mostrados desde la última llamada.</summary>
        public string[] Textos()
        {
            return Tomar().Select(x => x[2]).ToArray();
        }

        /// <summary>
        /// La acción lanza una S_ComprasExcepcion (o S_Excepcion) después de mostrar, en orden, estos
        /// mensajes de error.
        /// </summary>
        public void Rechaza(Action accion, params string[] mensajes)
        {
            Assert.ThrowsAny<S_ComprasExcepcion>(accion);
            List<string[]> mostrados = Tomar();
            Assert.Equal(mensajes, mostrados.Select(x => x[2]));
            Assert.All(mostrados, x => Assert.Equal(new[] { "Error", "Error" }, x.Take(2)));
        }

        /// <summary>La acción lanza una Exception simple con este mensaje y no muestra diálogos.</summary>
        public void Falla(Action accion, string mensaje)
        {
            Assert.Equal(mensaje, Assert.Throws<Exception>(accion).Message);
            Assert.Empty(Tomar());
        }

        /// <summary>Corre la acción bajo otra cultura y vuelve a la de antes.</summary>
        public static void BajoCultura(string nombre, Action accion)
        {
            CultureInfo antes = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(nombre);
            try { accion(); }
            finally { CultureInfo.CurrentCulture = antes; }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Assert.Empty(Textos());
        }
    }
}
