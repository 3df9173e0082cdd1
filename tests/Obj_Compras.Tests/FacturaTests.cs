/*
 * Checks the invoice object: header fields, the electronic document and its ID, the goods receipt
 * rules, the accounting-period check and the detail line. Every dialog is captured by Dialogos and
 * must be checked with Rechaza, Tomar or Textos before disposal. Some fields fail with a plain
 * Exception and no dialog, which is why Falla appears for them. The XML constants are shared with
 * EnvioDTETests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Util;
using Xunit;

namespace Obj_Compras.Tests
{
    public class FacturaTests
    {
        /// <summary>
        /// A minimal DTE whose Documento ID attribute is the value that ID_DTE is expected to
        /// return.
        /// </summary>
        internal const string Dte = "<DTE version=\"1.0\"><Documento ID=\"F4521T33\"><Encabezado /></Documento></DTE>";
        /// <summary>
        /// The declaration that the DTE and EnvioDTE getters are expected to put in front of stored
        /// XML.
        /// </summary>
        internal const string Declaracion = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";

        [Fact]
        public void Cabecera_de_la_factura()
        {
            using (new Dialogos())
            {
                var f = new Obj_Factura();
                f.Cod_Factura = "1001";
                f.Numero_Factura = "4521";
                f.TipoDT = "33";
                f.Fecha_Factura = "15-03-2024";
                f.Fecha_Recepcion = "16-03-2024";
                f.Fecha_Comprometida_Pago = "15-04-2024";
                // Surrounding spaces are expected to be trimmed before parsing, giving 100000.
                f.Neto = " 100000 ";
                // Only the integer part is kept: "1500,75" reads back as 1500.
                f.Descuento = "1500,75";
                f.IVA = "19000";
                f.IVARetenido = "";
                f.TotalExento = "";
                f.Otros_Impuestos = "0";
                f.Otros_Impuestos_Recuperables = "null";
                f.Total = "117500";
                f.Mes_Contable = "3";
                f.Anio_Contable = "2024";
                f.Contenedor = "Bodega central";
                f.Observacion = " Entrega parcial ";
                f.Factura_Electronica = "true";
                f.Anulada = "False";
                f.Exenta = "false";
                // An empty Pagada reads as false, not DBNull.
                f.Pagada = "";

                Assert.Equal(1001L, f.Cod_Factura);
                Assert.Equal(4521, f.Numero_Factura);
                Assert.Equal(33, f.TipoDT);
                Assert.Equal(new DateTime(2024, 3, 15), f.Fecha_Factura);
                Assert.Equal(new DateTime(2024, 4, 15), f.Fecha_Comprometida_Pago);
                Assert.Equal(100000, f.Neto);
                Assert.Equal(1500, f.Descuento);
                Assert.Equal(DBNull.Value, f.TotalExento);
                Assert.Equal(0, f.Otros_Impuestos);
                Assert.Equal(DBNull.Value, f.Otros_Impuestos_Recuperables);
                Assert.Equal(117500, f.Total);
                Assert.Equal(3, f.Mes_Contable);
                Assert.Equal("Entrega parcial", f.Observacion);
                Assert.Equal(true, f.Factura_Electronica);
                Assert.Equal(false, f.Pagada);
            }
        }

        [Fact]
        public void Documento_tributario_electronico_y_su_envio()
        {
            using (var d = new Dialogos())
            {
                var f = new Obj_Factura();
                // Setting the DTE is expected to extract ID_DTE from the Documento ID attribute;
                // DTE then returns the declaration plus the text, and DTE_SinDeclaracion returns
                // the text alone.
                f.DTE = Dte;
                f.CodEnvioDTE = "88";
                Assert.Equal("F4521T33", f.ID_DTE);
                Assert.Equal(Dte, f.DTE_SinDeclaracion);
                Assert.Equal(Declaracion + Dte, f.DTE);
                Assert.Equal(88L, f.CodEnvioDTE);

                var doc = new XmlDocument();
                doc.LoadXml(Dte.Replace("F4521T33", "F9T34"));
                // An XmlDocument is also accepted, and it replaces the ID as well.
                f.DTE = doc;
                Assert.Equal("F9T34", f.ID_DTE);

                // Malformed XML throws XmlException directly, with no dialog, and leaves the
                // previous ID in place.
                Assert.Throws<XmlException>(() => f.DTE = "<DTE><Documento ID=\"F1T33\"></DTE>");
                Assert.Equal("F9T34", f.ID_DTE);

                // An empty CodEnvioDTE keeps the earlier 88 instead of clearing it, unlike most
                // other fields.
                f.CodEnvioDTE = "";
                Assert.Equal(88L, f.CodEnvioDTE);
                d.Rechaza(() => f.CodEnvioDTE = "8,5", "El código de envío debe ser numérico y entero.");
                f.DTE = "";
                Assert.Equal(DBNull.Value, f.DTE);
            }
        }

        [Fact]
        public void Recibo_incompleto_de_un_tipo_obligatorio_se_descarta_si_no_esta_pagada()
        {
            using (var d = new Dialogos())
            {
                var f = new Obj_Factura();
                // The DTE types listed here require a complete receipt: name, RUT and site.
                f.ListadoTipoDTReciboObligatorio = new List<string> { "33" };
                f.TipoDT = "33";
                // An incomplete receipt for a listed type, on an unpaid invoice, is accepted
                // without an error, but the stored receipt reports no signer name.
                f.ReciboMercaderias = new Obj_Recibos { NombreFirmante = "Juan Soto" };
                Assert.Equal(DBNull.Value, f.ReciboMercaderias.NombreFirmante);

                var completo = new Obj_Recibos { NombreFirmante = "Juan Soto", RutFirmante = "12345678-5", RecintoRecibo = "Bodega central" };
                f.ReciboMercaderias = completo;
                // A complete receipt is kept as the same instance.
                Assert.Same(completo, f.ReciboMercaderias);

                f.Pagada = "true";
                // Once the invoice is paid, an incomplete receipt is refused and the previous one
                // is kept.
                d.Rechaza(() => f.ReciboMercaderias = new Obj_Recibos { RecintoRecibo = "Bodega central" },
                    "Los documentos pagados deben tener acuse de recibo de las mercaderias.\nDebe ingresar nombre, rut y recinto del recibo.");
                Assert.Same(completo, f.ReciboMercaderias);

                // Type 34 is not in the list, so a partial receipt is stored as is, even on a paid
                // invoice.
                f.TipoDT = "34";
                var parcial = new Obj_Recibos { NombreFirmante = "Juan Soto" };
                f.ReciboMercaderias = parcial;
                Assert.Same(parcial, f.ReciboMercaderias);
            }
        }

        [Fact]
        public void Periodo_contable_frente_al_mes_de_la_factura()
        {
            using (var d = new Dialogos())
            {
                var f = new Obj_Factura();
                f.Fecha_Factura = "15-03-2024";
                f.Anio_Contable = "2024";
                f.Mes_Contable = "3";
                // Invoice in March 2024: periods 3 and 5 pass with no dialog, as Tomar confirms.
                f.verificaPeriodo();
                f.Mes_Contable = "5";
                f.verificaPeriodo();
                Assert.Empty(d.Tomar());

                f.Mes_Contable = "2";
                // Period 2 comes before the invoice month and raises an error.
                d.Rechaza(() => f.verificaPeriodo(), "El periodo contable no puede ser anterior a la fecha de la factura.");

                f.Mes_Contable = "6";
                // Period 6 only shows a warning dialog, titled "Advertencia" with the Warning
                // icon, and does not throw; for a March invoice, the test puts the cut-off between
                // periods 5 and 6.
                f.verificaPeriodo();
                Assert.Equal(new[] { new[] { "Advertencia", "Warning", "Esta factura es antigua, el IVA no se podrá usar en el periodo contable especificado." } }, d.Tomar());
            }
        }

        [Fact]
        public void Linea_de_detalle_y_sus_columnas()
        {
            using (new Dialogos())
            {
                var f = new Obj_Factura();
                f.CodProducto = "501";
                f.Cantidad = "2.5";
                f.UnidadMedida = "KG";
                f.TamañoProducto = "1,5";
                f.DescripcionItem = " Arroz grado 1 ";
                f.DescripcionAdicionalItem = "";
                f.PrecioUnitarioItem = "1990";
                f.DescuentoPorcentaje = "10";
                f.DescuentoValor = "497.5";
                // An empty string and "null" both read back as DBNull for the optional surcharge
                // fields.
                f.RecargoPorcentaje = "";
                f.RecargoValor = "null";
                f.CantidadReferencia = "5";
                f.UnidadMedidaReferencia = "BOLSA";
                f.PrecioReferencia = "995";
                f.FechaVencimiento = "31-12-2025";
                f.FechaElaboracion = "";
                f.ExentoItem = "False";
                // TotalUnitario is expected to be a long.
                f.TotalUnitario = "4478";
                f.CantidadGranel = "25.5";
                f.PrecioGranel = "1200,5";

                Assert.Equal(501, f.CodProducto);
                Assert.Equal(2.5m, f.Cantidad);
                Assert.Equal(1.5m, f.TamañoProducto);
                Assert.Equal("Arroz grado 1", f.DescripcionItem);
                Assert.Equal(DBNull.Value, f.DescripcionAdicionalItem);
                Assert.Equal(1990m, f.PrecioUnitarioItem);
                Assert.Equal(497.5m, f.DescuentoValor);
                Assert.Equal(DBNull.Value, f.RecargoPorcentaje);
                Assert.Equal(new DateTime(2025, 12, 31), f.FechaVencimiento);
                Assert.Equal(false, f.ExentoItem);
                Assert.Equal(4478L, f.TotalUnitario);
                Assert.Equal(25.5m, f.CantidadGranel);
                Assert.Equal(1200.5m, f.PrecioGranel);
                // The detail table is expected to have exactly these 20 columns, in this order.
                Assert.Equal(new[] { "Código Producto", "Cantidad", "Tamaño", "Unidad Medida", "Descripción", "Descripción Adicional",
                    "Precio Unitario", "Porcentaje Descuento", "Descuento", "Porcentaje Recargo", "Recargo", "Cantidad Referencia",
                    "Unidad Medida Referencia", "Precio Referencia", "Fecha Vencimiento", "Fecha Elaboración", "Exento",
                    "Total Unitario", "Cantidad Granel", "Precio Granel" },
                    f.getDTDetalleFactura().Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            }
        }

        [Fact]
        public void Montos_de_la_cabecera_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var f = new Obj_Factura();
                // The net amount fails with a plain Exception and no dialog, and so do the total
                // and the discount below.
                d.Falla(() => f.Neto = "-1", "El valor neto de la factura no debe ser menor que cero.");
                // Ten digits against a limit of 9.
                d.Falla(() => f.Neto = "1000000000", "El valor neto de la factura no puede tener más de 9 dígitos.");
                // A fractional value is refused here, even though Descuento drops the fraction.
                d.Falla(() => f.Total = "119000,5", "El total de la factura debe ser numérico, entero y menor a 2147 millones");
                d.Falla(() => f.Descuento = "-10,5", "El descuento de la factura no debe ser menor que cero.");
                // One bad value shows two error dialogs, in this order, before the throw.
                d.Rechaza(() => f.IVARetenido = "-1",
                    "El IVA retenido de la factura de compra no debe ser menor que cero.",
                    "El IVA retenido de la factura de compra debe ser numérico, entero y menor a 2147 millones");
                // Nineteen digits against a limit of 18.
                d.Rechaza(() => f.Cod_Factura = "1234567890123456789", "El código de la factura no puede tener más de 18 dígitos.");
                d.Rechaza(() => f.Numero_Factura = "", "El número de la factura no puede estar vacío.");
                // Three digits against a limit of 2.
                d.Rechaza(() => f.Mes_Contable = "123", "El mes contable de la factura no puede tener más de 2 dígitos.");
                // Each refused value leaves its field at DBNull.
                Assert.Equal(DBNull.Value, f.Neto);
                Assert.Equal(DBNull.Value, f.Total);
                Assert.Equal(DBNull.Value, f.Descuento);
                Assert.Equal(DBNull.Value, f.IVARetenido);
                Assert.Equal(DBNull.Value, f.Cod_Factura);
            }
        }

        [Fact]
        public void Fechas_e_indicadores_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var f = new Obj_Factura();
                d.Rechaza(() => f.Fecha_Factura = "", "La fecha de la factura no puede estar vacía.");
                // 31 February is refused as a bad date, not as a format mismatch.
                d.Rechaza(() => f.Fecha_Factura = "31-02-2024", "La fecha de la factura debe estar en formato dd-mm-aaaa");
                d.Rechaza(() => f.Factura_Electronica = "S", "El formato de el indicador electrónico de la factura es incorrecto.");
                d.Rechaza(() => f.Pagada = "1", "El formato de el indicador de factura pagada es incorrecto.");
                Assert.Equal(DBNull.Value, f.Fecha_Factura);
                // DBNull passed directly clears the date, and so does an empty FechaVencimiento on
                // the next line.
                f.Fecha_Factura = DBNull.Value;
                f.FechaVencimiento = "";
                d.Rechaza(() => f.ExentoItem = "si", "El formato de El indicador de ítem exento es incorrecto.");
                Assert.Equal(DBNull.Value, f.Fecha_Factura);
                Assert.Equal(DBNull.Value, f.FechaVencimiento);
                Assert.Equal(DBNull.Value, f.ExentoItem);
            }
        }

        [Fact]
        public void Cantidades_y_precios_del_detalle_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var f = new Obj_Factura();
                // Empty input gives defaults here rather than DBNull: 1 for the quantity and 0 for
                // the price.
                f.Cantidad = "";
                f.PrecioUnitarioItem = "";
                Assert.Equal(1m, f.Cantidad);
                Assert.Equal(0m, f.PrecioUnitarioItem);
                // Seven decimals against a limit of 6.
                d.Rechaza(() => f.Cantidad = "1,1234567", "La cantidad del ítem de la factura no puede tener más de 6 decimales");
                // Thirteen integer digits against a limit of 12.
                d.Rechaza(() => f.Cantidad = "1234567890123", "La cantidad del ítem de la factura no puede tener más de 12 enteros.");
                d.Rechaza(() => f.Cantidad = "-2", "La cantidad del ítem de la factura no puede ser menor que cero.");
                d.Rechaza(() => f.PrecioUnitarioItem = "mil", "El precio unitario del ítem de la factura debe ser numérico.");
                // Four integer digits against a limit of 3 for a percentage.
                d.Rechaza(() => f.DescuentoPorcentaje = "1000", "El porcentaje de descuento no puede tener más de 3 enteros.");
                d.Rechaza(() => f.DescripcionItem = "", "La descripción del ítem de la factura no puede estar vacía.");
                d.Rechaza(() => f.TotalUnitario = "10.5", "El total unitario debe ser numérico y entero.");
                // The bulk quantity, the size and the product code fail with a plain Exception and
                // no dialog.
                d.Falla(() => f.CantidadGranel = "-1", "La cantidad granel del detalle de la factura no puede ser menor que cero.");
                // Five decimals against a limit of 4.
                d.Falla(() => f.TamañoProducto = "1,23456", "El tamaño del producto del detalle de la factura no puede tener más de 4 decimales");
                d.Falla(() => f.CodProducto = "-7", "El código del producto no debe ser menor que cero.");
                // The refused values leave the defaults of 1 and 0 set earlier untouched.
                Assert.Equal(1m, f.Cantidad);
                Assert.Equal(0m, f.PrecioUnitarioItem);
                Assert.Equal(DBNull.Value, f.TotalUnitario);
                Assert.Equal(DBNull.Value, f.CantidadGranel);
            }
        }
    }
}
