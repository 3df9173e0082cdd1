/*
 * Holds one purchase tax document, its header and a single line item, as object-typed properties
 * whose setters turn loose input (strings, the text "null", DBNull.Value, parsed values) into a
 * typed value or DBNull.Value. Invalid input raises S_Excepcion with a Spanish message. Getters
 * turn never-set fields into DBNull.Value. The DTE setter stores the electronic document's XML and
 * pulls its ID out of it. ReciboMercaderias checks the receipt against TipoDocumento, Pagado and
 * ListadoTipoDTReciboObligatorio, so those three must be set first. verificaPeriodo compares an
 * accounting period with the stored document date.
 */
using System;
using System.Collections.Generic;
using Util;
using System.Data;

namespace Obj_Compras
{
    public class Obj_OtrosDocumentos
    {
        /// <summary>
        /// Plain flags exposed through Documento_Electronico and Anulado with no validation; every
        /// other document value lives in an object field below.
        /// </summary>
        private bool documento_electronico;
        private bool anulado;
        /// <summary>
        /// Each object field is null until its property is first set. After that it holds
        /// DBNull.Value or the parsed value, whose type depends on the property: long, int,
        /// decimal, DateTime, trimmed string or bool. Getters map the null state to DBNull.Value.
        /// </summary>
        private object _Cod_Documento;
        private object _Numero_Documento;
        private object _Fecha_Documento;
        private object _Fecha_Recepcion;
        private object _Neto;
        private object _IVA;
        private object _OtrosImpuestos;
        private object _Total;
        private object _Observacion;
        private object _TipoDocumento;
        private object _Pagado;
        private object _Cantidad;
        private object _DescripcionItem;
        private object _DescripcionAdicionalItem;
        private object _PrecioUnitarioItem;
        private object _DescuentoPorcentaje;
        private object _DescuentoValor;
        private object _RecargoPorcentaje;
        private object _RecargoValor;
        private object _ExentoItem;
        private object _CodEnvioDTE;
        private object _DTE;
        private object _CodOrden;
        private object _FechaPago;
        /// <summary>
        /// Stays null until ReciboMercaderias is set or read; the getter then fills it with an
        /// empty Obj_Recibos.
        /// </summary>
        private Obj_Recibos _ReciboMercaderias;
        /// <summary>
        /// Written only by the DTE setter and exposed read-only through ID_DTE, so it always
        /// reflects the last XML accepted by that setter.
        /// </summary>
        private object _ID_DTE;
        private object _UnidadMedida;
        private object _FechaElaboracion;
        private object _FechaVencimiento;
        private object _PrecioReferencia;
        private object _UnidadMedidaReferencia;
        private object _CantidadReferencia;
        private object _TotalUnitario;
        /// <summary>
        /// Read from the current culture once, when the instance is created. The decimal setters
        /// rewrite both '.' and ',' to this character so that decimal.Parse in the same culture
        /// accepts either form.
        /// </summary>
        private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        /// <summary>
        /// Consulted only by FechaPago, Cantidad and PrecioUnitarioItem: when true an empty string
        /// becomes DBNull.Value, when false it is an error. It is false unless the second
        /// constructor sets it.
        /// </summary>
        private bool permiteValoresVacios;

        /// <summary>
        /// Leaves permiteValoresVacios false, so FechaPago, Cantidad and PrecioUnitarioItem reject
        /// an empty string.
        /// </summary>
        public Obj_OtrosDocumentos()
        {
        }

        /// <summary>
        /// Must be used when empty strings should be accepted for the three properties that consult
        /// the flag; the flag cannot be changed after construction.
        /// </summary>
        public Obj_OtrosDocumentos(bool permiteValoresVacios)
        {
            this.permiteValoresVacios = permiteValoresVacios;
        }
        #region Propiedades

        /// <summary>
        /// Non-negative integer code stored as a long. Null and the text "null" clear it to
        /// DBNull.Value, while an empty string is an error.
        /// </summary>
        public object Cod_Documento
        {
            set
            {
                // Up to 18 characters always fits a long, because the long range reaches 19
                // digits. For example "000000000000000123" passes the length check and is stored
                // as 123.
                int largo = 18;

                if (value == null)
                    _Cod_Documento = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Cod_Documento = System.DBNull.Value;
                else
                {
                    // The null and "null" checks run first, so those inputs clear the field, but
                    // an empty string reaches this line and fails.
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El código del documento tributario no puede estar vacío.");
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El código del documento tributario no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        // long.Parse with default styles allows surrounding spaces and a leading
                        // sign. Those characters also count toward the 18-character limit above.
                        long Valor = long.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El código del documento tributario no debe ser menor que cero.");
                        _Cod_Documento = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El código del documento tributario debe ser numérico y entero.");
                    }
                }
            }
            // Returns DBNull.Value before the first set, otherwise the stored long or
            // DBNull.Value.
            get
            {
                if (_Cod_Documento == null)
                    return System.DBNull.Value;
                else
                    return _Cod_Documento;
            }
        }

