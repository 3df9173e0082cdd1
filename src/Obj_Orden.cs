/*
 * Keeps one purchase order's values as loosely typed objects. Each property setter turns incoming
 * text or objects into a long, decimal, int, DateTime, Boolean or trimmed string, or into
 * DBNull.Value for absent data, and throws an error with a Spanish message when a rule is broken.
 * Getters never return null: an unset field reads back as DBNull.Value. Decimal input is rewritten
 * to the separator held in the shared separador field before it is measured and parsed.
 * validarFechas is a separate step: it compares the purchase, payment and delivery dates, so it is
 * called only after those three setters have run. Most setters throw S_Excepcion, but SubTotal,
 * IVA, Total, PrecioUnitario and TotalUnitario throw plain Exception, and validarFechas throws
 * S_ComprasExcepcion, so callers must catch each type they expect.
 */
using System;
using System.Text.RegularExpressions;
using Util;
using System.Globalization;

namespace Obj_Compras
{
    public class Obj_Orden
    {
        /// <summary>
        /// Every backing field starts as null. Once its setter runs, it holds either DBNull.Value
        /// or the parsed value, and the getters turn the unset null into DBNull.Value.
        /// </summary>
        private Object _CodOrden;
        private Object _FechaCompra;
        private Object _FechaPago;
        private Object _FechaEntrega;
        private Object _SubTotal;
        private Object _Iva;
        private Object _Total;
        private Object _FechaAprobacion;
        private Object _ObservacionAprobacion;
        private Object _Cantidad;
        private Object _PrecioUnitario;
        private Object _TotalUnitario;
        private Object _Impuesto;
        private Object _Observacion;
        private Object _NombreFechaEntrega;
        private Object _ObservacionInterna;
        private Object _Anulada;

        /// <summary>
        /// Read once per instance from the culture current at construction. Cantidad,
        /// PrecioUnitario and TotalUnitario rewrite decimal points to this string, while
        /// decimal.Parse reads the culture current at the time of the call, so both must agree for
        /// parsing to work.
        /// </summary>
        private String separador = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        public Object Cod_Orden
        {
            // An unset code reads as DBNull.Value, and this getter leaves the field itself
            // untouched.
            get
            {
                if (_CodOrden == null)
                    return DBNull.Value;
                else
                    return _CodOrden;
            }
            set
            {
                // The limit is checked on the raw text, so a sign, leading zeros or spaces all
                // count. For example, eighteen zeros followed by "123" is 21 characters and is
                // rejected even though its value is 123. Eighteen characters of digits always fit
                // in a long.
                int lar_cod_orden = 18;
                // A real null, DBNull and the literal text "null" all clear the code in the same
                // way.
                if (value == null)
                    _CodOrden = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _CodOrden = DBNull.Value;
                else
                {
                    // Empty text is an error rather than a clear. It is checked before the length
                    // and parse steps so that it gets its own message.
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El código de la orden de compra no puede estar vacío.");
                    if (value.ToString().Length > lar_cod_orden)
                        throw new S_Excepcion("E", "El código de la orden de compra no puede tener más de " + lar_cod_orden.ToString() + " dígitos.");
                    else
                        try
                        {
                            // Any format failure from long.Parse, such as "12.5" or letters, falls
                            // into the generic catch below and becomes the numeric-and-integer
                            // message.
                            long cod_orden = long.Parse(value.ToString());
                            // A minus sign passes the length check, so "-5" parses and reaches
                            // this check, where it gets the non-negative message.
                            if (cod_orden < 0)
                                throw new S_Excepcion("E", "El código de la orden de compra no debe ser menor que cero.");
                            else
                                _CodOrden = cod_orden;
                        }
                        catch (S_Excepcion)
                        {
                            // Rethrows the negative-value error unchanged. Without this clause,
                            // the catch-all below would replace its message with the numeric one.
                            throw;
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "El código de la orden de compra debe ser numérico y entero.");
                        }
                }
            }
        }

