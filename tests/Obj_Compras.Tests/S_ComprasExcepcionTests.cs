/*
 * Checks that constructing S_ComprasExcepcion or Util.S_Excepcion shows a dialog, which Dialogos
 * records as title, icon and text, and that Pregunta returns the button set on the helper.
 */
using System.Windows.Forms;
using Xunit;

namespace Obj_Compras.Tests
{
    public class S_ComprasExcepcionTests
    {
        [Fact]
        public void Muestra_el_dialogo_de_su_tipo_con_el_titulo_dado_o_el_de_omision()
        {
            using (var d = new Dialogos())
            {
                new S_ComprasExcepcion("E", "uno");
                new S_ComprasExcepcion("I", "dos", null);
                new S_ComprasExcepcion("A", "tres");
                // A non-null title replaces the default for the type, while null on the line above
                // keeps the default.
                new S_ComprasExcepcion("E", "cuatro", "Compras");
                // The lowercase type code "a" yields no entry in the list below, unlike "A".
                new S_ComprasExcepcion("a", "cinco");
                new Util.S_Excepcion("A", "seis");
                Assert.Equal(new[]
                {
                    new[] { "Error", "Error", "uno" },
                    new[] { "Información", "Information", "dos" },
                    new[] { "Advertencia", "Warning", "tres" },
                    new[] { "Compras", "Error", "cuatro" },
                    new[] { "Advertencia", "Warning", "seis" },
                }, d.Tomar());
            }
        }

        [Fact]
        public void Pregunta_devuelve_el_boton_presionado()
        {
            using (var d = new Dialogos())
            {
                d.Boton = "Yes";
                // An empty title falls back to "Pregunta", while "Pago" below is used as given.
                Assert.Equal(DialogResult.Yes, new S_ComprasExcepcion().Pregunta("¿Anular la orden?", ""));
                d.Boton = "No";
                Assert.Equal(DialogResult.No, new S_ComprasExcepcion().Pregunta("¿Pagar la factura?", "Pago"));
                Assert.Equal(new[]
                {
                    new[] { "Pregunta", "Question", "¿Anular la orden?" },
                    new[] { "Pago", "Question", "¿Pagar la factura?" },
                }, d.Tomar());
            }
        }
    }
}
