/*
 * Covers Obj_Mercaderia, whose setters trim text, parse dd-mm-aaaa dates into DateTime and store
 * empty input as DBNull.Value. Its ValidarRutDestinatario and ValidarRutChofer methods check RUT
 * check digits. The default object refuses empty required fields through d.Falla. An object built
 * with true accepts them, and validating its empty RUTs raises nothing. Refused assignments leave
 * properties at DBNull.Value.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class MercaderiaTests
    {
        [Fact]
        public void Despacho_con_destinatario_chofer_y_fechas()
        {
            using (new Dialogos())
            {
                var m = new Obj_Mercaderia();
                m.Destinatario = " Casino Hospital ";
                m.DireccionDestinatario = "Av. Grecia 2000";
                m.ComunaDestinatario = "Ñuñoa";
                m.NombreSolicitante = "María Rojas";
                // Both RUTs satisfy the modulo-11 rule. 76086428 weighs to 149, and 11 - (149 mod
                // 11) = 5. 12345678 weighs to 138, and 11 - (138 mod 11) = 5 as well.
                m.RutDestinatario = "76086428-5";
                m.Chofer = "Luis Díaz";
                m.RutChofer = "12345678-5";
                m.PatenteChofer = "ABCD12";
                m.FechaDesde = "01-03-2024";
                m.FechaHasta = "31-03-2024";
                m.ValidarRutDestinatario();
                m.ValidarRutChofer();

                Assert.Equal("Casino Hospital", m.Destinatario);
                Assert.Equal("76086428-5", m.RutDestinatario);
                Assert.Equal("12345678-5", m.RutChofer);
                // Dates come back as DateTime at midnight, parsed as day-month-year.
                Assert.Equal(new DateTime(2024, 3, 1), m.FechaDesde);
                Assert.Equal(new DateTime(2024, 3, 31), m.FechaHasta);

                // With true, empty text is stored as DBNull.Value, and both validators pass with
                // no RUT to check.
                var parcial = new Obj_Mercaderia(true);
                parcial.Destinatario = "";
                parcial.RutDestinatario = "";
                parcial.FechaDesde = "";
                parcial.ValidarRutDestinatario();
                parcial.ValidarRutChofer();
                Assert.Equal(DBNull.Value, parcial.Destinatario);
                Assert.Equal(DBNull.Value, parcial.FechaDesde);
            }
        }

        [Fact]
        public void Valida_el_rut_del_destinatario_y_del_chofer()
        {
            using (var d = new Dialogos())
            {
                var m = new Obj_Mercaderia();
                // A RUT typed without a hyphen gets one inserted before the check digit.
                // "10000013k" reads back as "10000013-k", and the lower-case k is kept.
                m.RutDestinatario = "10000013k";
                // 10000004 weighs to 4×2 + 1×3 = 11. Since 11 mod 11 = 0, the result is 11, which
                // is written as check digit 0.
                m.RutChofer = "10000004-0";
                m.ValidarRutDestinatario();
                m.ValidarRutChofer();
                Assert.Equal("10000013-k", m.RutDestinatario);

                m.RutDestinatario = "12345678-4";
                // 1000000 weighs to 1×2 = 2, so its check digit must be 9 and 4 is rejected.
                // Likewise 12345678-4 fails because 5 is expected.
                m.RutChofer = "1000000-4";
                d.Rechaza(() => m.ValidarRutDestinatario(), "El Rut del destinatario es incorrecto");
                d.Rechaza(() => m.ValidarRutChofer(), "El Rut del chofer es incorrecto");
            }
        }

        [Fact]
        public void Obligatorios_largos_y_fechas_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var m = new Obj_Mercaderia();
                d.Falla(() => m.Destinatario = "", "El establecimiento o nombre del destinatario no puede estar vacío.");
                d.Falla(() => m.RutDestinatario = "", "El rut del destinatario no puede estar vacío.");
                // The dots make the text 12 characters long, over the 10-character limit, so RUTs
                // written with separators are refused.
                d.Falla(() => m.RutChofer = "12.345.678-5", "El rut del chofer no puede tener más de 10 carácteres");
                d.Falla(() => m.PatenteChofer = new string('p', 21), "La patente del chofer no puede tener más de 20 carácteres");
                // FechaDesde also refuses DBNull.Value given directly, not just empty text.
                d.Falla(() => m.FechaDesde = DBNull.Value, "La fecha desde no puede estar vacía.");
                // 31 February does not exist, so a well-shaped but impossible date still gets the
                // format message.
                d.Falla(() => m.FechaHasta = "31-02-2024", "La fecha hasta debe estar en formato dd-mm-aaaa");
                Assert.Equal(DBNull.Value, m.Destinatario);
                Assert.Equal(DBNull.Value, m.RutChofer);
                Assert.Equal(DBNull.Value, m.FechaHasta);
                // Chofer is optional even in the default object. The text "null" for a date is
                // read as empty and stored as DBNull.Value.
                m.Chofer = "";
                m.FechaDesde = "null";
                Assert.Equal(DBNull.Value, m.Chofer);
                Assert.Equal(DBNull.Value, m.FechaDesde);
            }
        }
    }
}
