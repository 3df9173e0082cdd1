/*
 * Checks Obj_Orden, a purchase order header plus one product line. Its setters parse text into
 * long, int, decimal, DateTime and bool values or DBNull.Value. Its validarFechas method compares
 * the payment and delivery dates against the purchase date. Codes, tax, quantity, dates and the
 * cancelled flag refuse bad input through d.Rechaza, while totals and prices go through d.Falla.
 * Each refused assignment leaves the property at DBNull.Value.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class OrdenTests
    {
        [Fact]
        public void Orden_de_compra_con_su_linea_y_notas()
        {
            using (new Dialogos())
            {
                var o = new Obj_Orden();
                o.Cod_Orden = "350";
                o.Fecha_Compra = "01-03-2024";
                o.Fecha_Pago = "31-03-2024";
                o.Fecha_Entrega = "05-03-2024";
                // The text "null" counts as empty, so Fecha_Aprobacion stores DBNull.Value.
                o.Fecha_Aprobacion = "null";
                o.Nombre_Fecha_Entrega = "Entrega";
                // Amounts are trimmed before parsing, so " 100000 " becomes 100000L.
                o.SubTotal = " 100000 ";
                o.IVA = "19000";
                o.Total = "119000";
                o.Cantidad = "12.5";
                // A comma works as the decimal separator, so "1990,5" reads back as 1990.5m.
                // "12.5" with a point also parses.
                o.PrecioUnitario = "1990,5";
                // This matches 12.5 × 1990.5 = 24881.25, which has two decimals, the most
                // TotalUnitario allows.
                o.TotalUnitario = "24881.25";
                o.Impuesto = "19";
                o.Observacion = " Entregar en bodega ";
                o.Observacion_Aprobacion = "";
                o.Observacion_Interna = "Proveedor nuevo";
                o.Anulada = "false";
                // The check passes because payment (31-03) and delivery (05-03) are not before
                // purchase (01-03).
                o.validarFechas();

                Assert.Equal(350L, o.Cod_Orden);
                Assert.Equal(new DateTime(2024, 3, 1), o.Fecha_Compra);
                Assert.Equal(DBNull.Value, o.Fecha_Aprobacion);
                Assert.Equal(100000L, o.SubTotal);
                Assert.Equal(119000L, o.Total);
                Assert.Equal(12.5m, o.Cantidad);
                Assert.Equal(1990.5m, o.PrecioUnitario);
                Assert.Equal(24881.25m, o.TotalUnitario);
                Assert.Equal(19, o.Impuesto);
                Assert.Equal("Entregar en bodega", o.Observacion);
                Assert.Equal(DBNull.Value, o.Observacion_Aprobacion);
                Assert.Equal(false, o.Anulada);
                // Cantidad accepts DBNull.Value directly as an empty value.
                o.Cantidad = DBNull.Value;
                Assert.Equal(DBNull.Value, o.Cantidad);
            }
        }

        [Fact]
        public void Pago_y_entrega_no_pueden_ser_anteriores_a_la_compra()
        {
            using (var d = new Dialogos())
            {
                var o = new Obj_Orden();
                // A payment at 09:00 on the same day as a purchase at 15:00 still passes, so
                // same-day dates are not rejected over the hour.
                o.Fecha_Compra = "10-03-2024 15:00";
                o.Fecha_Pago = "10-03-2024 09:00";
                o.Fecha_Entrega = "10-03-2024";
                o.validarFechas();

                // A payment one day before the purchase is rejected with the payment message.
                o.Fecha_Pago = "09-03-2024";
                d.Rechaza(() => o.validarFechas(), "La fecha de pago no puede ser menor que la fecha de compra");
                o.Fecha_Pago = "11-03-2024";
                // With payment now valid, a delivery one day before the purchase gets its own
                // message.
                o.Fecha_Entrega = "09-03-2024";
                d.Rechaza(() => o.validarFechas(), "La fecha de entrega no puede ser menor que la fecha de compra");
            }
        }

        [Fact]
        public void Codigos_e_impuesto_muestran_su_propio_mensaje()
        {
            using (var d = new Dialogos())
            {
                var o = new Obj_Orden();
                d.Rechaza(() => o.Cod_Orden = "", "El código de la orden de compra no puede estar vacío.");
                d.Rechaza(() => o.Cod_Orden = "-1", "El código de la orden de compra no debe ser menor que cero.");
                // Cod_Orden must be an integer, so "1.5" is refused even though it is a valid
                // decimal.
                d.Rechaza(() => o.Cod_Orden = "1.5", "El código de la orden de compra debe ser numérico y entero.");
                d.Rechaza(() => o.Impuesto = "-19", "El impuesto de la orden de compra no debe ser menor que cero.");
                // Ten digits exceed the nine allowed for Impuesto.
                d.Rechaza(() => o.Impuesto = "1234567890", "El impuesto de la orden de compra no puede tener más de 9 dígitos.");
                d.Rechaza(() => o.Cantidad = "-1", "La cantidad de producto no puede ser menor que cero.");
                // Three decimals exceed the two allowed for Cantidad.
                d.Rechaza(() => o.Cantidad = "12345.678", "La cantidad de producto no puede tener más de 2 decimales");
                d.Rechaza(() => o.Fecha_Compra = "", "La fecha de compra no puede estar vacía.");
                d.Rechaza(() => o.Fecha_Entrega = "05/03/2024x", "La fecha de entrega debe estar en formato dd-mm-aaaa");
                d.Rechaza(() => o.Nombre_Fecha_Entrega = "", "La fecha de entrega o retiro no puede estar vacía.");
                // Anulada refuses DBNull.Value, so the flag must always have a value.
                d.Rechaza(() => o.Anulada = DBNull.Value, "El formato de el indicador de orden anulada es incorrecto.");
                Assert.Equal(DBNull.Value, o.Cod_Orden);
                Assert.Equal(DBNull.Value, o.Impuesto);
                Assert.Equal(DBNull.Value, o.Cantidad);
            }
        }

        [Fact]
        public void Montos_y_precios_fallan_sin_dialogo()
        {
            using (var d = new Dialogos())
            {
                var o = new Obj_Orden();
                // Unlike the setters in the previous test, SubTotal, IVA, Total, PrecioUnitario
                // and TotalUnitario report errors through d.Falla.
                d.Falla(() => o.SubTotal = "", "El total neto no puede estar vacío.");
                d.Falla(() => o.SubTotal = "-1", "El total neto no debe ser menor que cero.");
                // The comma marks a fraction here, so "19,5" is not an integer IVA.
                d.Falla(() => o.IVA = "19,5", "El IVA de la orden de compra debe ser numérico y entero.");
                // Nineteen digits exceed the 18-digit limit. Any 18-digit value fits in a long.
                d.Falla(() => o.Total = "1234567890123456789", "El total de la orden de compra no puede tener más de 18 dígitos.");
                d.Falla(() => o.PrecioUnitario = "-10", "El precio unitario del producto no puede ser menor que cero.");
                // Two decimal separators make the text non-numeric.
                d.Falla(() => o.PrecioUnitario = "1.2.3", "El precio unitario del producto debe ser numérico.");
                // Seventeen integer digits exceed the 16 allowed before the decimal separator.
                d.Falla(() => o.PrecioUnitario = "12345678901234567", "El precio unitario del producto no puede tener más de 16 enteros.");
                // Read with a comma as decimal separator, "10,125" has three decimals, one more
                // than allowed.
                d.Falla(() => o.TotalUnitario = "10,125", "El total unitario del producto no puede tener más de 2 decimales");
                Assert.Equal(DBNull.Value, o.SubTotal);
                Assert.Equal(DBNull.Value, o.Total);
                Assert.Equal(DBNull.Value, o.PrecioUnitario);
            }
        }
    }
}
