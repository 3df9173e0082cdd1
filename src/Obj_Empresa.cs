/*
 * Holds one company's identity and billing data as loosely typed fields, and checks each value as
 * it is assigned with the same rules as Obj_Direccion. A null reference, and for most properties
 * DBNull.Value or the text "null", clears a field to DBNull.Value. Text is length-checked and
 * trimmed, codes are parsed to int, flags are parsed to bool, and bad input throws.
 * FacturadoraElectronica and GSCUsarLogo default to false instead and never read as DBNull.Value.
 * GSCUsarLogo gets its parsing by assigning to a temporary Obj_Direccion. Validar_Rut reads RUT
 * and DV back and checks them together through S_Rut, so both should be assigned before it is
 * called.
 */
using System;
using Util;

namespace Obj_Compras
{
    /// <summary>
    /// Objeto de Empresas
    /// </summary>
    public class Obj_Empresa
    {
        #region Propiedades
        /// <summary>
        /// Free-form RUT text, kept apart from the parsed RUT and DV. Nothing in this class
        /// compares it with them.
        /// </summary>
        private Object _RutCompleto;
        /// <summary>
        /// Rut de la empresa en cualquier formato
        /// </summary>
        public Object RutCompleto
        {
            get
            {
                if (_RutCompleto == null)
                    return DBNull.Value;
                return _RutCompleto;
            }
            set
            {
                int CantDig = 50;
                if (value == null)
                    _RutCompleto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _RutCompleto = DBNull.Value;
                else if (value.Equals(""))
                    _RutCompleto = DBNull.Value;
                else
                {
                    // Throws S_ComprasExcepcion, while the other text setters in this class throw
                    // S_Excepcion.
                    if (value.ToString().Length > CantDig)
                        throw new S_ComprasExcepcion("E", "El rut completo en cualquier formato no puede tener más de " + CantDig.ToString() + " carácteres");
                    _RutCompleto = value.ToString().Trim();
                }
            }
        }


        /// <summary>
        /// Once assigned it holds DBNull.Value or a boxed int from 0 to 32767.
        /// </summary>
        private Object _CodEmpresa;
        /// <summary>
        /// Código de la empresa
        /// </summary>
        public Object Cod_Empresa
        {
            get
            {
                if (_CodEmpresa == null)
                    return DBNull.Value;
                return _CodEmpresa;
            }
            set
            {
                int CantDig = 5;
                // This setter has no DBNull.Value test. DBNull.Value prints as an empty string,
                // passes the "null" test and is rejected by the empty check below, so the code
                // cannot be cleared with DBNull.Value.
                if (value == null)
                    _CodEmpresa = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _CodEmpresa = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El código de la empresa no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El código de la empresa no puede tener más de " + CantDig.ToString() + " dígitos.");
                    try
                    {
                        // Parsed the same way as Obj_Direccion.Cod_Direccion: the short range,
                        // widened to int. For example, "50000" passes the length check but
                        // overflows and gets the general message.
                        int Cod = short.Parse(value.ToString());
                        if (Cod < 0)
                            throw new S_Excepcion("E", "El código de la empresa no debe ser menor que cero.");
                        _CodEmpresa = Cod;
                    }
                    catch (S_Excepcion)
                    {
                        // Keeps the negative-code message instead of letting the general catch
                        // replace it.
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El código de la empresa debe ser numérico, entero y menor a 32000");
                    }

                }
            }
        }

        /// <summary>
        /// Once assigned it holds DBNull.Value or a boxed int. The check digit is kept separately
        /// in DV.
        /// </summary>
        private Object _Rut;
        /// <summary>
        /// Rut de la empresa
        /// </summary>
        public Object RUT
        {
            get
            {
                if (_Rut == null)
                    return DBNull.Value;
                return _Rut;
            }
            set
            {
                // Nine characters keep any accepted value at or below 999999999, which is inside
                // the int range. As a result, int.Parse below fails only on text that is not a
                // whole number.
                int CantDig = 9;
                if (value == null)
                    _Rut = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Rut = DBNull.Value;
                else
                {
                    // As in Cod_Empresa, DBNull.Value prints as empty text and throws here instead
                    // of clearing the field.
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El rut de la empresa no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El rut de la empresa no puede tener más de " + CantDig.ToString() + " dígitos.");
                    try
                    {
                        // Only bare digits, optionally signed or space-padded, parse here. For
                        // example, "1.234.567" fits the length limit but fails to parse, and
                        // "12.345.678" is already rejected by the length check.
                        int Cod = int.Parse(value.ToString());
                        if (Cod < 0)
                            throw new S_Excepcion("E", "El rut de la empresa no debe ser menor que cero.");
                        _Rut = Cod;
                    }
                    catch (S_Excepcion)
                    {
                        // Passes the negative-value message through unchanged.
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El rut de la empresa debe ser numérico, entero y menor a 2147 millones");
                    }

                }
            }
        }

