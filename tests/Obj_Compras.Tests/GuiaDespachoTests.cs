/*
 * Exercises Obj_GuiaDespacho, whose setters normalize dispatch-guide text into strings, and whose
 * Validar_Rut checks the recipient RUT against its check digit. Values read back as strings rather
 * than typed values. Empty amounts become the literal text "null", and names and addresses are
 * trimmed and upper-cased. Single quotes are doubled, the escaping used in SQL string literals.
 * Assignments refused through d.Rechaza leave their properties null.
 */
using Xunit;

namespace Obj_Compras.Tests
{
    public class GuiaDespachoTests
    {
        [Fact]
        public void Guia_con_montos_fecha_y_destinatario()
        {
            using (new Dialogos())
            {
                var g = new Obj_GuiaDespacho();
                // Leading zeros are dropped, so "0880" reads back as "880".
                g.Cod_Guia = "0880";
                g.SubTotal = "100000";
                // An empty Descuento reads back as the text "null", while "0" for Otros_Impuestos
                // stays "0". Zero and empty therefore stay distinct.
                g.Descuento = "";
                g.IVA = "19000";
                g.Otros_Impuestos = "0";
                g.Total = "119000";
                // The trailing space is trimmed and the apostrophe doubled, which gives "Entrega
                // en O''Higgins".
                g.Observacion = "Entrega en O'Higgins ";
                // The date is kept as the same dd-mm-aaaa text, not converted to a DateTime.
                g.Fecha_Guia = "05-03-2024";
                g.Guia_Electronica = true;
                g.Nombre = "Servicios de Alimentación";
                g.RUT = "76086428";
                g.DV = "5";
                g.Direccion = "huérfanos 1234";
                g.Comuna = " santiago ";

                Assert.Equal("880", g.Cod_Guia);
                Assert.Equal("null", g.Descuento);
                Assert.Equal("0", g.Otros_Impuestos);
                Assert.Equal("Entrega en O''Higgins", g.Observacion);
                Assert.Equal("05-03-2024", g.Fecha_Guia);
                Assert.Equal("SERVICIOS DE ALIMENTACIÓN", g.Nombre);
                Assert.Equal("HUÉRFANOS 1234", g.Direccion);
                Assert.Equal("SANTIAGO", g.Comuna);
            }
        }

        [Fact]
        public void Validar_Rut_comprueba_el_digito_verificador_del_destinatario()
        {
            using (var d = new Dialogos())
            {
                var g = new Obj_GuiaDespacho();
                // The data follows the modulo-11 RUT rule. For 10000013, weighting the digits from
                // the right by 2,3,4,5,6,7,2,3 sums to 12. Then 11 - (12 mod 11) = 10, which is
                // written as K. So "k" is upper-cased and passes, while "1" is rejected.
                g.RUT = "10000013";
                g.DV = "k";
                Assert.Equal("K", g.DV);
                g.Validar_Rut();
                g.DV = "1";
                d.Rechaza(() => g.Validar_Rut(), "El Rut del destinatario es incorrecto");
            }
        }

        [Fact]
        public void Numeros_fechas_y_textos_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var g = new Obj_GuiaDespacho();
                d.Rechaza(() => g.Cod_Guia = "", "El número de la guía de despacho no debe estar vacío");
                d.Rechaza(() => g.Cod_Guia = "-1",
                    "El número de la guía de despacho no debe ser menor que cero",
                    "El número de la guía de despacho debe ser numérico");
                // A dot used as a thousands separator makes "119.000" non-numeric for Total.
                d.Rechaza(() => g.Total = "119.000", "El total debe ser numérico");
                d.Rechaza(() => g.Fecha_Guia = "2024-03-05", "La fecha de la guía de despacho debe estar en formato dd-mm-aaaa");
                // A trailing space on an otherwise valid date gets the length message, not the
                // format message.
                d.Rechaza(() => g.Fecha_Guia = "05-03-2024 ", "La fecha de la guía de despacho debe tener 8 carácteres en formato dd-mm-aaaa");
                // Ten digits exceed the nine allowed for the recipient RUT.
                d.Rechaza(() => g.RUT = "1234567890", "El rut del destinatario no puede tener más de 9 dígitos");
                d.Rechaza(() => g.DV = "", "El dígito verificador no puede estar vacío");
                d.Rechaza(() => g.Observacion = new string('o', 201), "La observación no debe tener más de 200 carácteres");
                // None of the rejected values were stored, so the properties are still null.
                Assert.Null(g.Cod_Guia);
                Assert.Null(g.Fecha_Guia);
                Assert.Null(g.RUT);
            }
        }
    }
}
