/*
 * Checks that an address object parses text input into numbers, trimmed strings and booleans, and
 * that bad input is refused. Each test wraps its work in Dialogos, which records message boxes and
 * fails on disposal if any of them was left unchecked. A happy path that raises a dialog therefore
 * fails.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class DireccionTests
    {
        [Fact]
        public void Direccion_con_sus_indicadores_y_contacto()
        {
            using (new Dialogos())
            {
                var a = new Obj_Direccion();
                a.Cod_Direccion = "7";
                a.Direccion = " Av. Libertador Bernardo O'Higgins 1449 ";
                a.Comuna = "Santiago";
                a.Ciudad = "Santiago";
                a.Telefono1 = "+56 2 2690 0000";
                // Both the empty string here and the text "null" on the next line are expected to
                // read back as DBNull (asserted below).
                a.Telefono2 = "";
                a.Fax = "null";
                a.Contacto = "Recepción";
                a.Email = "bodega@seral.cl";
                a.Casilla = "Casilla 13";
                a.Referencia = "Frente al metro";
                a.Horario = "Lunes a viernes de 8:00 a 17:00";
                a.GPS = "-33.4489,-70.6693";
                a.Codigo_Postal = "8320000";
                // Indicators are parsed without regard to case, and an empty GSC reads back as
                // false rather than DBNull.
                a.Vigente = "True";
                a.SucursalSII = "false";
                a.CasaMatriz = "true";
                a.GSC = "";

                Assert.Equal(7, a.Cod_Direccion);
                Assert.Equal("Av. Libertador Bernardo O'Higgins 1449", a.Direccion);
                Assert.Equal(DBNull.Value, a.Telefono2);
                Assert.Equal(DBNull.Value, a.Fax);
                Assert.Equal("-33.4489,-70.6693", a.GPS);
                Assert.Equal("8320000", a.Codigo_Postal);
                Assert.Equal(true, a.Vigente);
                Assert.Equal(false, a.SucursalSII);
                Assert.Equal(true, a.CasaMatriz);
                Assert.Equal(false, a.GSC);
                // The chained assignment passes DBNull to all four setters, and each is expected
                // to accept it as a clear.
                a.Cod_Direccion = a.Vigente = a.SucursalSII = a.CasaMatriz = DBNull.Value;
                Assert.All(new[] { a.Cod_Direccion, a.Vigente, a.SucursalSII, a.CasaMatriz }, v => Assert.Equal(DBNull.Value, v));
            }
        }

        [Fact]
        public void Campos_obligatorios_largos_e_indicadores_mal_escritos()
        {
            using (var d = new Dialogos())
            {
                var a = new Obj_Direccion();
                // 99999 is above the 32000 limit that the message names.
                d.Rechaza(() => a.Cod_Direccion = "99999", "El código de la dirección debe ser numérico, entero y menor a 32000");
                d.Rechaza(() => a.Direccion = "", "La dirección no puede estar vacía.");
                d.Rechaza(() => a.Telefono1 = "", "El teléfono 1 de la dirección no puede estar vacío.");
                d.Rechaza(() => a.GPS = new string('1', 31), "Las coordenadas GPS de la dirección no puede tener más de 30 carácteres");
                // Unlike the text fields, the indicators refuse "null", and a refused value leaves
                // the field at DBNull.
                d.Rechaza(() => a.Vigente = "null", "El formato de el indicador de la vigencia de la dirección es incorrecto.");
                // Assert.Throws needs the exact base type here, and Textos checks only the
                // message, not the title or the icon.
                Assert.Throws<S_ComprasExcepcion>(() => a.SucursalSII = "");
                Assert.Equal(new[] { "El formato de el indicador de sucursal SII es incorrecto." }, d.Textos());
                d.Rechaza(() => a.CasaMatriz = "si", "El formato de la casa matriz es incorrecto.");
                // GSC fails with a plain Exception and no dialog, which is why Falla is used
                // instead of Rechaza.
                d.Falla(() => a.GSC = "1", "El formato de si la direccion es parte del proyecto GSC es incorrecto.");
                Assert.Equal(DBNull.Value, a.Cod_Direccion);
                Assert.Equal(DBNull.Value, a.GPS);
                Assert.Equal(DBNull.Value, a.Vigente);
                Assert.Equal(DBNull.Value, a.SucursalSII);
            }
        }
    }
}
