/*
 * Tests for Obj_Recibos, the acknowledgement of receipt. Signer name and place are trimmed and
 * length-checked, the signer RUT is verified and stored as body, hyphen and digit, and the receipt
 * XML is parsed when assigned. ReciboXML reads back with FacturaTests.Declaracion in front when
 * the input had no declaration, and ReciboXML_SinDeclaracion gives the XML without it. Malformed
 * XML raises XmlException and leaves both XML properties at DBNull.
 */
using System;
using System.Xml;
using Xunit;

namespace Obj_Compras.Tests
{
    public class RecibosTests
    {
        [Fact]
        public void Acuse_de_recibo_con_firmante_recinto_y_xml()
        {
            using (new Dialogos())
            {
                var r = new Obj_Recibos();
                r.NombreFirmante = " Juan Soto ";
                // Dots are removed, so "12.345.678-5" reads back as "12345678-5".
                r.RutFirmante = "12.345.678-5";
                r.RecintoRecibo = "Bodega central";
                r.ReciboXML = "<Recibo version=\"1.0\"> <DocumentoRecibo ID=\"R1\" /></Recibo>";
                r.ReciboEnviado = true;
                r.EmailDestinatario = "";
                // Issuer and receiver RUTs are kept as given; in the third test a dotted issuer
                // RUT fails the 10-character limit.
                r.RutEmisorRecibo = "76086428-5";
                r.RutReceptorRecibo = "12345678-5";
                r.IDEnvioRecibo = "EnvRec1";

                Assert.Equal("Juan Soto", r.NombreFirmante);
                Assert.Equal("12345678-5", r.RutFirmante);
                Assert.Equal("<Recibo version=\"1.0\"> <DocumentoRecibo ID=\"R1\" /></Recibo>", r.ReciboXML_SinDeclaracion);
                Assert.Equal(FacturaTests.Declaracion + "<Recibo version=\"1.0\"> <DocumentoRecibo ID=\"R1\" /></Recibo>", r.ReciboXML);
                Assert.Equal(DBNull.Value, r.EmailDestinatario);
                Assert.Equal("76086428-5", r.RutEmisorRecibo);
                // XML that already carries a declaration is returned unchanged, with no second
                // declaration added.
                r.ReciboXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Recibo />";
                Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Recibo />", r.ReciboXML);
            }
        }

        [Fact]
        public void Rut_del_firmante_se_valida_y_se_guarda_con_guion()
        {
            using (var d = new Dialogos())
            {
                var r = new Obj_Recibos();
                // Without a hyphen, one is inserted before the last character, and an uppercase K
                // stays uppercase.
                r.RutFirmante = "10000013K";
                Assert.Equal("10000013-K", r.RutFirmante);
                r.RutFirmante = "12345678-5";
                Assert.Equal("12345678-5", r.RutFirmante);
                // Refused RUTs leave the last accepted value in place, as the assert below shows.
                d.Rechaza(() => r.RutFirmante = "12.345.678-9", "El rut del firmante del recibo de mercaderías esta incorrecto.");
                d.Rechaza(() => r.RutFirmante = "123.456.789-01", "El rut del firmante no puede tener más de 10 carácteres");
                Assert.Equal("12345678-5", r.RutFirmante);
                // Text made only of a hyphen and spaces clears the RUT to DBNull.
                r.RutFirmante = " - ";
                Assert.Equal(DBNull.Value, r.RutFirmante);
            }
        }

        [Fact]
        public void Textos_largos_y_xml_mal_formado()
        {
            using (var d = new Dialogos())
            {
                var r = new Obj_Recibos();
                d.Rechaza(() => r.NombreFirmante = new string('n', 101), "El nombre de quien firma el recibo no puede tener más de 100 carácteres");
                d.Rechaza(() => r.RecintoRecibo = new string('r', 81), "El recinto del recibo no puede tener más de 80 carácteres");
                d.Rechaza(() => r.RutEmisorRecibo = "76.086.428-5", "El rut del emisor del recibo no puede tener más de 10 carácteres");
                // "<Recibo>" has no closing tag, so parsing throws XmlException instead of showing
                // a message.
                Assert.Throws<XmlException>(() => r.ReciboXML = "<Recibo>");
                Assert.Equal(DBNull.Value, r.NombreFirmante);
                Assert.Equal(DBNull.Value, r.ReciboXML);
                Assert.Equal(DBNull.Value, r.ReciboXML_SinDeclaracion);
            }
        }
    }
}