        /// <summary>
        /// Folio number stored as an int, with the same null, "null" and empty handling as
        /// Cod_Documento.
        /// </summary>
        public object Numero_Documento
        {
            set
            {
                // Nine characters cap the value at 999999999, below the int maximum, so for plain
                // digit strings the length rule is the effective upper bound.
                int largo = 9;

                if (value == null)
                    _Numero_Documento = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Numero_Documento = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El número de folio del documento tributario no puede estar vacío.");
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El número de folio del documento tributario no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        int Valor = int.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El número de folio del documento tributario no debe ser menor que cero.");
                        _Numero_Documento = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El número de folio del documento tributario debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
            get
            {
                if (_Numero_Documento == null)
                    return System.DBNull.Value;
                else
                    return _Numero_Documento;
            }
        }

        /// <summary>
        /// Issue date stored as DateTime. Null, DBNull.Value and the text "null" clear it, while an
        /// empty string is an error. verificaPeriodo later reads this field.
        /// </summary>
        public object Fecha_Documento
        {
            set
            {
                if (value == null)
                    _Fecha_Documento = System.DBNull.Value;
                else
                {
                    // object.Equals against "" is true only for an actual empty string; a
                    // DBNull.Value or DateTime argument passes on to the next checks.
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha del documento tributario no puede estar vacía.");

                    // The non-short-circuit | evaluates both sides, which is harmless here because
                    // value is already known to be non-null.
                    if (value == System.DBNull.Value | value.Equals("null"))
                        _Fecha_Documento = System.DBNull.Value;
                    else
                    {
                        try
                        {
                            // DateTime.Parse follows the current culture, so the accepted formats
                            // depend on the machine settings. A DateTime passed in is converted to
                            // text and parsed back.
                            _Fecha_Documento = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha del documento tributario debe estar en formato dd-mm-aaaa");
                        }

                    }
                }
            }
            get
            {
                if (_Fecha_Documento == null)
                    return System.DBNull.Value;
                else
                    return _Fecha_Documento;
            }
        }

        /// <summary>
        /// Reception date with exactly the same null, "null", DBNull and empty-string rules as
        /// Fecha_Documento.
        /// </summary>
        public object Fecha_Recepcion
        {
            set
            {
                if (value == null)
                    _Fecha_Recepcion = System.DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La fecha de recepción del documento tributario no puede estar vacía.");

                    if (value == System.DBNull.Value | value.Equals("null"))
                        _Fecha_Recepcion = System.DBNull.Value;
                    else
                    {
                        try
                        {
                            _Fecha_Recepcion = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de recepción del documento tributario debe estar en formato dd-mm-aaaa");
                        }

                    }
                }
            }
            get
            {
                if (_Fecha_Recepcion == null)
                    return System.DBNull.Value;
                else
                    return _Fecha_Recepcion;
            }
        }