        public Object Fecha_Compra
        {
            get
            {
                if (_FechaCompra == null)
                    return DBNull.Value;
                else
                    return _FechaCompra;
            }
            set
            {
                // The order of checks matters. Null clears the date, empty text is rejected next,
                // DBNull or the text "null" then clear it, and only what remains is parsed.
                if (value == null)
                    _FechaCompra = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha de compra no puede estar vacía.");
                    if (value == DBNull.Value || value.Equals("null"))
                        _FechaCompra = DBNull.Value;
                    else
                    {
                        try
                        {
                            // DateTime.Parse follows the current culture and keeps any time of
                            // day. A DateTime passed in goes through ToString and back under that
                            // same culture. Every failure is reported with the one fixed message.
                            _FechaCompra = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de compra debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
        }
     
        public Object Fecha_Pago
        {
            get
            {
                if (_FechaPago == null)
                    return DBNull.Value;
                else
                    return _FechaPago;
            }
            set
            {
                // Same rules as Fecha_Compra. validarFechas later requires this date's day to be
                // no earlier than the purchase day.
                if (value == null)
                    _FechaPago = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha de pago no puede estar vacía.");
                    if (value == DBNull.Value || value.Equals("null"))
                        _FechaPago = DBNull.Value;
                    else
                    {
                        try
                        {
                            _FechaPago = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de pago debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
        }

        public Object Fecha_Entrega
        {
            get
            {
                if (_FechaEntrega == null)
                    return DBNull.Value;
                else
                    return _FechaEntrega;
            }
            set
            {
                // Same rules as Fecha_Compra. validarFechas checks this date against the purchase
                // date only.
                if (value == null)
                    _FechaEntrega = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha de entrega no puede estar vacía.");
                    if (value == DBNull.Value || value.Equals("null"))
                        _FechaEntrega = DBNull.Value;
                    else
                    {
                        try
                        {
                            _FechaEntrega = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de entrega debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
        }

        public Object SubTotal
        {
            get
            {
                // Unlike the date getters, this getter writes DBNull.Value into the field the
                // first time it is read while unset.
                if (_SubTotal == null)
                    _SubTotal = DBNull.Value;
                return _SubTotal;
            }
            set
            {
                // The limit is compared with the digit count of the parsed number, not the input
                // text. For example, "000123" parses to 123 and counts 3 digits. A non-negative
                // long has at most 19 digits, so only values of 10^18 or more are rejected here.
                int largo = 18;
                if (value == null)
                    _SubTotal = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _SubTotal = DBNull.Value;
                else
                {
                    // Empty is tested on the untrimmed text. So "  " passes this check, fails
                    // TryParse below, and gets the numeric message instead.
                    if (value.ToString() == string.Empty)
                        throw new Exception("El total neto no puede estar vacío.");
                    long subTotal = 0;
                    // TryParse with the default integer style rejects decimals such as "10.5" and
                    // values beyond the range of long. Both are reported as not numeric and
                    // integer.
                    if (!long.TryParse(value.ToString().Trim(), out subTotal))
                        throw new Exception("El total neto debe ser numérico y entero.");
                    if (subTotal < 0)
                        throw new Exception("El total neto no debe ser menor que cero.");
                    if (subTotal.ToString().Length > largo)
                        throw new Exception("El total neto no puede tener más de " + largo.ToString() + " dígitos.");
                    _SubTotal = subTotal;
                }
            }
        }

        public Object IVA
        {
            get
            {
                // Same lazy DBNull write, parse order and 18-digit rule as SubTotal, with IVA
                // messages.
                if (_Iva == null)
                    _Iva = DBNull.Value;
                return _Iva;
            }
            set
            {
                int largo = 18;
                if (value == null)
                    _Iva = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _Iva = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty)
                        throw new Exception("El IVA de la orden de compra no puede estar vacío.");
                    long iva = 0;
                    if (!long.TryParse(value.ToString().Trim(), out iva))
                        throw new Exception("El IVA de la orden de compra debe ser numérico y entero.");
                    if (iva < 0)
                        throw new Exception("El IVA de la orden de compra no debe ser menor que cero.");
                    if (iva.ToString().Length > largo)
                        throw new Exception("El IVA de la orden de compra no puede tener más de " + largo.ToString() + " dígitos.");
                    _Iva = iva;
                }
            }
        }

        public Object Total
        {
            get
            {
                if (_Total == null)
                    _Total = DBNull.Value;
                return _Total;
            }
            set
            {
                // Applies the SubTotal rules unchanged. Leading zeros are dropped before the digit
                // count, and the errors are plain Exception.
                int largo = 18;
                if (value == null)
                    _Total = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _Total = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty)
                        throw new Exception("El total de la orden de compra no puede estar vacío.");
                    long total = 0;
                    if (!long.TryParse(value.ToString().Trim(), out total))
                        throw new Exception("El total de la orden de compra debe ser numérico y entero.");
                    if (total < 0)
                        throw new Exception("El total de la orden de compra no debe ser menor que cero.");
                    if (total.ToString().Length > largo)
                        throw new Exception("El total de la orden de compra no puede tener más de " + largo.ToString() + " dígitos.");
                    _Total = total;
                }
            }
        }

        public Object Fecha_Aprobacion
        {
            get
            {
                // validarFechas does not compare this date; only the purchase, payment and
                // delivery dates are checked there.
                if (_FechaAprobacion == null)
                    return DBNull.Value;
                else
                    return _FechaAprobacion;
            }
            set
            {
                if (value == null)
                    _FechaAprobacion = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha de aprobación no puede estar vacía.");
                    if (value == DBNull.Value || value.Equals("null"))
                        _FechaAprobacion = DBNull.Value;
                    else
                    {
                        try
                        {
                            _FechaAprobacion = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de aprobación debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
        }

        public Object Observacion_Aprobacion
        {
            get
            {
                if (_ObservacionAprobacion == null)
                    return DBNull.Value;
                else
                    return _ObservacionAprobacion;
            }
            set
            {
                // Length is checked before trimming, so padding counts toward the 200-character
                // limit, while the text is stored trimmed. For example, three spaces pass every
                // check and are stored as an empty string, not DBNull.
                int long_obsap = 200;
                if (value == null)
                    _ObservacionAprobacion = DBNull.Value;
                else if (value.Equals("null") || value == DBNull.Value)
                    _ObservacionAprobacion = DBNull.Value;
                else if (value.Equals(""))
                    _ObservacionAprobacion = DBNull.Value;
                else if (value.ToString().Length > long_obsap)
                    throw new S_Excepcion("E", "La observación no puede tener más de " + long_obsap.ToString() + " carácteres");
                else
                    _ObservacionAprobacion = value.ToString().Trim();
            }
        }


        public Object Cantidad
        {
            get
            {
                if (_Cantidad == null)
                    return DBNull.Value;
                else
                    return _Cantidad;
            }
            set
            {
                // These counters are filled from the split below. A missing part leaves its
                // counter at zero, so "7" gives 1 integer character and 0 decimals.
                int largo_entero = 0;
                int largo_decimal = 0;
                int large_max_entero = 8;
                int large_max_decimal = 2;

                string mensaje_empty = "La cantidad de producto no puede estar vacía.";
                string mensaje_long_entero = "La cantidad de producto no puede tener más de " + large_max_entero.ToString() + " enteros.";
                string mensaje_long_decimal = "La cantidad de producto no puede tener más de " + large_max_decimal.ToString() + " decimales";
                string mensaje_no_number = "La cantidad de producto debe ser numérica.";
                string mensaje_no_menory_0 = "La cantidad de producto no puede ser menor que cero.";

                if (value == null)
                    _Cantidad = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _Cantidad = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", mensaje_empty);
                    // Normalizes a '.' or ',' typed as decimal point to the current culture's
                    // separator, so "3.5" and "3,5" are both read as three and a half.
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    // After normalization, every point or comma splits the text, and only the
                    // first two parts are measured. For example, with ',' as separator, "1.234,5"
                    // becomes "1,234,5" and splits into "1", "234" and "5". The 3-character second
                    // part then fails the two-decimal check.
                    string[] item_cantidad = value.ToString().Split(separador.ToCharArray());
                    if (item_cantidad.GetLength(0) > 0)
                        largo_entero = item_cantidad[0].Length;
                    if (item_cantidad.GetLength(0) > 1)
                        largo_decimal = item_cantidad[1].Length;

                    // Lengths are counted on text, so a leading minus counts toward the 8 integer
                    // characters. For example, "-12345678" has 9 characters and is rejected before
                    // parsing.
                    if (largo_entero > large_max_entero)
                        throw new S_Excepcion("E", mensaje_long_entero);
                    if (largo_decimal > large_max_decimal)
                        throw new S_Excepcion("E", mensaje_long_decimal);
                    try
                    {
                        // The negative-value S_Excepcion is not a FormatException, so it passes
                        // the catch below unchanged. Only a FormatException is turned into the
                        // numeric message.
                        decimal cantidad = decimal.Parse(value.ToString());
                        if (cantidad < 0)
                            throw new S_Excepcion("E", mensaje_no_menory_0);
                        else
                            _Cantidad = cantidad;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", mensaje_no_number);
                    }
                }

            }
        }

        public Object PrecioUnitario
        {
            get
            {
                if (_PrecioUnitario == null)
                    _PrecioUnitario = DBNull.Value;
                return _PrecioUnitario;
            }
            set
            {
                int largo_entero = 0;
                int largo_decimal = 0;
                // Up to 16 integer and 2 decimal characters are allowed, counted on the text after
                // the sign is removed and separators are rewritten.
                int large_max_entero = 16;
                int large_max_decimal = 2;
                string mensaje_empty = "El precio unitario del producto no puede estar vacío.";
                string mensaje_long_entero = "El precio unitario del producto no puede tener más de " + large_max_entero.ToString() + " enteros.";
                string mensaje_long_decimal = "El precio unitario del producto no puede tener más de " + large_max_decimal.ToString() + " decimales";
                string mensaje_no_number = "El precio unitario del producto debe ser numérico.";
                string mensaje_no_menory_0 = "El precio unitario del producto no puede ser menor que cero.";

                if (value == null)
                    _PrecioUnitario = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _PrecioUnitario = DBNull.Value;
                else
                {
                    // This is checked before trimming, so whitespace-only input gets past here. It
                    // becomes empty after Trim, splits into one empty part, and fails
                    // decimal.Parse with the numeric message.
                    if (value.ToString() == string.Empty)
                        throw new Exception(mensaje_empty);
                    value = value.ToString().Trim();
                    string VProducto_signo = string.Empty;
                    // A leading minus is set aside so the regex below does not turn it into a
                    // separator. Replace drops every '-' in the text, not just the first, and the
                    // sign is put back just before parsing.
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        VProducto_signo = "-";
                    }
                    // Every non-digit character becomes the separator, so '.', ',' and even
                    // letters act as decimal points. For example, with ',' as separator, "12.50"
                    // becomes "12,50" and parses to 12.5. But "1.234,50" becomes "1,234,50" and
                    // fails the decimal check on "234".
                    value = Regex.Replace(value.ToString(), @"\D", separador);

                    string[] item_cantidad = value.ToString().Split(separador.ToCharArray());
                    if (item_cantidad.GetLength(0) > 0)
                        largo_entero = item_cantidad[0].Length;
                    if (item_cantidad.GetLength(0) > 1)
                        largo_decimal = item_cantidad[1].Length;

                    if (largo_entero > large_max_entero)
                        throw new Exception(mensaje_long_entero);
                    if (largo_decimal > large_max_decimal)
                        throw new Exception(mensaje_long_decimal);
                    try
                    {
                        // Putting the sign back makes "-3" parse to -3, which the next check
                        // rejects. A negative price is therefore never stored.
                        decimal cantidad = decimal.Parse(VProducto_signo + value.ToString());
                        if (cantidad < 0)
                            throw new Exception(mensaje_no_menory_0);
                        else
                            _PrecioUnitario = cantidad;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_no_number);
                    }
                }

            }
        }
      
        public Object TotalUnitario
        {
            get
            {
                if (_TotalUnitario == null)
                    _TotalUnitario = DBNull.Value;
                return _TotalUnitario;
            }
            set
            {
                // Applies exactly the PrecioUnitario rules, including sign removal and rewriting
                // non-digits as the separator, with its own messages, and throws plain Exception.
                int largo_entero = 0;
                int largo_decimal = 0;
                int large_max_entero = 16;
                int large_max_decimal = 2;
                string mensaje_empty = "El total unitario del producto no puede estar vacío.";
                string mensaje_long_entero = "El total unitario del producto no puede tener más de " + large_max_entero.ToString() + " enteros.";
                string mensaje_long_decimal = "El total unitario del producto no puede tener más de " + large_max_decimal.ToString() + " decimales";
                string mensaje_no_number = "El total unitario del producto debe ser numérico.";
                string mensaje_no_menory_0 = "El total unitario del producto no puede ser menor que cero.";

                if (value == null)
                    _TotalUnitario = DBNull.Value;
                else if (value.ToString().Equals("null") || value == DBNull.Value)
                    _TotalUnitario = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty)
                        throw new Exception(mensaje_empty);
                    value = value.ToString().Trim();
                    string VProducto_signo = string.Empty;
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        VProducto_signo = "-";
                    }
                    value = Regex.Replace(value.ToString(), @"\D", separador);

                    string[] item_cantidad = value.ToString().Split(separador.ToCharArray());
                    if (item_cantidad.GetLength(0) > 0)
                        largo_entero = item_cantidad[0].Length;
                    if (item_cantidad.GetLength(0) > 1)
                        largo_decimal = item_cantidad[1].Length;

                    if (largo_entero > large_max_entero)
                        throw new Exception(mensaje_long_entero);
                    if (largo_decimal > large_max_decimal)
                        throw new Exception(mensaje_long_decimal);
                    try
                    {
                        decimal cantidad = decimal.Parse(VProducto_signo + value.ToString());
                        if (cantidad < 0)
                            throw new Exception(mensaje_no_menory_0);
                        else
                            _TotalUnitario = cantidad;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_no_number);
                    }
                }

            }
        }

        public Object Impuesto
        {
            get
            {
                if (_Impuesto == null)
                    return DBNull.Value;
                else
                    return _Impuesto;
            }
            set
            {
                // The limit is checked on the raw text. Nine digits stay below the range of int,
                // so plain digits cannot overflow, and a leading minus uses one of the nine
                // characters.
                int largo_impuesto = 9;
                if (value == null)
                    _Impuesto = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Impuesto = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El impuesto de la orden de compra no puede estar vacío.");
                    if (value.ToString().Length > largo_impuesto)
                        throw new S_Excepcion("E", "El impuesto de la orden de compra no puede tener más de " + largo_impuesto.ToString() + " dígitos.");
                    else
                        try
                        {
                            // int.Parse uses the current culture. Input such as "12.5" or letters
                            // fails here and is turned into the numeric message by the generic
                            // catch.
                            int impuesto = int.Parse(value.ToString());
                            if (impuesto < 0)
                                throw new S_Excepcion("E", "El impuesto de la orden de compra no debe ser menor que cero.");
                            else
                                _Impuesto = impuesto;
                        }
                        catch (S_Excepcion)
                        {
                            // Keeps the negative-value message from being replaced by the
                            // catch-all below.
                            throw;
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "El impuesto de la orden de compra debe ser numérico, entero y menor a 2147 millones");
                        }
                }
            }
        }

        public Object Observacion
        {
            get
            {
                if (_Observacion == null)
                    return DBNull.Value;
                else
                    return _Observacion;
            }
            set
            {
                // Same rules as Observacion_Aprobacion: empty text clears the field, length is
                // checked before trimming, and the result is stored trimmed.
                int long_obs = 200;
                if (value == null)
                    _Observacion = DBNull.Value;
                else if (value.Equals("null") || value == DBNull.Value)
                    _Observacion = DBNull.Value;
                else if (value.Equals(""))
                    _Observacion = DBNull.Value;
                else if (value.ToString().Length > long_obs)
                    throw new S_Excepcion("E", "La observación no puede tener más de " + long_obs.ToString() + " carácteres");
                else
                    _Observacion = value.ToString().Trim();
            }
        }

        public Object Nombre_Fecha_Entrega
        {
            get
            {
                if (_NombreFechaEntrega == null)
                    return DBNull.Value;
                else
                    return _NombreFechaEntrega;
            }
            set
            {
                // Unlike the observation fields, empty text is an error here. The value is free
                // text of at most 20 characters, stored trimmed and never parsed as a date.
                int long_nombreFechaEntrega = 20;
                if (value == null)
                    _NombreFechaEntrega = DBNull.Value;
                else if (value.Equals("null") || value == DBNull.Value)
                    _NombreFechaEntrega = DBNull.Value;
                else if (value.Equals(""))
                    throw new S_Excepcion("E", "La fecha de entrega o retiro no puede estar vacía.");
                else if (value.ToString().Length > long_nombreFechaEntrega)
                    throw new S_Excepcion("E", "La fecha de entrega o retiro no puede tener más de " + long_nombreFechaEntrega.ToString() + " carácteres");
                else
                    _NombreFechaEntrega = value.ToString().Trim();
            }
        }

        ///<summary>
        ///<para>Descripción : Valida que la fechas de orden entregada</para>
        ///</summary>
        public void validarFechas()
        {
            // Reads the backing fields directly, so Fecha_Compra, Fecha_Pago and Fecha_Entrega
            // must all hold dates first. An unset field is null, and a cleared one holds DBNull,
            // whose empty text does not parse. The ToString and Parse round trip uses the current
            // culture on both sides.
            DateTime fechaCompra = DateTime.Parse(_FechaCompra.ToString()).Date;
            DateTime fechaPago = DateTime.Parse(_FechaPago.ToString()).Date;
            DateTime fechaEntrega = DateTime.Parse(_FechaEntrega.ToString()).Date;          

            // .Date drops the time, so only calendar days are compared and equal days pass. For
            // example, a payment at 9:00 on the same day as a 14:00 purchase is accepted. Errors
            // here are S_ComprasExcepcion, not the setters' S_Excepcion.
            if (fechaPago < fechaCompra)
                throw new S_ComprasExcepcion("E", "La fecha de pago no puede ser menor que la fecha de compra");

            // Payment and delivery are each compared only with the purchase date, never with each
            // other.
            if (fechaEntrega < fechaCompra)
                throw new S_ComprasExcepcion("E", "La fecha de entrega no puede ser menor que la fecha de compra");
        }

        public Object Observacion_Interna
        {
            get
            {
                if (_ObservacionInterna == null)
                    return DBNull.Value;
                else
                    return _ObservacionInterna;
            }
            set
            {
                // Same rules as Observacion, with its own message for the internal observation.
                int long_obs = 200;
                if (value == null)
                    _ObservacionInterna = DBNull.Value;
                else if (value.Equals("null") || value == DBNull.Value)
                    _ObservacionInterna = DBNull.Value;
                else if (value.Equals(""))
                    _ObservacionInterna = DBNull.Value;
                else if (value.ToString().Length > long_obs)
                    throw new S_Excepcion("E", "La observación interna no puede tener más de " + long_obs.ToString() + " carácteres");
                else
                    _ObservacionInterna = value.ToString().Trim();
            }
        }

        public Object Anulada
        {
            get
            {
                if (_Anulada == null)
                    return DBNull.Value;
                else
                    return _Anulada;
            }
            set
            {
                // Only a real null clears this flag. Every other value goes through Boolean.Parse,
                // which accepts "true" or "false" in any letter case with surrounding spaces, so a
                // bool round-trips through ToString. Anything else, including DBNull or the text
                // "null", raises the format error.
                if (value == null)
                    _Anulada = DBNull.Value;
                else
                {
                    try
                    {
                        _Anulada = (Boolean.Parse(value.ToString()));
                    }

                    catch
                    {
                        throw new S_Excepcion("E", "El formato de el indicador de orden anulada es incorrecto.");
                    }
                }
            }
        }
    }
}
