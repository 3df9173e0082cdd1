/*
 * Exercises Obj_OtrosDocumentos, a tax document with a header, a DTE, a linked purchase order and
 * one detail item. It also covers the accounting-period check and the rules for the goods receipt
 * attached to the document. Setters turn text into typed values or DBNull.Value. Built with true,
 * an empty date, quantity or price is allowed; otherwise it is refused. verificaPeriodo compares
 * an Obj_Tiempo period with the document month and either refuses, warns, or stays silent. d.Tomar
 * returns the recorded notices so they can be asserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Obj_Compras.Tests
{
    public class OtrosDocumentosTests
    {
        [Fact]
        public void Cabecera_dte_orden_y_detalle_del_documento()
        {
            using (new Dialogos())
            {
                var o = new Obj_OtrosDocumentos();
                o.Cod_Documento = "77";
                o.Numero_Documento = "1200";
                o.TipoDocumento = "46";
                o.Fecha_Documento = "10-03-2024";
                o.Fecha_Recepcion = "11-03-2024";
                o.FechaPago = "10-04-2024";
                o.Neto = "50000";
                o.IVA = "9500";
                // OtrosImpuestos and Pagado may be empty. The first reads back as DBNull.Value and
                // the second as false.
                o.OtrosImpuestos = "";
                o.Total = "59500";
                o.Observacion = " Servicio de mantención ";
                o.Pagado = "";
                // The DTE is assigned without a declaration. It reads back with
                // FacturaTests.Declaracion prepended, while DTE_SinDeclaracion returns the XML as
                // assigned.
                o.DTE = FacturaTests.Dte;
                o.CodEnvioDTE = "5";
                o.CodOrden = "350";
                o.Cantidad = "3";
                o.UnidadMedida = "UN";
                o.DescripcionItem = "Mantención cámara de frío";
                // PrecioUnitarioItem keeps two decimals (16666.67m), while TotalUnitario reads
                // back as a long (50000L).
                o.PrecioUnitarioItem = "16666.67";
                o.DescuentoPorcentaje = "0";
                // An empty ExentoItem reads back as false, as Pagado does.
                o.ExentoItem = "";
                o.TotalUnitario = "50000";

                Assert.Equal(77L, o.Cod_Documento);
                Assert.Equal(1200, o.Numero_Documento);
                Assert.Equal(46, o.TipoDocumento);
                Assert.Equal(new DateTime(2024, 4, 10), o.FechaPago);
                // FechaPago also accepts DBNull.Value directly, replacing the date parsed above.
                o.FechaPago = DBNull.Value;
                Assert.Equal(DBNull.Value, o.FechaPago);
                Assert.Equal(DBNull.Value, o.OtrosImpuestos);
                Assert.Equal(59500, o.Total);
                Assert.Equal("Servicio de mantención", o.Observacion);
                Assert.Equal(false, o.Pagado);
                Assert.Equal("F4521T33", o.ID_DTE);
                Assert.Equal(FacturaTests.Declaracion + FacturaTests.Dte, o.DTE);
                Assert.Equal(FacturaTests.Dte, o.DTE_SinDeclaracion);
                Assert.Equal(5L, o.CodEnvioDTE);
                Assert.Equal(350L, o.CodOrden);
                Assert.Equal(3m, o.Cantidad);
                Assert.Equal(16666.67m, o.PrecioUnitarioItem);
                Assert.Equal(false, o.ExentoItem);
                Assert.Equal(50000L, o.TotalUnitario);
                // All sixteen detail column names are checked in order, so reordering or renaming
                // a column breaks this test.
                Assert.Equal(new[] { "Cantidad", "Unidad Medida", "Descripción", "Descripción Adicional", "Precio Unitario",
                    "Porcentaje Descuento", "Descuento", "Porcentaje Recargo", "Recargo", "Cantidad Referencia",
                    "Unidad Medida Referencia", "Precio Referencia", "Fecha Vencimiento", "Fecha Elaboración", "Exento", "Total Unitario" },
                    o.getDTDetalleOtrosDocumentos().Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            }
        }

        [Fact]
        public void Con_valores_vacios_permitidos_la_fecha_de_pago_cantidad_y_precio_quedan_en_nulo()
        {
            using (var d = new Dialogos())
            {
                // With true, these three fields store DBNull.Value for empty text. With false, or
                // with the parameterless constructor, each field refuses empty text.
                var parcial = new Obj_OtrosDocumentos(true);
                parcial.FechaPago = "";
                parcial.Cantidad = "";
                parcial.PrecioUnitarioItem = "";
                Assert.Equal(DBNull.Value, parcial.FechaPago);
                Assert.Equal(DBNull.Value, parcial.Cantidad);
                Assert.Equal(DBNull.Value, parcial.PrecioUnitarioItem);

                var completo = new Obj_OtrosDocumentos(false);
                d.Rechaza(() => completo.FechaPago = "", "La fecha de pago no puede estar vacía.");
                d.Rechaza(() => completo.Cantidad = "", "La cantidad del ítem del documento tributario no puede estar vacía.");
                d.Rechaza(() => new Obj_OtrosDocumentos().PrecioUnitarioItem = "", "El precio unitario del ítem del documento tributario no puede estar vacío.");
            }
        }

        [Fact]
        public void Periodo_contable_frente_al_mes_del_documento()
        {
            using (var d = new Dialogos())
            {
                var o = new Obj_OtrosDocumentos();
                o.Fecha_Documento = "10-03-2024";
                // The document is dated March 2024. The March and May 2024 periods raise no
                // notice, so d.Tomar returns nothing.
                o.verificaPeriodo(new Obj_Tiempo { Mes = "3", Anio = "2024" });
                o.verificaPeriodo(new Obj_Tiempo { Mes = "5", Anio = "2024" });
                Assert.Empty(d.Tomar());

                // December 2023 is before the document month and is refused.
                d.Rechaza(() => o.verificaPeriodo(new Obj_Tiempo { Mes = "12", Anio = "2023" }),
                    "El periodo contable no puede ser anterior a la fecha del documento.");

                // June 2024, three months after March, only warns. One notice is recorded with
                // title "Advertencia", type "Warning" and the message text, while May above stayed
                // silent.
                o.verificaPeriodo(new Obj_Tiempo { Mes = "6", Anio = "2024" });
                Assert.Equal(new[] { new[] { "Advertencia", "Warning", "Este documento es antiguo, el IVA no se podrá usar en el periodo contable especificado." } }, d.Tomar());
            }
        }

        [Fact]
        public void Recibo_incompleto_de_un_tipo_obligatorio_se_descarta_si_no_esta_pagado()
        {
            using (var d = new Dialogos())
            {
                var o = new Obj_OtrosDocumentos();
                // Type 46 is marked as requiring a receipt, and the document is set to that type
                // before any receipt is assigned.
                o.ListadoTipoDTReciboObligatorio = new List<string> { "46" };
                o.TipoDocumento = "46";
                // This receipt has only the signer's name. Because the document is unpaid, the
                // assignment raises nothing, but the receipt read back has DBNull.Value as its
                // name.
                o.ReciboMercaderias = new Obj_Recibos { NombreFirmante = "Juan Soto" };
                Assert.Equal(DBNull.Value, o.ReciboMercaderias.NombreFirmante);

                // This receipt has a RUT and a recinto but no name. It is stored and read back as
                // the same instance.
                var completo = new Obj_Recibos { RutFirmante = "12345678-5", RecintoRecibo = "Bodega central" };
                o.ReciboMercaderias = completo;
                Assert.Same(completo, o.ReciboMercaderias);

                // Once Pagado is true, removing the receipt is refused with a two-line message,
                // and the earlier receipt stays in place.
                o.Pagado = "True";
                d.Rechaza(() => o.ReciboMercaderias = null,
                    "Los documentos pagados deben tener acuse de recibo de las mercaderias.\nDebe ingresar nombre, rut y recinto del recibo.");
                Assert.Same(completo, o.ReciboMercaderias);
            }
        }

        [Fact]
        public void Codigos_fechas_y_montos_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var o = new Obj_OtrosDocumentos();
                d.Rechaza(() => o.CodOrden = "-3", "El código de la orden de compra no debe ser menor que cero.");
                // The comma makes "3,5" a fraction, which is not an integer code.
                d.Rechaza(() => o.CodOrden = "3,5", "El código de la orden de compra debe ser numérico y entero.");
                d.Rechaza(() => o.Cod_Documento = "-1",
                    "El código del documento tributario no debe ser menor que cero.",
                    "El código del documento tributario debe ser numérico y entero.");
                d.Rechaza(() => o.Total = "", "El valor total del documento tributario no puede estar vacío.");
                // 99999 exceeds the 32000 limit stated in the message.
                d.Rechaza(() => o.TipoDocumento = "99999", "El tipo de documento debe ser numérico, entero y menor a 32000");
                d.Rechaza(() => o.Fecha_Documento = "", "La fecha del documento tributario no puede estar vacía.");
                d.Rechaza(() => o.Fecha_Recepcion = "2024-13-01", "La fecha de recepción del documento tributario debe estar en formato dd-mm-aaaa");
                d.Rechaza(() => o.Pagado = "no", "El formato de El indicador de pago es incorrecto.");
                d.Rechaza(() => o.Cantidad = "-1", "La cantidad del ítem del documento tributario no puede ser menor que cero.");
                // Read with a comma as decimal separator, "1,125" has three decimals, so
                // DescuentoValor refuses it.
                d.Rechaza(() => o.DescuentoValor = "1,125", "El valor del descuento no puede tener más de 2 decimales");
                // Text that is not XML makes the DTE setter throw XmlException rather than report
                // through a dialog, and DTE stays DBNull.Value.
                Assert.Throws<System.Xml.XmlException>(() => o.DTE = "no es xml");
                Assert.Equal(DBNull.Value, o.CodOrden);
                Assert.Equal(DBNull.Value, o.Cod_Documento);
                Assert.Equal(DBNull.Value, o.Total);
                Assert.Equal(DBNull.Value, o.DTE);
            }
        }
    }
}
