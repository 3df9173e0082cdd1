/*
 * Holds one supplier's data in object-typed properties. Each setter validates and normalizes its
 * input, and each getter returns DBNull.Value when its field is unset, so a read gives a value or
 * DBNull and never null. Most setters turn null, DBNull.Value and the text "null" into DBNull;
 * optional fields also clear on "", while required ones throw on it. Text is trimmed and
 * length-checked, and codes and amounts are parsed to int. RutCompleto splits a formatted RUT into
 * RUT and DV through their own setters, then calls Validar_Rut, which reads both properties back.
 */
using System;
using Util;

namespace Obj_Compras
{
    public class Obj_Proveedor
    {
        /// <summary>
        /// Null until first assigned; afterwards DBNull.Value or a boxed int from the setter below.
        /// </summary>
        private object _CodProveedor;
        public object Cod_Proveedor
        {
            // An unset code reads as DBNull.Value rather than null; every getter in this class
            // follows the same pattern.
            get { if (_CodProveedor == null) return DBNull.Value; else return _CodProveedor; }
            set
            {
                // largo limits the raw text before parsing, so "-1234" (five characters) passes
                // here and is then refused by the sign check.
                int largo = 5;
                // Null, DBNull.Value and the literal text "null" all clear the code without any
                // validation.
                if (value == null) _CodProveedor = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _CodProveedor = DBNull.Value;
                else
                {
                    // Only the exact empty string gets this message; blank text such as " " fails
                    // short.Parse below and gets the numeric message instead.
                    if (value.ToString().Equals("")) throw new S_Excepcion("E", "El código del proveedor no puede estar vacío.");
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El código del proveedor no puede tener más de " + largo.ToString() + " dígitos.");
                    try
                    {
                        // short.Parse caps the code at 32767 even though the length check allows
                        // five digits, so "40000" fails here. A parse failure is rethrown as the
                        // single "numérico, entero" message.
                        int cod = short.Parse(value.ToString());
                        // Example: "-5" is two characters long, parses to −5 and is refused here.
                        if (cod < 0) throw new S_Excepcion("E", "El código del proveedor no debe ser menor que cero.");
                        // Stored as a boxed int, so leading zeros are dropped: "00042" becomes 42.
                        _CodProveedor = cod;
                    }
                    catch (S_Excepcion)
                    {
                        // Lets the sign message through unchanged, so the general catch below does
                        // not replace it.
                        throw;
                    }
                    catch
                    {
                        // Reached on FormatException or OverflowException from short.Parse, for
                        // example "12a" or "40000".
                        throw new S_Excepcion("E", "El código del proveedor debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        /// <summary>
        /// Null until set; afterwards DBNull.Value or the trimmed name.
        /// </summary>
        private object _RazonSocial;
        public object Razon_Social
        {
            get { if (_RazonSocial == null) return DBNull.Value; else return _RazonSocial; }
            set
            {
                int largo = 100;
                // From here on "null" is matched with object.Equals, so it only matches a string
                // value; other types go on to the ToString checks.
                if (value == null) _RazonSocial = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RazonSocial = DBNull.Value;
                else
                {
                    // This is a required field, so text that is empty after trimming, such as "
                    // ", throws.
                    if (value.ToString().Trim().Equals("")) throw new S_Excepcion("E", "La razón social del proveedor no puede estar vacía.");
                    // Length is measured before trimming, so 98 characters plus three trailing
                    // spaces (101) throw even though only 98 would be stored.
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La razón social del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _RazonSocial = value.ToString().Trim();
                }
            }
        }

        private object _NombreFantasia;
        public object Nombre_Fantasia
        {
            get { if (_NombreFantasia == null) return DBNull.Value; else return _NombreFantasia; }
            set
            {
                int largo = 100;
                if (value == null) _NombreFantasia = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _NombreFantasia = DBNull.Value;
                else
                {
                    // Only the exact empty string is refused here; "  " passes and is stored as ""
                    // after the trim two lines down.
                    if (value.Equals("")) throw new S_Excepcion("E", "El nombre de fantasía del proveedor no puede estar vacío.");
                    // The length limit counts untrimmed text, as in the other text setters.
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El nombre de fantasía del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _NombreFantasia = value.ToString().Trim();
                }
            }
        }

        private object _Direccion;
        public object Direccion
        {
            get { if (_Direccion == null) return DBNull.Value; else return _Direccion; }
            set
            {
                int largo = 100;
                if (value == null) _Direccion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Direccion = DBNull.Value;
                else
                {
                    // As with Nombre_Fantasia, whitespace-only input passes this check and is
                    // stored as an empty string.
                    if (value.Equals("")) throw new S_Excepcion("E", "La dirección del proveedor no puede estar vacía.");
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La dirección del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Direccion = value.ToString().Trim();
                }
            }
        }

        private object _Comuna;
        public object Comuna
        {
            get { if (_Comuna == null) return DBNull.Value; else return _Comuna; }
            set
            {
                // Comuna allows at most 50 characters, counted before trimming.
                int largo = 50;
                if (value == null) _Comuna = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Comuna = DBNull.Value;
                else
                {
                    // Only the exact empty string is refused; blank text is stored as "" after
                    // trimming.
                    if (value.Equals("")) throw new S_Excepcion("E", "La comuna del proveedor no puede estar vacía.");
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La comuna del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Comuna = value.ToString().Trim();
                }
            }
        }

        private object _Ciudad;
        public object Ciudad
        {
            get { if (_Ciudad == null) return DBNull.Value; else return _Ciudad; }
            set
            {
                int largo = 50;
                // Ciudad is optional: the empty string also clears it, so no emptiness error
                // exists for this field.
                if (value == null) _Ciudad = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Ciudad = DBNull.Value;
                else if (value.Equals("")) _Ciudad = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La ciudad del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Ciudad = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Holds the RUT body without its check digit: DBNull.Value or a boxed int.
        /// </summary>
        private object _Rut;
        public object RUT
        {
            get { if (_Rut == null) return DBNull.Value; else return _Rut; }
            set
            {
                // Up to nine characters, all of which must be digits for the parse below to
                // succeed.
                int largo = 9;
                if (value == null) _Rut = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _Rut = DBNull.Value;
                else
                {
                    // RutCompleto's setter sends "" here when only one character is left after
                    // stripping, for example "5", so that input throws this message.
                    if (value.ToString().Equals("")) throw new S_Excepcion("E", "El RUT del proveedor no puede estar vacío.");
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El RUT del proveedor no puede tener más de " + largo.ToString() + " dígitos.");
                    try
                    {
                        // int.Parse drops leading zeros, so "012345678" is stored as 12345678, and
                        // RUT.ToString() then has only eight characters.
                        int cod = int.Parse(value.ToString());
                        if (cod < 0) throw new S_Excepcion("E", "El RUT del proveedor no debe ser menor que cero.");
                        _Rut = cod;
                    }
                    catch
                    {
                        // The bare catch takes every exception from the try, including overflow
                        // beyond int.MaxValue, and reports this single message.
                        throw new S_Excepcion("E", "El RUT del proveedor debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        private object _DV;
        public object DV
        {
            get { if (_DV == null) return DBNull.Value; else return _DV; }
            set
            {
                // DV is exactly one character, and its case is kept, so "k" stays lowercase.
                int largo = 1;
                if (value == null) _DV = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _DV = DBNull.Value;
                else
                {
                    // Only "" is refused; " " passes the length check and is stored as "" after
                    // trimming.
                    if (value.Equals("")) throw new S_Excepcion("E", "El dígito verificador del rut del proveedor no puede estar vacío.");
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El dígito verificador del rut del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    // Stored as text and never parsed, so any single character is accepted here;
                    // S_Rut decides whether it is valid when Validar_Rut runs.
                    _DV = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Holds DBNull.Value or the "body-DV" string built by the setter.
        /// </summary>
        private object _RutCompleto;
        public object RutCompleto
        {
            get { if (_RutCompleto == null) return DBNull.Value; else return _RutCompleto; }
            set
            {
                // The 20-character limit applies to the formatted input before separators are
                // removed.
                int largo = 20;
                if (value == null) _RutCompleto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RutCompleto = DBNull.Value;
                else if (value.Equals("")) _RutCompleto = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El Rut completo del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    // Removes dots, commas, dashes, slashes and underscores, so "12.345.678-5"
                    // becomes "123456785". Spaces are not removed.
                    string rut = value.ToString().Replace(".", "").Replace(",", "").Replace("-", "").Replace("/", "").Replace("_", "");
                    // An input made only of separators leaves an empty string, stored as DBNull.
                    if (rut == string.Empty) { _RutCompleto = DBNull.Value; return; }
                    // The last character is taken as the check digit. Everything before it goes
                    // through the RUT setter and is stored as an int: "12345678" becomes 12345678.
                    RUT = rut.Substring(0, rut.Length - 1);
                    // DV receives the last character, "5" in the example, through its own setter.
                    DV = rut.Substring(rut.Length - 1, 1);
                    // Must run after both RUT and DV are assigned, because Validar_Rut reads them.
                    Validar_Rut();
                    // The concatenation uses the stored int, so input "01234567-8" yields
                    // "1234567-8" if validation passes. If Validar_Rut throws, RUT and DV already
                    // hold the new values while _RutCompleto keeps its previous one.
                    _RutCompleto = RUT + "-" + DV;
                }
            }
        }

        private object _Contacto;
        public object Contacto
        {
            get { if (_Contacto == null) return DBNull.Value; else return _Contacto; }
            set
            {
                // Contacto is optional: "" clears it, and up to 100 characters are allowed before
                // trimming.
                int largo = 100;
                if (value == null) _Contacto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Contacto = DBNull.Value;
                else if (value.Equals("")) _Contacto = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El contacto del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Contacto = value.ToString().Trim();
                }
            }
        }

        private object _Email;
        public object Email
        {
            get { if (_Email == null) return DBNull.Value; else return _Email; }
            set
            {
                // Only length and trimming are applied; no address format is checked.
                int largo = 100;
                if (value == null) _Email = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Email = DBNull.Value;
                else if (value.Equals("")) _Email = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El email del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Email = value.ToString().Trim();
                }
            }
        }

        private object _Telefono1;
        public object Telefono1
        {
            get { if (_Telefono1 == null) return DBNull.Value; else return _Telefono1; }
            set
            {
                // Phone numbers are kept as text of up to 20 characters, so internal spaces,
                // dashes or a leading plus sign survive.
                int largo = 20;
                if (value == null) _Telefono1 = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Telefono1 = DBNull.Value;
                else if (value.Equals("")) _Telefono1 = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El telefono 1 del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Telefono1 = value.ToString().Trim();
                }
            }
        }

        private object _Telefono2;
        public object Telefono2
        {
            get { if (_Telefono2 == null) return DBNull.Value; else return _Telefono2; }
            set
            {
                // The same optional-text rules as Telefono1 apply.
                int largo = 20;
                if (value == null) _Telefono2 = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Telefono2 = DBNull.Value;
                else if (value.Equals("")) _Telefono2 = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El teléfono 2 del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Telefono2 = value.ToString().Trim();
                }
            }
        }

        private object _Fax;
        public object Fax
        {
            get { if (_Fax == null) return DBNull.Value; else return _Fax; }
            set
            {
                // The same optional-text rules as the phone fields apply.
                int largo = 20;
                if (value == null) _Fax = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Fax = DBNull.Value;
                else if (value.Equals("")) _Fax = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El Fax del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Fax = value.ToString().Trim();
                }
            }
        }

        private object _NombreDeposito;
        public object NombreDeposito
        {
            // Unlike most getters here, this one writes DBNull.Value into the field, so after the
            // first read the field is never null.
            get { if (_NombreDeposito == null) _NombreDeposito = DBNull.Value; return _NombreDeposito; }
            set
            {
                int largo = 50;
                if (value == null) _NombreDeposito = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _NombreDeposito = DBNull.Value;
                else if (value.ToString() == string.Empty) _NombreDeposito = DBNull.Value;
                else
                {
                    // A plain Exception, not S_Excepcion, is raised here. The same holds for the
                    // deposit RUT, products and credit setters, so a handler that catches only
                    // S_Excepcion does not trap these errors.
                    if (value.ToString().Length > largo) throw new Exception("Nombre del dueño de la cuenta bancaria no puede tener más de " + largo.ToString() + " carácteres");
                    _NombreDeposito = value.ToString().Trim();
                }
            }
        }

        private object _RutDeposito;
        public object RutDeposito
        {
            get { if (_RutDeposito == null) _RutDeposito = DBNull.Value; return _RutDeposito; }
            set
            {
                // The 10-character limit is checked after separators are stripped.
                int largo = 10;
                //Quitamos los formatos del Rut
                value = value?.ToString().Replace(".", "").Replace(",", "").Replace("-", "").Replace("/", "").Replace("_", "");
                // After the stripping above, value is either null or a string. DBNull.Value
                // becomes "" through ToString, so it is cleared by the empty-text branch rather
                // than by the DBNull comparison.
                if (value == null) _RutDeposito = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _RutDeposito = DBNull.Value;
                else if (value.ToString() == string.Empty) _RutDeposito = DBNull.Value;
                else
                {
                    // Counted on the stripped text, so "12.345.678-5" counts as nine characters.
                    if (value.ToString().Length > largo) throw new Exception("Rut del dueño de la cuenta bancaria no puede tener más de " + largo.ToString() + " carácteres");
                    // The whole stripped string, body and check digit together, goes to
                    // S_Rut.Validar; a false result throws.
                    if (!new S_Rut().Validar(value.ToString())) throw new Exception("El Rut del dueño de la cuenta bancaria es incorrecto");
                    // Stored without separators or a dash, for example "123456785", unlike
                    // RutCompleto's "12345678-5" form.
                    _RutDeposito = value.ToString().Trim();
                }
            }
        }

        private object _CuentaBancaria;
        public object Cuenta_Bancaria
        {
            get { if (_CuentaBancaria == null) return DBNull.Value; else return _CuentaBancaria; }
            set
            {
                // Kept as text of up to 50 characters, so leading zeros in the account survive.
                int largo = 50;
                if (value == null) _CuentaBancaria = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _CuentaBancaria = DBNull.Value;
                else if (value.Equals("")) _CuentaBancaria = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La cuenta bancaria del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _CuentaBancaria = value.ToString().Trim();
                }
            }
        }

        private object _Banco;
        public object Banco
        {
            get { if (_Banco == null) return DBNull.Value; else return _Banco; }
            set
            {
                // Bank name is optional and limited to 50 characters before trimming.
                int largo = 50;
                if (value == null) _Banco = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Banco = DBNull.Value;
                else if (value.Equals("")) _Banco = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El banco del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Banco = value.ToString().Trim();
                }
            }
        }

        private object _Calificacion;
        public object Calificacion
        {
            get { if (_Calificacion == null) return DBNull.Value; else return _Calificacion; }
            set
            {
                int largo = 5;
                // There is no DBNull test here, but DBNull.Value.ToString() is "", so the
                // empty-text branch clears it.
                if (value == null) _Calificacion = DBNull.Value;
                else if (value.ToString().Equals("null")) _Calificacion = DBNull.Value;
                else if (value.ToString().Equals("")) _Calificacion = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La calificación del proveedor no puede tener más de " + largo.ToString() + " dígitos.");
                    try
                    {
                        // short.Parse accepts surrounding spaces and a sign. "11" parses fine and
                        // is then refused by the range check.
                        int cod = short.Parse(value.ToString());
                        if (cod < 0) throw new S_Excepcion("E", "La calificación del proveedor no debe ser menor que cero.");
                        // Only 1 to 10 inclusive are accepted; for example "0" and "11" throw
                        // S_ComprasExcepcion.
                        if (cod < 1 | cod > 10) throw new S_ComprasExcepcion("E", "La calificación debe estar entre 1 y 10");
                        _Calificacion = cod;
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // The range message passes through unchanged; parse and overflow errors
                        // fall to the catch below.
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La calificación del proveedor debe ser numérica, entera y menor a 32000");
                    }
                }
            }
        }

        private object _Observacion;
        public object Observacion
        {
            get { if (_Observacion == null) return DBNull.Value; else return _Observacion; }
            set
            {
                int largo = 200;
                if (value == null) _Observacion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Observacion = DBNull.Value;
                else if (value.Equals("")) _Observacion = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La observación del proveedor no puede tener más de " + largo.ToString() + " carácteres");
                    _Observacion = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Validates the body and check digit together through S_Rut. A RUT or DV not yet set
        /// reads as DBNull and contributes "".
        /// </summary>
        public void Validar_Rut()
        {
            // Example: RUT 12345678 and DV "5" send "123456785" to S_Rut.Validar.
            if (!new S_Rut().Validar(RUT.ToString() + DV.ToString()))
            {
                throw new S_ComprasExcepcion("E", "El Rut del proveedor es incorrecto");
            }
        }

        private object _ProductosServicios;
        public object ProductosServicios
        {
            // Like NombreDeposito's getter, this one stores DBNull.Value into the field on the
            // first read of an unset value.
            get { if (_ProductosServicios == null) _ProductosServicios = DBNull.Value; return _ProductosServicios; }
            set
            {
                int largo = 200;
                if (value == null) _ProductosServicios = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _ProductosServicios = DBNull.Value;
                else if (value.ToString() == string.Empty) _ProductosServicios = DBNull.Value;
                else
                {
                    // Up to 200 characters, counted before trimming; a longer value raises a plain
                    // Exception.
                    if (value.ToString().Length > largo) throw new Exception("Los productos o servicios que ofrece no puede tener más de " + largo.ToString() + " carácteres");
                    _ProductosServicios = value.ToString().Trim();
                }
            }
        }

        private object _Vigente;
        public object Vigente
        {
            get { if (_Vigente == null) return DBNull.Value; else return _Vigente; }
            set
            {
                // Only null and DBNull.Value clear the flag; every other input has to parse as a
                // boolean.
                if (value == null | value == DBNull.Value) _Vigente = DBNull.Value;
                else
                {
                    try
                    {
                        // bool.Parse accepts only "True" or "False", in any case and with
                        // surrounding spaces. Empty text, "null" and "1" all throw here.
                        _Vigente = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        // Every parse failure is reported with this single message. A bool passed
                        // in works because its ToString gives "True" or "False".
                        throw new S_Excepcion("E", "El formato de el indicador de vigencia del proveedor es incorrecto.");
                    }
                }
            }
        }

        private object _CodDireccionAlternativa;
        public object Cod_Direccion_Alternativa
        {
            get { if (_CodDireccionAlternativa == null) return DBNull.Value; else return _CodDireccionAlternativa; }
            set
            {
                // At most six characters, so the largest accepted code is 999999.
                int largo = 6;
                // A DBNull.Value input reaches the empty-text branch through its "" ToString and
                // is cleared there.
                if (value == null) _CodDireccionAlternativa = DBNull.Value;
                else if (value.ToString().Equals("null")) _CodDireccionAlternativa = DBNull.Value;
                else if (value.ToString().Equals("")) _CodDireccionAlternativa = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El código de la dirección alternativa no puede tener más de " + largo.ToString() + " dígitos.");
                    try
                    {
                        // int.Parse drops leading zeros, so "000123" is stored as 123.
                        int cod = int.Parse(value.ToString());
                        if (cod < 0) throw new S_Excepcion("E", "El código de la dirección alternativa no debe ser menor que cero.");
                        _CodDireccionAlternativa = cod;
                    }
                    catch
                    {
                        // The bare catch takes every exception from the try and reports this
                        // single message.
                        throw new S_Excepcion("E", "El código de la dirección alternativa debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        private object _DireccionAlternativa;
        public object Direccion_Alternativa
        {
            get { if (_DireccionAlternativa == null) return DBNull.Value; else return _DireccionAlternativa; }
            set
            {
                // Up to 150 characters, counted before trimming.
                int largo = 150;
                if (value == null) _DireccionAlternativa = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _DireccionAlternativa = DBNull.Value;
                else if (value.Equals("")) _DireccionAlternativa = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "La dirección alternativa no puede tener más de " + largo.ToString() + " carácteres");
                    _DireccionAlternativa = value.ToString().Trim();
                }
            }
        }

        private object _EmailFacturacion;
        public object EmailFacturacion
        {
            get { if (_EmailFacturacion == null) return DBNull.Value; else return _EmailFacturacion; }
            set
            {
                // Kept as one string of up to 200 characters, with no splitting or format check.
                int largo = 200;
                if (value == null) _EmailFacturacion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _EmailFacturacion = DBNull.Value;
                else if (value.Equals("")) _EmailFacturacion = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El email de facturacion no puede tener más de " + largo.ToString() + " carácteres");
                    _EmailFacturacion = value.ToString().Trim();
                }
            }
        }

        private object _DiasCredito;
        public object DiasCredito
        {
            // This getter also writes DBNull.Value back into the field when it is unset.
            get { if (_DiasCredito == null) _DiasCredito = DBNull.Value; return _DiasCredito; }
            set
            {
                int largo = 5;
                if (value == null) _DiasCredito = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _DiasCredito = DBNull.Value;
                else if (value.ToString() == string.Empty) _DiasCredito = DBNull.Value;
                else
                {
                    // TryParse runs on the trimmed text into a short: "30" gives 30, while "40000"
                    // or "abc" returns false and throws.
                    short outDiasCredito = 0;
                    if (!short.TryParse(value.ToString().Trim(), out outDiasCredito)) throw new Exception("la cantidad de días de credito debe ser numérica, entero y menor a 32000");
                    if (outDiasCredito < 0) throw new Exception("la cantidad de días de credito no debe ser menor que cero.");
                    // Measured on the parsed number, so " 0030 " becomes 30 with two digits;
                    // leading zeros and spaces do not count.
                    if (outDiasCredito.ToString().Length > largo) throw new Exception("la cantidad de días de credito no puede tener más de " + largo.ToString() + " dígitos.");
                    // Widened to int before boxing, so readers get an int, not a short.
                    _DiasCredito = (int)outDiasCredito;
                }
            }
        }

        private object _MontoCredito;
        public object MontoCredito
        {
            get { if (_MontoCredito == null) _MontoCredito = DBNull.Value; return _MontoCredito; }
            set
            {
                int largo = 9;
                if (value == null) _MontoCredito = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _MontoCredito = DBNull.Value;
                else if (value.ToString() == string.Empty) _MontoCredito = DBNull.Value;
                else
                {
                    // int.TryParse runs on the trimmed text; anything above 2147483647 or
                    // non-numeric throws.
                    int outMontoCredito = 0;
                    if (!int.TryParse(value.ToString().Trim(), out outMontoCredito)) throw new Exception("el monto del crédito debe ser numérico, entero y menor a 2147 millones");
                    if (outMontoCredito < 0) throw new Exception("el monto del crédito no debe ser menor que cero.");
                    // Digits of the parsed value are counted, so the largest amount accepted is
                    // 999999999; 1000000000 has ten digits and throws.
                    if (outMontoCredito.ToString().Length > largo) throw new Exception("el monto del crédito no puede tener más de " + largo.ToString() + " dígitos.");
                    _MontoCredito = outMontoCredito;
                }
            }
        }
    }
}
