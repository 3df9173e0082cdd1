/*
 * Tests for Obj_Respuesta, the reply to a DTE. Its setters parse codes, counts, state and date,
 * trim text and parse the reply XML, and LeerFilaVista fills the object from one DataRow of a
 * view. Fila builds such a row with fourteen named columns, varying the sent flag, the code and
 * the glosa, so the tests can trace how each column maps to a property. Refused values leave the
 * fields at DBNull.
 */
using System;
using System.Data;
using Xunit;

namespace Obj_Compras.Tests
{
    public class RespuestaTests
    {
        /// <summary>
        /// The columns are added by name only, so they are string-typed. Values are added in column
        /// order, which gives "Correo Contacto" an empty string and "Teléfono Contacto" DBNull.
        /// </summary>
        private static DataRow Fila(string enviada, string codigo, string glosa)
        {
            var vista = new DataTable();
            foreach (string c in new[] { "Código Respuesta", "Contacto", "Correo Contacto", "Email Recibe", "Enviada", "Estado", "Fecha",
                "Glosa", "Numero Detalles", "Respuesta XML", "Rut Recibe", "Rut Responde", "Teléfono Contacto", "Referencia" })
                vista.Columns.Add(c);
            // DataRowCollection.Add returns the new row, and that row is what LeerFilaVista
            // receives.
            return vista.Rows.Add(codigo, "Ana Pérez", "", "dte@seral.cl", enviada, "0", "05-03-2024", glosa, "1",
                "<RespuestaDTE version=\"1.0\" />", "76086428-5", "12345678-5", DBNull.Value, "Factura 4521");
        }

        [Fact]
        public void Respuesta_a_un_dte()
        {
            using (new Dialogos())
            {
                var r = new Obj_Respuesta();
                r.CodRespuestaDTE = "44";
                r.RutResponde = "12345678-5";
                r.RutRecibe = "76086428-5";
                r.EmailRecibe = "dte@seral.cl";
                r.NumeroDetalles = "2";
                r.Contacto = "";
                r.Fecha = "05-03-2024";
                r.Estado = "0";
                // The glosa is trimmed.
                r.GlosaEstado = " DTE Recibido ";
                r.RespuestaXML = "<RespuestaDTE version=\"1.0\" />";
                r.Enviada = true;

                Assert.Equal(44L, r.CodRespuestaDTE);
                Assert.Equal(2, r.NumeroDetalles);
                Assert.Equal(DBNull.Value, r.Contacto);
                Assert.Equal(new DateTime(2024, 3, 5), r.Fecha);
                Assert.Equal(0, r.Estado);
                Assert.Equal("DTE Recibido", r.GlosaEstado);
                // The declaration is put in front of XML given without one.
                Assert.Equal(FacturaTests.Declaracion + "<RespuestaDTE version=\"1.0\" />", r.RespuestaXML);
                Assert.Equal("<RespuestaDTE version=\"1.0\" />", r.RespuestaXML_SinDeclaracion);
                // CodRespuestaDTE accepts DBNull.Value directly.
                r.CodRespuestaDTE = DBNull.Value;
                Assert.Equal(DBNull.Value, r.CodRespuestaDTE);
            }
        }

        [Fact]
        public void LeerFilaVista_llena_la_respuesta_desde_la_vista()
        {
            using (new Dialogos())
            {
                var r = new Obj_Respuesta();
                // This is set before reading the row to show that an empty Glosa column does not
                // overwrite it.
                r.GlosaEstado = "anterior";
                r.LeerFilaVista(Fila("True", "44", ""));

                Assert.Equal(44L, r.CodRespuestaDTE);
                Assert.Equal("Ana Pérez", r.Contacto);
                // An empty string in the row becomes DBNull.
                Assert.Equal(DBNull.Value, r.CorreoContacto);
                Assert.Equal("dte@seral.cl", r.EmailRecibe);
                Assert.True(r.Enviada);
                // The string "0" from the row becomes the number 0.
                Assert.Equal(0, r.Estado);
                Assert.Equal(new DateTime(2024, 3, 5), r.Fecha);
                Assert.Equal("anterior", r.GlosaEstado);
                Assert.Equal(1, r.NumeroDetalles);
                Assert.Equal("<RespuestaDTE version=\"1.0\" />", r.RespuestaXML_SinDeclaracion);
                Assert.Equal("76086428-5", r.RutRecibe);
                Assert.Equal("12345678-5", r.RutResponde);
                Assert.Equal(DBNull.Value, r.TelefonoContacto);
                Assert.Equal("Factura 4521", r.Referencia);

                // An empty Enviada column cannot be read as a bool, so LeerFilaVista throws
                // FormatException.
                Assert.Throws<FormatException>(() => new Obj_Respuesta().LeerFilaVista(Fila("", "44", "")));
            }
        }

        [Fact]
        public void Campos_de_la_respuesta_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var r = new Obj_Respuesta();
                d.Rechaza(() => r.CodRespuestaDTE = "", "El código de la respuesta DTE no puede estar vacío.");
                d.Rechaza(() => r.CodRespuestaDTE = "-1", "El código de la respuesta DTE no debe ser menor que cero.");
                d.Rechaza(() => r.RutResponde = "", "El rut de quien responde (redacta) la respuesta no puede estar vacío.");
                d.Rechaza(() => r.RutRecibe = "76.086.428-5", "El rut de quien recibe la respuesta no puede tener más de 10 carácteres");
                // 99999 is above the 32000 limit.
                d.Rechaza(() => r.Estado = "99999", "El estado de la respuesta DTE debe ser numérico, entero y menor a 32000");
                // Five digits against a limit of four.
                d.Rechaza(() => r.NumeroDetalles = "12345", "El número de documentos contenidos en la respuesta no puede tener más de 4 dígitos.");
                // Month 13 fails the dd-mm-aaaa parse.
                d.Rechaza(() => r.Fecha = "05-13-2024", "La fecha de la respuesta debe estar en formato dd-mm-aaaa");
                d.Rechaza(() => r.CorreoContacto = new string('c', 41), "El correo del contacto no puede tener más de 40 carácteres");
                // A non-numeric code in the row gets the same code message as the setter.
                d.Rechaza(() => new Obj_Respuesta().LeerFilaVista(Fila("False", "código", "")),
                    "El código de la respuesta DTE debe ser numérico y entero.");
                // Malformed XML throws instead of showing a message, and RespuestaXML stays
                // DBNull.
                Assert.Throws<System.Xml.XmlException>(() => r.RespuestaXML = "<RespuestaDTE>");
                Assert.Equal(DBNull.Value, r.CodRespuestaDTE);
                Assert.Equal(DBNull.Value, r.Estado);
                Assert.Equal(DBNull.Value, r.RespuestaXML);
            }
        }
    }
}