        /// <summary>
        /// Once assigned it holds DBNull.Value or one character of text. Any single character is
        /// accepted, and it is not checked against RUT here.
        /// </summary>
        private Object _DV;
        /// <summary>
        /// Dígito verificador de la empresa
        /// </summary>
        public Object DV
        {
            get
            {
                if (_DV == null)
                    return DBNull.Value;
                return _DV;
            }
            set
            {
                int CantDig = 1;
                if (value == null)
                    _DV = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _DV = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El dígito verificador del rut de la empresa no puede estar vacío.");
                    // Length is checked before trimming, so " 5" is rejected rather than stored as
                    // "5".
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El dígito verificador del rut de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _DV = value.ToString().Trim();
                }
            }
        }


        private Object _RazonSocial;
        /// <summary>
        /// Razón social de la empresa
        /// </summary>
        public Object Razon_Social
        {
            get
            {
                if (_RazonSocial == null)
                    return DBNull.Value;
                return _RazonSocial;
            }
            set
            {
                // Required, at most 100 characters. Empty text throws.
                int CantDig = 100;
                if (value == null)
                    _RazonSocial = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _RazonSocial = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La razón social no puede estar vacía.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La razón social no puede tener más de " + CantDig.ToString() + " carácteres");
                    _RazonSocial = value.ToString().Trim();
                }
            }
        }

        private Object _Giro;
        /// <summary>
        /// Giro de la empresa
        /// </summary>
        public Object Giro
        {
            get
            {
                if (_Giro == null)
                    return DBNull.Value;
                return _Giro;
            }
            set
            {
                // Required, at most 100 characters, the same as Razon_Social.
                int CantDig = 100;
                if (value == null)
                    _Giro = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Giro = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El giro de la empresa no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El giro de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Giro = value.ToString().Trim();
                }
            }
        }

        private Object _Direccion;
        /// <summary>
        /// Dirección de facturación de la empresa
        /// </summary>
        public Object Direccion
        {
            get
            {
                if (_Direccion == null)
                    return DBNull.Value;
                return _Direccion;
            }
            set
            {
                // Required billing address, at most 100 characters. Unlike SitioWeb, empty text
                // throws instead of clearing it.
                int CantDig = 100;
                if (value == null)
                    _Direccion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Direccion = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La dirección de facturación de la empresa no puede estar vacía.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La dirección de facturación de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Direccion = value.ToString().Trim();
                }
            }
        }

        private Object _Comuna;
        /// <summary>
        /// Comuna de facturación de la empresa
        /// </summary>
        public Object Comuna
        {
            get
            {
                if (_Comuna == null)
                    return DBNull.Value;
                return _Comuna;
            }
            set
            {
                // Required, at most 50 characters. Empty text throws.
                int CantDig = 50;
                if (value == null)
                    _Comuna = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Comuna = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La comuna de facturación de la empresa no puede estar vacía.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La comuna de facturación de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Comuna = value.ToString().Trim();
                }
            }
        }

        private Object _NombreFantasia;
        /// <summary>
        /// Nombre de fantasía de la empresa
        /// </summary>
        public Object Nombre_Fantasia
        {
            get
            {
                if (_NombreFantasia == null)
                    return DBNull.Value;
                return _NombreFantasia;
            }
            set
            {
                // Required, at most 50 characters. Empty text throws.
                int CantDig = 50;
                if (value == null)
                    _NombreFantasia = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _NombreFantasia = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El nombre de fantasía de la empresa no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El nombre de fantasía de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _NombreFantasia = value.ToString().Trim();
                }
            }
        }

        private Object _Vigente;
        /// <summary>
        /// Indicador de la vigencia de la empresa
        /// </summary>
        public Object Vigente
        {
            get
            {
                if (_Vigente == null)
                    return DBNull.Value;
                return _Vigente;
            }
            set
            {
                if (value == null | value == DBNull.Value)
                    _Vigente = DBNull.Value;
                else
                {
                    try
                    {
                        // Boolean.Parse accepts "True" or "False" in any letter case. Any other
                        // text, including "null" and empty text, is caught and reported with one
                        // message.
                        _Vigente = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El formato de el indicador de vigencia de la empresa es incorrecto.");
                    }
                }
            }
        }

        private Object _Telefono;
        /// <summary>
        /// Teléfono de la empresa
        /// </summary>
        public Object Telefono
        {
            get
            {
                if (_Telefono == null)
                    return DBNull.Value;
                return _Telefono;
            }
            set
            {
                // Required here, unlike the optional phone fields of Obj_Direccion. At most 20
                // characters.
                int CantDig = 20;
                if (value == null)
                    _Telefono = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Telefono = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El teléfono de la empresa no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El teléfono de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Telefono = value.ToString().Trim();
                }
            }
        }

        private Object _Contacto;
        /// <summary>
        /// Contacto de la empresa
        /// </summary>
        public Object Contacto
        {
            get
            {
                if (_Contacto == null)
                    return DBNull.Value;
                return _Contacto;
            }
            set
            {
                // Required, at most 100 characters. Empty text throws.
                int CantDig = 100;
                if (value == null)
                    _Contacto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Contacto = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El contacto de la empresa no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El contacto de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Contacto = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// A plain bool, so it starts as false and the getter always returns a boxed bool, never
        /// DBNull.Value.
        /// </summary>
        bool _FacturadoraElectronica;
        /// <summary>
        /// Indica si la empresa es facturadora electrónica
        /// </summary>
        public Object FacturadoraElectronica
        {
            get
            {
                return _FacturadoraElectronica;
            }
            set
            {
                // DBNull.Value prints as an empty string, so it also reaches the second branch and
                // yields false.
                if (value == null)
                    _FacturadoraElectronica = false;
                else if (value.ToString() == String.Empty)
                    _FacturadoraElectronica = false;
                else
                {
                    try
                    {
                        // Accepts "True" or "False" in any letter case. Other text throws
                        // S_Excepcion.
                        _FacturadoraElectronica = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El formato de el indicador de facturación electrónica de la empresa es incorrecto.");
                    }
                }
            }
        }

        private Object _SitioWeb;
        /// <summary>
        /// Sitio web de la empresa
        /// </summary>
        public Object SitioWeb
        {
            get
            {
                if (_SitioWeb == null)
                    return DBNull.Value;
                return _SitioWeb;
            }
            set
            {
                // No check is made on the shape of the address. Only the length is limited, to 100
                // characters, and empty text clears it.
                int CantDig = 100;
                if (value == null)
                    _SitioWeb = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _SitioWeb = DBNull.Value;
                else if (value.Equals(""))
                    _SitioWeb = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El sitio web de la empresa no puede tener más de " + CantDig.ToString() + " carácteres");
                    _SitioWeb = value.ToString().Trim();
                }
            }
        }

        private Object _EmailFacturacion;
        /// <summary>
        /// Email de facturación de la empresa
        /// </summary>
        public Object EmailFacturacion
        {
            get
            {
                if (_EmailFacturacion == null)
                    return DBNull.Value;
                return _EmailFacturacion;
            }
            set
            {
                // Optional, at most 100 characters, and empty text clears it. No check is made on
                // the shape of the address.
                int CantDig = 100;
                if (value == null)
                    _EmailFacturacion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _EmailFacturacion = DBNull.Value;
                else if (value.Equals(""))
                    _EmailFacturacion = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El email de facturación no puede tener más de " + CantDig.ToString() + " carácteres");
                    _EmailFacturacion = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Starts null. The getter stores false into it on the first read.
        /// </summary>
        private Object _GSCUsarLogo;
        /// <summary>
        /// Identifica si GSC usa el logo de la empresa para la cabecera de las cotizaciones. Valor por defecto es false.
        /// </summary>
        public object GSCUsarLogo
        {
            get
            {
                if (_GSCUsarLogo == null)
                    _GSCUsarLogo = false;
                return _GSCUsarLogo;
            }
            set
            {
                // Borrows the conversion done by Obj_Direccion.GSC. Null, DBNull.Value and empty
                // text become false, and "True" or "False" text parses. Anything else throws that
                // setter's plain Exception with its address message. The temporary object is
                // dropped once the value has been read back.
                Obj_Direccion objDir = new Obj_Direccion();
                objDir.GSC = value;
                // Reading back through the GSC getter gives a boxed bool and never null, so after
                // any assignment _GSCUsarLogo holds a bool.
                _GSCUsarLogo = objDir.GSC;
            }
        }
        #endregion

        /// <summary>
        /// Throws S_ComprasExcepcion when S_Rut.Validar rejects the combined text. Otherwise it
        /// returns and changes no field of this object.
        /// </summary>
        public void Validar_Rut()
        {
            // RUT holds an int, so its text has no leading zeros or separators. DV holds the
            // single trimmed character as it was entered, including its letter case.
            S_Rut objR = new S_Rut();
            // The two values are joined with no separator. For example, RUT 12345678 and DV "5"
            // give "123456785". A property never set, or set to DBNull, contributes "".
            if (!objR.Validar(RUT.ToString() + DV.ToString()))
                throw new S_ComprasExcepcion("E", "El Rut de la empresa es incorrecto");
        }
    }
}
