/*
 * Checks the goods-receipt object: the rule that it needs either a dispatch guide or an invoice,
 * detail-line parsing, the description rules for the warehouse field, and rejected input. Rechaza
 * expects an error dialog before the exception, and Falla expects a plain exception with no
 * dialog. The two helpers are used field by field, matching the kind of failure each field raises.
 */
using System;
using System.Linq;
using Xunit;

namespace Obj_Compras.Tests
{
    public class EntregaTests
    {
        [Fact]
        public void Ingreso_con_guia_o_factura()
        {
            using (var d = new Dialogos())
            {
                var e = new Obj_Entrega();
                e.Cod_Entrega = "15";
                e.FechaIngreso = "05-03-2024";
                e.CodOrden = "350";
                e.NumeroGuia = "";
                e.NumeroFactura = "";
                e.Observacion = " Llegó con retraso ";
                e.Anulada = "false";
                // With neither number set, validation refuses the receipt.
                d.Rechaza(() => e.validarFacturaGuia(), "Debe ingresar el número de Guia de Despacho o Factura");

                e.NumeroFactura = "4521";
                // An invoice number alone is not enough; an invoice type is also needed.
                d.Rechaza(() => e.validarFacturaGuia(), "Debe seleccionar el Tipo de Factura");

                e.TipoFactura = "33";
                e.validarFacturaGuia();

                // A receipt with only a guide number passes, with no invoice type set.
                var conGuia = new Obj_Entrega();
                conGuia.NumeroGuia = "880";
                conGuia.validarFacturaGuia();

                // The code and the order number are expected as long, and the invoice and guide
                // numbers as int.
                Assert.Equal(15L, e.Cod_Entrega);
                Assert.Equal(new DateTime(2024, 3, 5), e.FechaIngreso);
                Assert.Equal(350L, e.CodOrden);
                Assert.Equal(4521, e.NumeroFactura);
                Assert.Equal(33, e.TipoFactura);
                Assert.Equal("Llegó con retraso", e.Observacion);
                Assert.Equal(false, e.Anulada);
                Assert.Equal(880, conGuia.NumeroGuia);
            }
        }

        [Fact]
        public void Linea_de_detalle_con_producto_y_bodega()
        {
            using (new Dialogos())
            {
                var e = new Obj_Entrega();
                e.CodProducto = "501";
                e.Producto = " Arroz grado 1 ";
                // The point is the decimal separator: both "12.5" here and "1,5" below are read as
                // the same decimal.
                e.Cantidad = "12.5";
                e.Formato = "Saco 25 kg";
                // Kept as free text with its unit, not parsed as a number.
                e.TotalProducto = "312,5 kg";
                e.Bodega = " Bodega central ";

                Assert.Equal(501, e.CodProducto);
                Assert.Equal("Arroz grado 1", e.Producto);
                Assert.Equal(12.5m, e.Cantidad);
                Assert.Equal("Saco 25 kg", e.Formato);
                Assert.Equal("312,5 kg", e.TotalProducto);
                Assert.Equal("Bodega central", e.Bodega);
                // The detail table is expected to have 24 columns, starting with these three names
                // and ending with "Total Kilos".
                Assert.Equal(24, e.getDTDetalleEntrega().Columns.Count);
                Assert.Equal(new[] { "Código Entrega", "Código Producto", "Cantidad" },
                    e.getDTDetalleEntrega().Columns.Cast<System.Data.DataColumn>().Take(3).Select(c => c.ColumnName));
                Assert.Equal("Total Kilos", e.getDTDetalleEntrega().Columns[23].ColumnName);
                // BajoCultura restores the previous culture in a finally block, so a failing
                // assertion inside does not leak en-US into later tests.
                Dialogos.BajoCultura("en-US", () =>
                {
                    var conPunto = new Obj_Entrega();
                    // Under en-US the comma is still taken as a decimal separator, giving 1.5
                    // rather than 15.
                    conPunto.Cantidad = "1,5";
                    Assert.Equal(1.5m, conPunto.Cantidad);
                });
            }
        }

        [Fact]
        public void La_bodega_se_valida_como_descripcion()
        {
            using (var d = new Dialogos())
            {
                var e = new Obj_Entrega();
                // An unset warehouse reads as DBNull, like the unset Obj_Bodega description.
                Assert.Equal(DBNull.Value, e.Bodega);
                e.Bodega = "Cámara de frío";
                // Both refusals use the Obj_Bodega messages and keep the earlier value "Cámara de
                // frío" (asserted below).
                d.Rechaza(() => e.Bodega = new string('b', 101), "La descripción de la bodega no puede tener más de 100 carácteres");
                d.Rechaza(() => e.Bodega = "", "La descripción de la bodega no puede estar vacía.");
                Assert.Equal("Cámara de frío", e.Bodega);
                // The text "null" clears the field instead of being stored.
                e.Bodega = "null";
                Assert.Equal(DBNull.Value, e.Bodega);
            }
        }

        [Fact]
        public void Campos_del_ingreso_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var e = new Obj_Entrega();
                // Nine integer digits against a limit of 8.
                d.Rechaza(() => e.Cantidad = "123456789", "La cantidad de producto no puede tener más de 8 enteros.");
                // Three decimals against a limit of 2, with a comma as separator.
                d.Rechaza(() => e.Cantidad = "1,234", "La cantidad de producto no puede tener más de 2 decimales");
                d.Rechaza(() => e.Cantidad = "-1", "La cantidad de producto no puede ser menor que cero.");
                d.Rechaza(() => e.Cantidad = "", "La cantidad de producto no puede estar vacía.");
                d.Rechaza(() => e.NumeroGuia = "-1", "El número de la guía de despacho no debe ser menor que cero.");
                d.Rechaza(() => e.TipoFactura = "40000", "El tipo de factura debe ser numérico, entero y menor a 32000");
                d.Rechaza(() => e.Anulada = "1", "El formato de el indicador de ingreso anulado es incorrecto.");
                // Non-numeric text is refused, while an empty string is accepted as a clear
                // further down.
                d.Rechaza(() => e.CodOrden = "orden", "El código de la orden de compra debe ser numérico y entero.");
                // Day 32 is not a valid date; this field and the three that follow fail with a
                // plain Exception and no dialog.
                d.Falla(() => e.FechaIngreso = "32-01-2024", "la fecha del ingreso debe estar en formato dd-mm-aaaa");
                d.Falla(() => e.Formato = "", "El formato del producto no puede estar vacío.");
                d.Falla(() => e.CodProducto = "", "El código del producto no puede estar vacío.");
                d.Falla(() => e.Producto = new string('p', 101), "El nombre del producto no puede tener más de 100 carácteres");
                // A refused value leaves the field at DBNull, not at an earlier value.
                Assert.Equal(DBNull.Value, e.Cantidad);
                Assert.Equal(DBNull.Value, e.NumeroGuia);
                Assert.Equal(DBNull.Value, e.FechaIngreso);
                Assert.Equal(DBNull.Value, e.CodProducto);
                e.CodOrden = "";
                Assert.Equal(DBNull.Value, e.CodOrden);
            }
        }
    }
}
