/*
 * Tests for Obj_Pago, whose setters take text and expose typed values: codes and amount become
 * long, the document date is parsed from dd-mm-aaaa, the indicator string becomes a bool, and
 * empty optional text becomes DBNull. The second test passes out-of-rule values through Dialogos,
 * pairing each assignment with its expected message, and then checks that the rejected fields read
 * DBNull. Every test opens Dialogos in a using block, so that scope is disposed when the test
 * ends, even after a failed assertion.
 */
using System;
using System.Linq;
using Xunit;

namespace Obj_Compras.Tests
{
    public class PagoTests
    {
        [Fact]
        public void Pago_y_listado_de_pagos()
        {
            using (new Dialogos())
            {
                var p = new Obj_Pago();
                // The surrounding space is trimmed before parsing, giving 5L.
                p.Cod_Pago = " 5";
                p.CodDocumento = "1001";
                p.Forma_Pago = " Transferencia ";
                // Empty optional text reads back as DBNull.Value, not as "".
                p.Banco = "";
                p.Numero_Documento = "TRX-99812";
                p.Fecha_Documento = "20-03-2024";
                p.Monto = "119000";
                p.Observacion = "Pago total";
                // The string "True" becomes the bool true asserted below.
                p.PagadoAutorizado = "True";
                p.Abono = true;

                Assert.Equal(5L, p.Cod_Pago);
                Assert.Equal(1001L, p.CodDocumento);
                Assert.Equal("Transferencia", p.Forma_Pago);
                Assert.Equal(DBNull.Value, p.Banco);
                Assert.Equal(new DateTime(2024, 3, 20), p.Fecha_Documento);
                Assert.Equal(119000L, p.Monto);
                Assert.Equal(true, p.PagadoAutorizado);
                // getDTListadoPago returns a DataTable whose columns must carry exactly these
                // eight names in this order.
                Assert.Equal(new[] { "Código Documento", "Código Tipo Documento", "Tipo Documento", "Número Documento",
                    "Estado Documento", "Rut Proveedor", "Razón Social Proveedor", "Total" },
                    p.getDTListadoPago().Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            }
        }

        [Fact]
        public void Codigos_monto_fecha_e_indicador_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Pago();
                d.Rechaza(() => p.Cod_Pago = "-3", "El código del pago no debe ser menor que cero.");
                d.Rechaza(() => p.Cod_Pago = "1,5", "El código del pago debe ser numérico y entero.");
                d.Rechaza(() => p.CodDocumento = "", "El código del documento no puede estar vacío.");
                d.Rechaza(() => p.Monto = "1500.50", "El monto del pago debe ser numérico y entero.");
                // This amount has 19 digits, one more than the 18 allowed.
                d.Rechaza(() => p.Monto = "1234567890123456789", "El monto del pago no puede tener más de 18 dígitos.");
                d.Rechaza(() => p.Forma_Pago = "", "La forma de pago no puede estar vacía.");
                d.Rechaza(() => p.Fecha_Documento = "", "La fecha del documento no puede estar vacía.");
                // 2024 is a leap year, so February has 29 days and day 30 fails the date parse.
                d.Rechaza(() => p.Fecha_Documento = "30-02-2024", "La fecha del documento debe estar en formato dd-mm-aaaa");
                d.Rechaza(() => p.PagadoAutorizado = "si", "El formato de el indicador de pago o autorizacion es incorrecto.");
                // After the rejections above, these fields still read DBNull.
                Assert.Equal(DBNull.Value, p.Cod_Pago);
                Assert.Equal(DBNull.Value, p.Monto);
                Assert.Equal(DBNull.Value, p.Fecha_Documento);
                // Both DBNull.Value itself and the literal text "null" are taken as a null value.
                p.Fecha_Documento = DBNull.Value;
                p.Monto = "null";
                Assert.Equal(DBNull.Value, p.Fecha_Documento);
                Assert.Equal(DBNull.Value, p.Monto);
            }
        }
    }
}
