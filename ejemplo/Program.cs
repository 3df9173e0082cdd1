/*
 * Fills a supplier, an invoice and a purchase order the way a purchase form would, passing every
 * value as text, and prints what each object gives back. The date properties are cast to DateTime
 * before formatting, so each one must already hold a parsed date. The order line is printed only
 * if validarFechas returns without throwing.
 */
using System;
using Obj_Compras;

namespace Ejemplo
{
    /// <summary>
    /// Llena los objetos como lo haría un formulario de compras e imprime lo que guardaron.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // Writes UTF-8 without a byte-order mark, so accented text such as "válidas" prints
            // correctly.
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            Obj_Proveedor proveedor = new Obj_Proveedor();
            proveedor.Razon_Social = "Alimentos del Sur Ltda.";
            proveedor.RutCompleto = "12.345.678-5";
            Console.WriteLine("Proveedor: " + proveedor.Razon_Social + ", RUT " + proveedor.RUT + ", DV " + proveedor.DV + " (" + proveedor.RutCompleto + ")");

            Obj_Factura factura = new Obj_Factura();
            factura.Numero_Factura = "4521";
            factura.Fecha_Factura = "15-03-2024";
            factura.Neto = "100000";
            factura.IVA = "19000";
            factura.Total = "119000";
            factura.DTE = "<DTE version=\"1.0\"><Documento ID=\"F4521T33\"><Encabezado /></Documento></DTE>";
            Console.WriteLine("Factura " + factura.Numero_Factura + " del " + ((DateTime)factura.Fecha_Factura).ToShortDateString()
                + ": neto " + factura.Neto + ", IVA " + factura.IVA + ", total " + factura.Total + ", ID_DTE " + factura.ID_DTE);

            Obj_Orden orden = new Obj_Orden();
            orden.Cod_Orden = "350";
            orden.Fecha_Compra = "01-03-2024";
            orden.Fecha_Pago = "31-03-2024";
            orden.Fecha_Entrega = "05-03-2024";
            // Runs after all three dates are set; if it throws, the program stops before printing
            // the order.
            orden.validarFechas();
            Console.WriteLine("Orden " + orden.Cod_Orden + ": compra " + ((DateTime)orden.Fecha_Compra).ToShortDateString()
                + ", pago " + ((DateTime)orden.Fecha_Pago).ToShortDateString()
                + ", entrega " + ((DateTime)orden.Fecha_Entrega).ToShortDateString() + ", fechas válidas");
        }
    }
}
