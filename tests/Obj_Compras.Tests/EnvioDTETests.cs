/*
 * Checks the DTE submission envelope: field parsing, the XML declaration that is added on read,
 * and rejected input. Dialogos makes any unchecked dialog fail the test.
 */
using System;
using Util;
using Xunit;

namespace Obj_Compras.Tests
{
    public class EnvioDTETests
    {
        [Fact]
        public void Sobre_de_envio_con_su_xml()
        {
            using (new Dialogos())
            {
                var s = new Obj_EnvioDTE();
                s.CodEnvioDTE = "88";
                s.IDEnvioDTE = "SetDoc";
                // An empty optional text field is expected to read back as DBNull.
                s.Digest = "";
                s.NombreArchivo = " ENVIO_4521.xml ";
                s.RutEmisor = "12345678-5";
                s.RutEnvia = "11111111-1";
                s.RutReceptor = "76086428-5";
                s.FechaResolucion = "14-08-2014";
                s.NumeroResolucion = "80";
                s.FechaEnvio = "2024-03-05T10:30:00";
                s.Vigente = "true";
                s.EnvioDTEXML = "<EnvioDTE version=\"1.0\" />";

                Assert.Equal(88L, s.CodEnvioDTE);
                Assert.Equal(DBNull.Value, s.Digest);
                Assert.Equal("ENVIO_4521.xml", s.NombreArchivo);
                Assert.Equal("76086428-5", s.RutReceptor);
                Assert.Equal(new DateTime(2014, 8, 14), s.FechaResolucion);
                Assert.Equal(80, s.NumeroResolucion);
                Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), s.FechaEnvio);
                Assert.Equal(true, s.Vigente);
                // On read, the XML is expected to begin with the ISO-8859-1 declaration defined in
                // FacturaTests, while the next property returns the text as it was set.
                Assert.Equal(FacturaTests.Declaracion + "<EnvioDTE version=\"1.0\" />", s.EnvioDTEXML);
                Assert.Equal("<EnvioDTE version=\"1.0\" />", s.EnvioDTEXML_SinDeclaracion);
            }
        }

        [Fact]
        public void Xml_sin_declaracion_segun_lo_establecido()
        {
            using (var d = new Dialogos())
            {
                var s = new Obj_EnvioDTE();
                // Reading the XML without its declaration on a new envelope is expected to raise
                // an error dialog.
                d.Rechaza(() => { var x = s.EnvioDTEXML_SinDeclaracion; },
                    "Error al obtener el Envio XML, debe establecer el valor de EnvioDTE antes de continuar");
                // Once a code is set, the same read returns DBNull instead of failing, so the
                // error depends on the code being absent.
                s.CodEnvioDTE = "88";
                Assert.Equal(DBNull.Value, s.EnvioDTEXML_SinDeclaracion);
                s.EnvioDTEXML = "<EnvioDTE />";
                Assert.Equal("<EnvioDTE />", s.EnvioDTEXML_SinDeclaracion);
            }
        }

        [Fact]
        public void Campos_del_sobre_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var s = new Obj_EnvioDTE();
                d.Rechaza(() => s.CodEnvioDTE = "", "El código de envío no puede estar vacío.");
                d.Rechaza(() => s.CodEnvioDTE = "-1", "El código de envío no debe ser menor que cero.");
                d.Rechaza(() => s.NombreArchivo = "", "El nombre del archivo del envio DTE no puede estar vacío.");
                d.Rechaza(() => s.IDEnvioDTE = new string('i', 81), "El ID del envioDTE no puede tener más de 80 carácteres");
                d.Rechaza(() => s.FechaResolucion = "ayer", "La fecha de la resolucion del SII debe estar en formato dd-mm-aaaa");
                // An empty send date is refused, yet "null" clears it further down.
                d.Rechaza(() => s.FechaEnvio = "", "La fecha de envío del DTE no puede estar vacío.");
                // Ten digits against a limit of 9.
                d.Rechaza(() => s.NumeroResolucion = "1234567890", "El número de la resolucion del SII no puede tener más de 9 dígitos.");
                d.Rechaza(() => s.Vigente = "", "El formato de la vigencia del envio DTE es incorrecto.");
                Assert.Equal(DBNull.Value, s.CodEnvioDTE);
                Assert.Equal(DBNull.Value, s.FechaEnvio);
                // An empty resolution date clears the field, unlike the send date, which takes
                // only "null" to clear.
                s.FechaResolucion = "";
                s.FechaEnvio = "null";
                Assert.Equal(DBNull.Value, s.FechaResolucion);
                Assert.Equal(DBNull.Value, s.FechaEnvio);
            }
        }
    }
}