        /// <summary>
        /// Payment date. Empty-string handling depends on permiteValoresVacios: with the flag set,
        /// "" clears the field here; without it, "" is rejected below.
        /// </summary>
        public object FechaPago
        {
            set
            {
                if (value == null)
                    _FechaPago = System.DBNull.Value;
                else if (permiteValoresVacios & value.ToString().Equals(""))
                    _FechaPago = System.DBNull.Value;
                else
                {
                    // When the flag is true an empty string was already handled above, so this
                    // only fires when the flag is false.
                    if (!permiteValoresVacios & value.Equals(""))
                        throw new S_Excepcion("E", "La fecha de pago no puede estar vacía.");

                    if (value == System.DBNull.Value | value.Equals("null"))
                        _FechaPago = System.DBNull.Value;
                    else
                    {
                        try
                        {
                            // Same culture-dependent parsing as the other date properties;
                            // anything DateTime.Parse rejects becomes an S_Excepcion.
                            _FechaPago = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new S_Excepcion("E", "La fecha de pago debe estar en formato dd-mm-aaaa");
                        }

                    }
                }
            }
            get
            {
                if (_FechaPago == null)
                    return System.DBNull.Value;
                else
                    return _FechaPago;
            }
        }

     
        /// <summary>
        /// Net amount as a non-negative int. Unlike Total, an empty string is accepted and stored
        /// as DBNull.Value.
        /// </summary>
        public object Neto
        {
            set
            {
                int largo = 9;

                if (value == null)
                    _Neto = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Neto = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _Neto = System.DBNull.Value;
                else
                {
                    // The length is checked on the raw text before parsing. For example "-1"
                    // passes this check, parses to -1 and then fails the sign test.
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El valor neto del documento tributario no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        int Valor = int.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El valor neto del documento tributario no debe ser menor que cero.");
                        _Neto = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El valor neto del documento tributario debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
            get
            {
                if (_Neto == null)
                    return System.DBNull.Value;
                else
                    return _Neto;
            }
        }

        /// <summary>
        /// Tax amount with the same rules as Neto: optional, at most nine characters, non-negative
        /// int.
        /// </summary>
        public object IVA
        {
            set
            {
                int largo = 9;

                if (value == null)
                    _IVA = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _IVA = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _IVA = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El valor del IVA del documento tributario no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        int Valor = int.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El valor del IVA del documento tributario no debe ser menor que cero.");
                        _IVA = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El valor del IVA del documento tributario debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
            get
            {
                if (_IVA == null)
                    return System.DBNull.Value;
                else
                    return _IVA;
            }
        }

        /// <summary>
        /// Additional tax amount with the same rules as Neto and IVA.
        /// </summary>
        public object OtrosImpuestos
        {
            set
            {
                int largo = 9;

                if (value == null)
                    _OtrosImpuestos = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _OtrosImpuestos = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _OtrosImpuestos = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El valor de otros impuestos del documento tributario no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        int Valor = int.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El valor de otros impuestos del documento tributario no debe ser menor que cero.");
                        _OtrosImpuestos = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El valor de otros impuestos del documento tributario debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
            get
            {
                if (_OtrosImpuestos == null)
                    return System.DBNull.Value;
                else
                    return _OtrosImpuestos;
            }
        }

        /// <summary>
        /// Document total as a non-negative int. Unlike Neto, IVA and OtrosImpuestos, an empty
        /// string is rejected, though null and "null" still clear it.
        /// </summary>
        public object Total
        {
            set
            {
                int largo = 9;

                if (value == null)
                    _Total = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Total = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El valor total del documento tributario no puede estar vacío.");

                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El valor total del documento tributario no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        int Valor = int.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El valor total del documento tributario no debe ser menor que cero.");
                        _Total = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El valor total del documento tributario debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
            get
            {
                if (_Total == null)
                    return System.DBNull.Value;
                else
                    return _Total;
            }
        }

        public bool Documento_Electronico
        {

            set
            {
                documento_electronico = value;
            }
            get
            {
                return documento_electronico;
            }
        }
   
        public bool Anulado
        {
            get
            {
                return anulado;
            }
            set
            {
                anulado = value;
            }
        }

        /// <summary>
        /// Free-text remark of up to 200 characters. Null, DBNull.Value, "null" and "" all store
        /// DBNull.Value.
        /// </summary>
        public object Observacion
        {
            set
            {
                int largo = 200;

                if (value == null)
                    _Observacion = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value)
                    _Observacion = System.DBNull.Value;
                else if (value.Equals(""))
                    _Observacion = System.DBNull.Value;
                else
                {
                    // The length is measured before trimming, so 199 letters plus two trailing
                    // spaces is rejected even though only 199 would be kept.
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "La observación no puede tener más de " + largo.ToString() + " carácteres");

                    // A whitespace-only string is not equal to "" and so ends up stored as an
                    // empty string rather than DBNull.Value.
                    _Observacion = value.ToString().Trim();
                }
            }
            get
            {
                if (_Observacion == null)
                    return System.DBNull.Value;
                else
                    return _Observacion;
            }
        }

        /// <summary>
        /// Document type code. It must be non-empty, at most five characters and parse as a short;
        /// the result is stored as a boxed int.
        /// </summary>
        public object TipoDocumento
        {
            set
            {
                int largo = 5;
                if (value == null)
                    _TipoDocumento = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _TipoDocumento = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El tipo de documento no puede estar vacío.");
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "El tipo de documento no puede tener más de " + largo.ToString() + " dígitos.");

                    try
                    {
                        // short.Parse limits the value to 32767, so "40000" passes the length
                        // check but fails here. Leading zeros disappear: "033" is stored as 33,
                        // whose ToString is "33", which is what ReciboMercaderias looks up in
                        // ListadoTipoDTReciboObligatorio.
                        int Valor = short.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", "El tipo de documento no debe ser menor que cero.");
                        _TipoDocumento = Valor;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El tipo de documento debe ser numérico, entero y menor a 32000");
                    }
                }
            }
            get
            {
                if (_TipoDocumento == null)
                    return System.DBNull.Value;
                else
                    return _TipoDocumento;
            }
        }

        /// <summary>
        /// Paid flag stored as bool. Null and "" both mean false.
        /// </summary>
        public object Pagado
        {
            set
            {
                if (value == null)
                    _Pagado = false;
                else if (value.ToString() == string.Empty)
                    _Pagado = false;
                else
                {
                    try
                    {
                        // bool.Parse accepts "true" or "false" in any case, with surrounding
                        // spaces allowed; "1", "0", "si" and similar are rejected.
                        _Pagado = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El formato de El indicador de pago es incorrecto.");
                    }
                }
            }
            // Never returns DBNull.Value. An unset flag is written back as false, which lets
            // ReciboMercaderias cast the result straight to bool.
            get
            {
                if (_Pagado == null)
                    _Pagado = false;
                return _Pagado;
            }
        }
            
        /// <summary>
        /// Plain storage with no validation; nothing in this class fills it or reads it.
        /// </summary>
        public DataTable DetalleOtrosDocumentos { get; set; }
        /// <summary>
        /// Returns a new, empty table each call and does not assign it to DetalleOtrosDocumentos.
        /// Its 16 columns follow the item properties from Cantidad to TotalUnitario, and because
        /// Columns.Add(name) creates string columns, callers put text into them.
        /// </summary>
        public DataTable getDTDetalleOtrosDocumentos()
        {
            DataTable DT_DetalleOD = new DataTable();

            DT_DetalleOD.Columns.Add("Cantidad");
            DT_DetalleOD.Columns.Add("Unidad Medida");
            DT_DetalleOD.Columns.Add("Descripción");
            DT_DetalleOD.Columns.Add("Descripción Adicional");
            DT_DetalleOD.Columns.Add("Precio Unitario");
            DT_DetalleOD.Columns.Add("Porcentaje Descuento");
            DT_DetalleOD.Columns.Add("Descuento");
            DT_DetalleOD.Columns.Add("Porcentaje Recargo");
            DT_DetalleOD.Columns.Add("Recargo");
            DT_DetalleOD.Columns.Add("Cantidad Referencia");
            DT_DetalleOD.Columns.Add("Unidad Medida Referencia");
            DT_DetalleOD.Columns.Add("Precio Referencia");
            DT_DetalleOD.Columns.Add("Fecha Vencimiento");
            DT_DetalleOD.Columns.Add("Fecha Elaboración");
            DT_DetalleOD.Columns.Add("Exento");
            DT_DetalleOD.Columns.Add("Total Unitario");

            return DT_DetalleOD;
        }

