/*
 * Tests Obj_NotaCreditoDebito, which holds a note header, one detail item and one reference. Each
 * is set from text and read back as long, int, decimal, DateTime, bool or DBNull.Value. The first
 * test fills all three parts and checks the DTE handling and the column layout of the tables from
 * getDTDetalleNota and getDTReferencias. The second shows which fields refuse bad or empty input
 * through d.Rechaza.
 */
using System;
using System.Linq;
using Xunit;

namespace Obj_Compras.Tests
{
    public class NotaCreditoDebitoTests
    {
        [Fact]
        public void Nota_con_su_detalle_y_referencia()
        {
            using (new Dialogos())
            {
                var n = new Obj_NotaCreditoDebito();
                n.Cod_Nota = "9001";
                n.Numero_Nota = "311";
                n.TipoDT = "61";
                n.Fecha_Nota = "20-03-2024";
                // Fecha_Recepcion and TotalExento may be empty, and they read back as
                // DBNull.Value.
                n.Fecha_Recepcion = "";
                n.Neto = "10000";
                n.IVA = "1900";
                n.TotalExento = "";
                n.Total = "11900";
                n.Nota_Electronica = true;
                // The shared sample DTE has its "T33" marker replaced by "T61". ID_DTE then reads
                // "F4521T61", so the identifier follows the XML that was assigned.
                n.DTE = FacturaTests.Dte.Replace("T33", "T61");
                n.CodEnvioDTE = "12";

                n.Cantidad = "1";
                n.UnidadMedida = "KG";
                n.DescripcionItem = "Devolución arroz";
                n.PrecioUnitarioItem = "10000";
                // Descuento takes a point as decimal separator: "5.5" reads back as 5.5m.
                n.Descuento = "5.5";
                n.ExentoItem = "True";
                n.TotalUnitario = "10000";

                n.TipoDocumentoReferencia = "33";
                n.FolioReferencia = "4521";
                n.FechaDocReferencia = "15-03-2024";
                n.CodigoReferencia = "3";
                n.RazonReferencia = " Devuelve mercadería ";
                n.RutReferencia = "12345678-5";

                // Cod_Nota and CodEnvioDTE come back as long, while Numero_Nota, TipoDT and Total
                // come back as int.
                Assert.Equal(9001L, n.Cod_Nota);
                Assert.Equal(311, n.Numero_Nota);
                Assert.Equal(61, n.TipoDT);
                Assert.Equal(new DateTime(2024, 3, 20), n.Fecha_Nota);
                Assert.Equal(DBNull.Value, n.Fecha_Recepcion);
                Assert.Equal(11900, n.Total);
                Assert.Equal("F4521T61", n.ID_DTE);
                // XML assigned without a declaration is stored with FacturaTests.Declaracion
                // prepended.
                Assert.StartsWith(FacturaTests.Declaracion, (string)n.DTE);
                // XML that already carries its own declaration is kept exactly as given, with no
                // second declaration added.
                n.DTE = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + FacturaTests.Dte;
                Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + FacturaTests.Dte, n.DTE);
                Assert.Equal(12L, n.CodEnvioDTE);
                Assert.Equal(5.5m, n.Descuento);
                Assert.Equal(true, n.ExentoItem);
                Assert.Equal(4521L, n.FolioReferencia);
                Assert.Equal(new DateTime(2024, 3, 15), n.FechaDocReferencia);
                Assert.Equal("Devuelve mercadería", n.RazonReferencia);
                // The detail table has 16 columns, with "Total Unitario" last at index 15. The
                // reference table's eight column names are checked in order.
                Assert.Equal(16, n.getDTDetalleNota().Columns.Count);
                Assert.Equal("Total Unitario", n.getDTDetalleNota().Columns[15].ColumnName);
                Assert.Equal(new[] { "Tipo Documento", "Desc. Tipo Documento", "Folio", "Fecha", "Código", "Desc. Código", "Razón", "Rut" },
                    n.getDTReferencias().Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            }
        }

        [Fact]
        public void Cabecera_y_referencia_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var n = new Obj_NotaCreditoDebito();
                d.Rechaza(() => n.Cod_Nota = "12345678901", "El código de la nota no puede tener más de 10 dígitos.");
                d.Rechaza(() => n.Total = "", "El total de la nota no puede estar vacío.");
                // The dot makes "10.000" non-numeric. The message also states that the value must
                // stay under 2147 million.
                d.Rechaza(() => n.Neto = "10.000",
                    "El neto de la nota debe ser numérico, entero y menor a 2147 millones");
                // Month 13 is out of range, and slashes are not the expected separator.
                d.Rechaza(() => n.Fecha_Nota = "20/13/2024", "La fecha de la nota debe estar en formato dd-mm-aaaa");
                d.Rechaza(() => n.TipoDocumentoReferencia = "12345", "El tipo de documento de referencia no puede tener más de 4 dígitos.");
                d.Rechaza(() => n.FechaDocReferencia = "", "La fecha del documento de referencia no puede estar vacío.");
                d.Rechaza(() => n.RazonReferencia = "", "La razón de referencia no puede estar vacía.");
                d.Rechaza(() => n.RutReferencia = "12.345.678-5", "El rut del documento de referencia no puede tener más de 10 carácteres");
                d.Rechaza(() => n.Cantidad = "-1", "La cantidad del ítem de la nota no puede ser menor que cero.");
                // Descuento allows at most three integer digits, so 1000 is refused where 5.5 was
                // accepted.
                d.Rechaza(() => n.Descuento = "1000", "El descuento de la nota no puede tener más de 3 enteros.");
                // Neto and Fecha_Nota accept empty text here and become DBNull.Value. Total and
                // RutReferencia refused their values above, so they keep their initial
                // DBNull.Value.
                n.Neto = "";
                n.Fecha_Nota = "";
                Assert.Equal(DBNull.Value, n.Neto);
                Assert.Equal(DBNull.Value, n.Fecha_Nota);
                Assert.Equal(DBNull.Value, n.Total);
                Assert.Equal(DBNull.Value, n.RutReferencia);
            }
        }
    }
}