        /// <summary>
        /// Item quantity as a non-negative decimal with at most 12 integer and 6 decimal digits.
        /// Empty-string handling depends on permiteValoresVacios, as in FechaPago.
        /// </summary>
        public object Cantidad
        {
            set
            {

                // ENT and DEC count characters before and after the decimal separator, not
                // significant digits, so a leading sign or leading zeros count toward ENT.
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 12;
                int MAX_DEC = 6;
                string MSG_VACIO = "La cantidad del ítem del documento tributario no puede estar vacía.";
                string MSG_MAX_ENT = "La cantidad del ítem del documento tributario no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "La cantidad del ítem del documento tributario no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "La cantidad del ítem del documento tributario debe ser numérica.";
                string MSG_NEGATIVO = "La cantidad del ítem del documento tributario no puede ser menor que cero.";
                string[] DESCOMPOSICION;

                if (value == null)
                    _Cantidad = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Cantidad = System.DBNull.Value;
                else if (permiteValoresVacios & value.ToString().Equals(""))
                    _Cantidad = System.DBNull.Value;
                else
                {
                    if (!permiteValoresVacios & value.ToString().Equals(""))
                        throw new S_Excepcion("E", MSG_VACIO);

                    // Both '.' and ',' become the culture separator. With a ',' culture, "12.5"
                    // and "12,5" both become "12,5". A grouped number such as "1.234,5" becomes
                    // "1,234,5", which has two separators.
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    // Splitting on the separator gives the integer and fraction pieces. "12,5"
                    // yields two pieces, "12" and "5".
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    // Only the first two pieces are measured, so "1,234,5" gives ENT 1 and DEC 3.
                    // decimal.Parse then rejects the string because it has a second decimal
                    // separator.
                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    // For example "1234567890123" has 13 integer characters and fails here, while
                    // "123,1234567" passes ENT but fails DEC with 7 decimals.
                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);
                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        // decimal.Parse uses the current culture, matching the separator inserted
                        // above. Only FormatException is translated to the non-numeric message
                        // here.
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _Cantidad = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_Cantidad == null)
                    return System.DBNull.Value;
                else
                    return _Cantidad;
            }
        }

        /// <summary>
        /// Unit of measure text, at most 10 characters before trimming. Empty and null-like inputs
        /// store DBNull.Value.
        /// </summary>
        public object UnidadMedida
        {
            set
            {
                int largo = 10;
                if (value == null)
                    _UnidadMedida = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value)
                    _UnidadMedida = System.DBNull.Value;
                else if (value.Equals(""))
                    _UnidadMedida = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "La unidad de medida no puede tener más de " + largo.ToString() + " carácteres");

                    _UnidadMedida = value.ToString().Trim();
                }
            }
            get
            {
                if (_UnidadMedida == null)
                    return System.DBNull.Value;
                else
                    return _UnidadMedida;
            }
        }

        /// <summary>
        /// Item description, required and at most 100 characters before trimming. Null,
        /// DBNull.Value and "null" clear it, and only an exact empty string is rejected.
        /// </summary>
        public object DescripcionItem
        {
            set
            {
                int largo = 100;
                if (value == null)
                    _DescripcionItem = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value)
                    _DescripcionItem = System.DBNull.Value;
                else
                {
                    // A whitespace-only description is not equal to "" and is stored as an empty
                    // string after trimming.
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La descripción del ítem del documento tributario no puede estar vacía.");
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "La descripción del ítem del documento tributario no puede tener más de " + largo.ToString() + " carácteres");

                    _DescripcionItem = value.ToString().Trim();
                }
            }
            get
            {
                if (_DescripcionItem == null)
                    return System.DBNull.Value;
                else
                    return _DescripcionItem;
            }
        }

        /// <summary>
        /// Optional long description of up to 1000 characters before trimming; empty and null-like
        /// inputs store DBNull.Value.
        /// </summary>
        public object DescripcionAdicionalItem
        {
            set
            {
                int largo = 1000;
                if (value == null)
                    _DescripcionAdicionalItem = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value)
                    _DescripcionAdicionalItem = System.DBNull.Value;
                else if (value.Equals(""))
                    _DescripcionAdicionalItem = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "La descripción adicional del ítem del documento tributario no puede tener más de " + largo.ToString() + " carácteres");

                    _DescripcionAdicionalItem = value.ToString().Trim();
                }
            }
            get
            {
                if (_DescripcionAdicionalItem == null)
                    return System.DBNull.Value;
                else
                    return _DescripcionAdicionalItem;
            }
        }

        /// <summary>
        /// Unit price, following the same steps as Cantidad: optional empty string per
        /// permiteValoresVacios, separator normalisation, at most 12 integer and 6 decimal
        /// characters, non-negative decimal.
        /// </summary>
        public object PrecioUnitarioItem
        {
            set
            {
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 12;
                int MAX_DEC = 6;
                string MSG_VACIO = "El precio unitario del ítem del documento tributario no puede estar vacío.";
                string MSG_MAX_ENT = "El precio unitario del ítem del documento tributario no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "El precio unitario del ítem del documento tributario no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "El precio unitario del ítem del documento tributario debe ser numérico.";
                string MSG_NEGATIVO = "El precio unitario del ítem del documento tributario no puede ser menor que cero.";
                string[] DESCOMPOSICION;

                if (value == null)
                    _PrecioUnitarioItem = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _PrecioUnitarioItem = System.DBNull.Value;
                else if (permiteValoresVacios & value.ToString().Equals(""))
                    _PrecioUnitarioItem = System.DBNull.Value;
                else
                {
                    if (!permiteValoresVacios & value.ToString().Equals(""))
                        throw new S_Excepcion("E", MSG_VACIO);

                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);
                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _PrecioUnitarioItem = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_PrecioUnitarioItem == null)
                    return System.DBNull.Value;
                else
                    return _PrecioUnitarioItem;
            }
        }

        /// <summary>
        /// Discount percentage with at most 3 integer and 2 decimal characters. For example
        /// "100,00" is accepted while "1000" fails the integer limit; an empty string always stores
        /// DBNull.Value.
        /// </summary>
        public object DescuentoPorcentaje
        {
            set
            {
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 3;
                int MAX_DEC = 2;
                string MSG_MAX_ENT = "El porcentaje de descuento no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "El porcentaje de descuento no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "El porcentaje de descuento debe ser numérico.";
                string MSG_NEGATIVO = "El porcentaje de descuento no puede ser menor que cero.";
                string[] DESCOMPOSICION;

                if (value == null)
                    _DescuentoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _DescuentoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _DescuentoPorcentaje = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);
                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _DescuentoPorcentaje = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_DescuentoPorcentaje == null)
                    return System.DBNull.Value;
                else
                    return _DescuentoPorcentaje;
            }
        }

        /// <summary>
        /// Discount amount with at most 12 integer and 2 decimal characters. An empty string always
        /// stores DBNull.Value, independent of permiteValoresVacios.
        /// </summary>
        public object DescuentoValor
        {
            set
            {
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 12;
                int MAX_DEC = 2;
                string MSG_MAX_ENT = "El valor del descuento no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "El valor del descuento no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "El valor del descuento debe ser numérico.";
                string MSG_NEGATIVO = "El valor del descuento no puede ser menor que cero.";

                string[] DESCOMPOSICION;

                if (value == null)
                    _DescuentoValor = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _DescuentoValor = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _DescuentoValor = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;

                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);

                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _DescuentoValor = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_DescuentoValor == null)
                    return System.DBNull.Value;
                else
                    return _DescuentoValor;
            }
        }

        /// <summary>
        /// Surcharge percentage with the same limits as DescuentoPorcentaje: 3 integer and 2
        /// decimal characters, non-negative, empty means DBNull.Value.
        /// </summary>
        public object RecargoPorcentaje
        {
            set
            {

                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 3;
                int MAX_DEC = 2;
                string MSG_MAX_ENT = "El porcentaje de recargo no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "El porcentaje de recargo no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "El porcentaje de recargo debe ser numérico.";
                string MSG_NEGATIVO = "El porcentaje de recargo no puede ser menor que cero.";
                string[] DESCOMPOSICION;

                if (value == null)
                    _RecargoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _RecargoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _RecargoPorcentaje = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);
                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _RecargoPorcentaje = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_RecargoPorcentaje == null)
                    return System.DBNull.Value;
                else
                    return _RecargoPorcentaje;
            }
        }

        /// <summary>
        /// Surcharge amount with at most 12 integer and 6 decimal characters, so it allows more
        /// decimals than DescuentoValor.
        /// </summary>
        public object RecargoValor
        {
            set
            {
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 12;
                int MAX_DEC = 6;
                string MSG_MAX_ENT = "El valor del recargo no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "El valor del recargo no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "El valor del recargo debe ser numérico.";
                string MSG_NEGATIVO = "El valor del recargo no puede ser menor que cero.";

                string[] DESCOMPOSICION;

                if (value == null)
                    _RecargoValor = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _RecargoValor = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _RecargoValor = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);
                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);


                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _RecargoValor = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_RecargoValor == null)
                    return System.DBNull.Value;
                else
                    return _RecargoValor;
            }
        }

        /// <summary>
        /// Reference quantity with the same 12 and 6 character limits as Cantidad. An empty string
        /// always stores DBNull.Value, because permiteValoresVacios is not consulted here.
        /// </summary>
        public object CantidadReferencia
        {
            set
            {
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 12;
                int MAX_DEC = 6;
                string MSG_MAX_ENT = "La cantidad de referencia no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "La cantidad de referencia no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "La cantidad de referencia debe ser numérica.";
                string MSG_NEGATIVO = "La cantidad de referencia no puede ser menor que cero.";

                string[] DESCOMPOSICION;

                if (value == null)
                    _CantidadReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _CantidadReferencia = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _CantidadReferencia = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);

                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _CantidadReferencia = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_CantidadReferencia == null)
                    return System.DBNull.Value;
                else
                    return _CantidadReferencia;
            }
        }

        /// <summary>
        /// Reference unit of measure, with the same 10-character limit and trimming as
        /// UnidadMedida.
        /// </summary>
        public object UnidadMedidaReferencia
        {
            set
            {
                int largo = 10;
                if (value == null)
                    _UnidadMedidaReferencia = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value)
                    _UnidadMedidaReferencia = System.DBNull.Value;
                else if (value.Equals(""))
                    _UnidadMedidaReferencia = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo)
                        throw new S_Excepcion("E", "La unidad de medida de referencia no puede tener más de " + largo.ToString() + " carácteres");

                    _UnidadMedidaReferencia = value.ToString().Trim();
                }
            }
            get
            {
                if (_UnidadMedidaReferencia == null)
                    return System.DBNull.Value;
                else
                    return _UnidadMedidaReferencia;
            }
        }


        /// <summary>
        /// Reference price with the same 12 and 6 character limits as PrecioUnitarioItem. An empty
        /// string is always accepted as DBNull.Value.
        /// </summary>
        public object PrecioReferencia
        {
            set
            {
                int ENT = 0;
                int DEC = 0;
                int MAX_ENT = 12;
                int MAX_DEC = 6;
                string MSG_MAX_ENT = "El precio de referencia no puede tener más de " + MAX_ENT.ToString() + " enteros.";
                string MSG_MAX_DEC = "El precio de referencia no puede tener más de " + MAX_DEC.ToString() + " decimales";
                string MSG_NO_NUMERICO = "El precio de referencia debe ser numérico.";
                string MSG_NEGATIVO = "El precio de referencia no puede ser menor que cero.";

                string[] DESCOMPOSICION;

                if (value == null)
                    _PrecioReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _PrecioReferencia = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _PrecioReferencia = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);
                    DESCOMPOSICION = value.ToString().Split(this.separador.ToCharArray());

                    if (DESCOMPOSICION.GetLength(0) > 0)
                        ENT = DESCOMPOSICION[0].Length;
                    if (DESCOMPOSICION.GetLength(0) > 1)
                        DEC = DESCOMPOSICION[1].Length;

                    if (ENT > MAX_ENT)
                        throw new S_Excepcion("E", MSG_MAX_ENT);

                    if (DEC > MAX_DEC)
                        throw new S_Excepcion("E", MSG_MAX_DEC);

                    try
                    {
                        decimal Valor = decimal.Parse(value.ToString());
                        if (Valor < 0)
                            throw new S_Excepcion("E", MSG_NEGATIVO);
                        _PrecioReferencia = Valor;
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", MSG_NO_NUMERICO);
                    }
                }
            }
            get
            {
                if (_PrecioReferencia == null)
                    return System.DBNull.Value;
                else
                    return _PrecioReferencia;
            }
        }


        /// <summary>
        /// Optional expiry date. An empty string stores DBNull.Value here, whereas the header dates
        /// reject it.
        /// </summary>
        public object FechaVencimiento
        {
            set
            {
                if (value == null)
                    _FechaVencimiento = System.DBNull.Value;
                else if (value.Equals(""))
                    _FechaVencimiento = System.DBNull.Value;
                else if (value == System.DBNull.Value | value.Equals("null"))
                    _FechaVencimiento = System.DBNull.Value;
                else
                {
                    try
                    {
                        // Same culture-dependent DateTime.Parse as the header dates; a failure
                        // becomes S_Excepcion.
                        _FechaVencimiento = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de vencimiento debe estar en formato dd-mm-aaaa");
                    }
                }
            }
            get
            {
                if (_FechaVencimiento == null)
                    return System.DBNull.Value;
                else
                    return _FechaVencimiento;
            }
        }

        /// <summary>
        /// Optional production date with the same rules as FechaVencimiento.
        /// </summary>
        public object FechaElaboracion
        {
            set
            {
                if (value == null)
                    _FechaElaboracion = System.DBNull.Value;
                else if (value.Equals(""))
                    _FechaElaboracion = System.DBNull.Value;
                else if (value == System.DBNull.Value | value.Equals("null"))
                    _FechaElaboracion = System.DBNull.Value;
                else
                {
                    try
                    {
                        _FechaElaboracion = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de elaboración debe estar en formato dd-mm-aaaa");
                    }
                }
            }
            get
            {
                if (_FechaElaboracion == null)
                    return System.DBNull.Value;
                else
                    return _FechaElaboracion;
            }
        }

        /// <summary>
        /// Null and "" end up as false; only "true" or "false" in any case are accepted.
        /// </summary>
        public object ExentoItem
        {
            set
            {
                if (value == null)
                    _ExentoItem = false;
                else if (value.ToString() == string.Empty)
                    _ExentoItem = false;
                else
                {
                    try
                    {
                        _ExentoItem = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El formato de El indicador de ítem exento es incorrecto.");
                    }
                }
            }
            // Unlike Pagado, this getter returns DBNull.Value when the property was never set;
            // once set it always holds a bool.
            get
            {
                if (_ExentoItem == null)
                    return System.DBNull.Value;
                else
                    return _ExentoItem;
            }
        }

        /// <summary>
        /// Item line total as a non-negative long with at most 18 digits. Null, "null" and "" store
        /// DBNull.Value.
        /// </summary>
        public object TotalUnitario
        {
            set
            {
                int largo = 18;

                if (value == null)
                    _TotalUnitario = System.DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _TotalUnitario = System.DBNull.Value;
                else if (value.ToString().Equals(""))
                    _TotalUnitario = System.DBNull.Value;
                else
                {
                    long Valor = 0;
                    // TryParse runs on the trimmed text, so surrounding spaces are accepted, and
                    // any text outside the long range fails here.
                    if (!long.TryParse(value.ToString().Trim(), out Valor))
                        throw new S_Excepcion("E", "El total unitario debe ser numérico y entero.");
                    if (Valor < 0)
                        throw new S_Excepcion("E", "El total unitario no debe ser menor que cero.");
                    // The length is measured on the parsed number, so leading zeros do not count:
                    // "000123" becomes 123 with length 3.
                    if (Valor.ToString().Length > largo)
                        throw new S_Excepcion("E", "El total unitario no puede tener más de " + largo.ToString() + " dígitos.");
                    _TotalUnitario = Valor;
                }
            }
            get
            {
                if (_TotalUnitario == null)
                    return System.DBNull.Value;
                else
                    return _TotalUnitario;
            }
        }

        /// <summary>
        /// Delegates validation to a fresh Obj_EnvioDTE and stores whatever that object's
        /// CodEnvioDTE returns afterwards.
        /// </summary>
        public object CodEnvioDTE
        {
            set
            {
                // An empty string leaves the stored value unchanged. Any other value, null
                // included since null != "" is true, goes to Obj_EnvioDTE.
                if (value?.ToString() != string.Empty)
                {
                    Obj_EnvioDTE Envio = new Obj_EnvioDTE();
                    Envio.CodEnvioDTE = value;
                    _CodEnvioDTE = Envio.CodEnvioDTE;
                }
            }
            // An unset field is replaced with DBNull.Value in place, so later reads skip this
            // branch.
            get
            {
               
                    if (_CodEnvioDTE == null)
                        _CodEnvioDTE = System.DBNull.Value;
                
                return _CodEnvioDTE;
            }
        }

        /// <summary>
        /// Read-only view of the stored XML without the exact ISO-8859-1 declaration the DTE getter
        /// adds. Any other declaration text stays. When _DTE holds DBNull.Value its ToString is
        /// empty, so this returns an empty string.
        /// </summary>
        public object DTE_SinDeclaracion
        {
            get
            {
                    if (_DTE == null)
                        return System.DBNull.Value;
                    else
                        return _DTE.ToString().Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "").Trim();
            }
        }

        /// <summary>
        /// Takes the electronic document as an XmlDocument or as XML text, stores its OuterXml and
        /// records the root's Documento ID in _ID_DTE. Null, DBNull.Value, "null" and "" clear _DTE
        /// without touching _ID_DTE.
        /// </summary>
        public object DTE
        {
            set
            {
                if (value == null)
                    _DTE = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value)
                    _DTE = System.DBNull.Value;
                else if (value.Equals(""))
                    _DTE = System.DBNull.Value;
                else
                {
                    System.Xml.XmlDocument Documento = new System.Xml.XmlDocument();
                    // Keeps whitespace when parsing text so OuterXml reproduces the loaded markup.
                    // This setting is discarded when an XmlDocument is passed in, because that
                    // object replaces this one.
                    Documento.PreserveWhitespace = true;

                    // The exact type test means only XmlDocument itself is used as-is; any other
                    // object goes through ToString and LoadXml, which throws on malformed XML
                    // before _DTE is changed.
                    if (value.GetType() == typeof(System.Xml.XmlDocument))
                        Documento = (System.Xml.XmlDocument)value;
                    else
                        Documento.LoadXml(value.ToString());

                    // OuterXml is taken before the ID lookup, so if the lookup below throws, _DTE
                    // already holds the new XML while _ID_DTE keeps its previous value.
                    _DTE = Documento.OuterXml;
                    // The root element must have a child element named Documento carrying an ID
                    // attribute. The indexer returns the first such child, and without it the
                    // expression throws.
                    _ID_DTE = Documento.SelectNodes("/*")[0]["Documento"].Attributes["ID"].Value;
                }
            }
            // Null maps to DBNull.Value, and a stored DBNull.Value is returned unchanged without
            // getting a declaration prefix.
            get
            {
                if (_DTE == null)
                    return System.DBNull.Value;
                else if (_DTE == System.DBNull.Value)
                    return _DTE;
                else
                {
                    // The ISO-8859-1 declaration is added once and written back into _DTE, so
                    // later reads return the same string. A document that already has a
                    // declaration of its own keeps it.
                    if (!_DTE.ToString().Contains("<?xml "))
                        _DTE = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + _DTE.ToString();

                    return _DTE;
                }
            }
        }

        /// <summary>
        /// Read-only; changes only through the DTE setter, and returns DBNull.Value until a
        /// document has been loaded.
        /// </summary>
        public object ID_DTE
        {
            get
            {
                if (_ID_DTE == null)
                    return System.DBNull.Value;
                else
                    return _ID_DTE;
            }
        }

        /// <summary>
        /// Same pattern as CodEnvioDTE: an empty string leaves the value as it was, and anything
        /// else, null included, is validated by a fresh Obj_Orden whose resulting Cod_Orden is
        /// stored.
        /// </summary>
        public object CodOrden
        {
            set
            {
                if (value?.ToString() != string.Empty)
                {

                    Obj_Orden Orden = new Obj_Orden();
                    Orden.Cod_Orden = value;
                    _CodOrden = Orden.Cod_Orden;
                }
            }
            get
            {
                if (_CodOrden == null)
                    _CodOrden = System.DBNull.Value;

                return _CodOrden;
            }
        }

        /// <summary>
        /// Type codes, as strings, for which ReciboMercaderias enforces a receipt. Entries are
        /// compared with TipoDocumento.ToString(), so they must be written without leading zeros,
        /// for example "33".
        /// </summary>
        public List<string> ListadoTipoDTReciboObligatorio { get; set; }
        /// <summary>
        /// Validates the goods receipt against the document type. ListadoTipoDTReciboObligatorio,
        /// TipoDocumento and Pagado must already be set, since this setter reads them at assignment
        /// time and does not recheck later.
        /// </summary>
        public Obj_Recibos ReciboMercaderias
        {
            set
            {
                // A null receipt is replaced by an empty Obj_Recibos, so the checks below and the
                // stored field always have an object.
                Obj_Recibos Recibo = value;
                if (Recibo == null)
                    Recibo = new Obj_Recibos();

                // With no list, or a type absent from it, any receipt is stored as given. An unset
                // TipoDocumento yields DBNull.Value, whose ToString is "", so it matches only if
                // the list contains an empty string.
                if (ListadoTipoDTReciboObligatorio != null)
                    if (ListadoTipoDTReciboObligatorio.Contains(TipoDocumento.ToString()))
                    {
                        // A receipt is treated as incomplete when either RutFirmante or
                        // RecintoRecibo converts to an empty string.
                        if (Recibo.RutFirmante.ToString() == string.Empty | Recibo.RecintoRecibo.ToString() == string.Empty)
                        {
                            // For a paid document an incomplete receipt is an error. For an unpaid
                            // one the partial data is discarded and replaced with an empty
                            // Obj_Recibos.
                            if ((bool)this.Pagado)
                                throw new S_Excepcion("E", "Los documentos pagados deben tener acuse de recibo de las mercaderias.\nDebe ingresar nombre, rut y recinto del recibo.");
                            else
                                Recibo = new Obj_Recibos();
                        }
                        else
                        {
                            if (!(Recibo.RutFirmante.ToString() != string.Empty & Recibo.RecintoRecibo.ToString() != string.Empty))
                                throw new S_Excepcion("E", "El tipo de documento requiere que se genere un acuse de\nrecibo de las mercaderias entregadas o servicios prestados.\n\nDebe ingresar el rut y recinto del recibo.");
                        }
                    }

                _ReciboMercaderias = Recibo;
            }
            // Reading never returns null: a missing receipt is created and kept, so later reads
            // return the same instance.
            get
            {
                if (_ReciboMercaderias == null)
                    _ReciboMercaderias = new Obj_Recibos();

                return _ReciboMercaderias;
            }
        }


        /// <summary>
        /// Checks the accounting period in t, given as Mes and Anio, against the stored document
        /// date. Fecha_Documento must hold a date, because DBNull.Value converts to "", which
        /// DateTime.Parse rejects, and t.Mes and t.Anio must both produce text that parses.
        /// </summary>
        public void verificaPeriodo(Obj_Tiempo t)
        {
            // Builds "01-<Mes>-<Anio>" and parses it with the current culture, so the
            // day-month-year order must match that culture. It is then compared with
            // Utilidades.getPrimerDiadelMes of the document date; a period earlier than that value
            // is rejected.
            if (DateTime.Parse("01-" + t.Mes?.ToString() + "-" + t.Anio?.ToString()) < Utilidades.getPrimerDiadelMes(DateTime.Parse(_Fecha_Documento.ToString())))
                throw new S_Excepcion("E", "El periodo contable no puede ser anterior a la fecha del documento.");

            // Tests whether the period start, as normalised by Utilidades.getPrimerDiadelMes, lies
            // more than two months after the document's normalised date. If that helper returns
            // the first of the month, a document in month 3 gives a limit in month 5, so a period
            // in month 6 meets the condition and one in month 5 does not.
            if (Utilidades.getPrimerDiadelMes(DateTime.Parse("01-" + t.Mes?.ToString() + "-" + t.Anio?.ToString())) > Utilidades.getPrimerDiadelMes(DateTime.Parse(_Fecha_Documento.ToString())).AddMonths(2))
                new S_Excepcion("A", "Este documento es antiguo, el IVA no se podrá usar en el periodo contable especificado.");
        }

        #endregion
    }
}
