/*
 * Holds one company address as loosely typed fields and checks each value at the moment it is
 * assigned. The text setters turn a null reference, DBNull.Value or the text "null" into
 * DBNull.Value. The three flag setters turn only null and DBNull.Value into it. Every other value
 * is checked against a length limit or a parse rule, then stored as a trimmed string, a boxed int
 * or a boxed bool. Invalid input throws during assignment, so a field never keeps a rejected
 * value. All getters except GSC's return DBNull.Value for a field never assigned, and the
 * properties can be set in any order.
 */
using System;
using Util;

namespace Obj_Compras
{
    /// <summary>
    /// Objeto de Dirección de las empresas
    /// </summary>
    public class Obj_Direccion
    {
        #region Propiedades
        /// <summary>
        /// Backing field for SucursalSII, declared here apart from its property. Once assigned it
        /// holds DBNull.Value or a boxed bool.
        /// </summary>
        private Object _SucursalSII;

        /// <summary>
        /// Backing field for CasaMatriz. Like _SucursalSII, it holds DBNull.Value or a boxed bool
        /// once assigned.
        /// </summary>
        private Object _CasaMatriz;

        /// <summary>
        /// Stays null until first assigned. After that it holds DBNull.Value or a boxed int from 0
        /// to 32767.
        /// </summary>
        private Object _CodDireccion;
        public Object Cod_Direccion
        {
            get
            {
                // A field never assigned is still null. Returning DBNull.Value here makes an unset
                // code read the same as a cleared one, and every getter in this class except GSC
                // follows this rule.
                if (_CodDireccion == null)
                    return DBNull.Value;
                return _CodDireccion;
            }
            set
            {
                // The limit counts characters of the raw text, including any spaces or sign,
                // before any parsing is tried.
                int CantDig = 5;
                // Unlike the text properties, the "null" test below compares ToString() output, so
                // any object that prints as "null" is cleared, not only a string.
                if (value == null)
                    _CodDireccion = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _CodDireccion = DBNull.Value;
                else
                {
                    // This compares the ToString() text, so any other value that prints as empty
                    // is rejected here.
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El código de la dirección no puede estar vacío.");
                    // Checked on the untrimmed text, so " 123" counts as four characters.
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El código de la dirección no puede tener más de " + CantDig.ToString() + " dígitos.");
                    try
                    {
                        // short.Parse accepts surrounding white space and a sign, and fails above
                        // 32767. For example, "40000" passes the five-character check but
                        // overflows here and goes to the general catch, while "-5" parses and is
                        // then rejected as negative. The parsed short is widened and stored as
                        // int.
                        int Cod = short.Parse(value.ToString());
                        if (Cod < 0)
                            throw new S_Excepcion("E", "El código de la dirección no debe ser menor que cero.");
                        _CodDireccion = Cod;
                    }
                    catch (S_Excepcion)
                    {
                        // Rethrows the negative-code error unchanged, so the general catch below
                        // does not replace its message.
                        throw;
                    }
                    catch
                    {
                        // Reached for text that is not a whole number and for values outside the
                        // short range, such as "99999".
                        throw new S_Excepcion("E", "El código de la dirección debe ser numérico, entero y menor a 32000");
                    }

                }
            }
        }

        private Object _Direccion;
        /// <summary>
        /// Required text. An empty string throws instead of clearing the field.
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
                int CantDig = 100;
                if (value == null)
                    _Direccion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Direccion = DBNull.Value;
                else
                {
                    // value.Equals("") uses the runtime type's Equals, so it matches an empty
                    // string but not one made of spaces. "   " passes this check and is stored as
                    // "" after trimming.
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La dirección no puede estar vacía.");
                    // The limit is checked before trimming, so 101 characters ending in a space
                    // are rejected even though the stored text would be 100.
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    // A value that is not a string is kept as its ToString() text, so a number
                    // assigned here reads back as a string.
                    _Direccion = value.ToString().Trim();
                }
            }
        }

        private Object _Telefono1;
        public Object Telefono1
        {
            get
            {
                if (_Telefono1 == null)
                    return DBNull.Value;
                return _Telefono1;
            }
            set
            {
                int CantDig = 20;
                if (value == null)
                    _Telefono1 = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Telefono1 = DBNull.Value;
                else
                {
                    // Telefono1 treats empty text as an error. Telefono2 and Fax below treat it as
                    // a way to clear the field.
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El teléfono 1 de la dirección no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El teléfono 1 de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Telefono1 = value.ToString().Trim();
                }
            }
        }

        private Object _Telefono2;
        public Object Telefono2
        {
            get
            {
                if (_Telefono2 == null)
                    return DBNull.Value;
                return _Telefono2;
            }
            set
            {
                int CantDig = 20;
                // Empty text is turned into DBNull.Value before the length check, so this field
                // can be cleared with "" as well as with null or "null".
                if (value == null)
                    _Telefono2 = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Telefono2 = DBNull.Value;
                else if (value.Equals(""))
                    _Telefono2 = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El teléfono 2 de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Telefono2 = value.ToString().Trim();
                }
            }
        }

        private Object _Fax;
        public Object Fax
        {
            get
            {
                if (_Fax == null)
                    return DBNull.Value;
                return _Fax;
            }
            set
            {
                // Same rules as Telefono2: optional, at most 20 characters, and empty text clears
                // it.
                int CantDig = 20;
                if (value == null)
                    _Fax = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Fax = DBNull.Value;
                else if (value.Equals(""))
                    _Fax = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El Fax de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Fax = value.ToString().Trim();
                }
            }
        }

        private Object _Contacto;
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
                int CantDig = 100;
                if (value == null)
                    _Contacto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Contacto = DBNull.Value;
                else
                {
                    // Required, like Direccion. Empty text throws, and at most 100 characters are
                    // allowed.
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "El contacto de la dirección no puede estar vacío.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El contacto de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Contacto = value.ToString().Trim();
                }
            }
        }

        private Object _Email;
        public Object Email
        {
            get
            {
                if (_Email == null)
                    return DBNull.Value;
                return _Email;
            }
            set
            {
                // No check is made on the shape of the address. Only the length is enforced, at
                // most 100 characters, and empty text clears the field.
                int CantDig = 100;
                if (value == null)
                    _Email = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Email = DBNull.Value;
                else if (value.Equals(""))
                    _Email = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El email de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Email = value.ToString().Trim();
                }
            }
        }

        private Object _Casilla;
        public Object Casilla
        {
            get
            {
                if (_Casilla == null)
                    return DBNull.Value;
                return _Casilla;
            }
            set
            {
                // Optional, at most 100 characters, and empty text clears it.
                int CantDig = 100;
                if (value == null)
                    _Casilla = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Casilla = DBNull.Value;
                else if (value.Equals(""))
                    _Casilla = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La casilla de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Casilla = value.ToString().Trim();
                }
            }
        }

        private Object _Referencia;
        public Object Referencia
        {
            get
            {
                if (_Referencia == null)
                    return DBNull.Value;
                return _Referencia;
            }
            set
            {
                // Optional, at most 100 characters, and empty text clears it.
                int CantDig = 100;
                if (value == null)
                    _Referencia = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Referencia = DBNull.Value;
                else if (value.Equals(""))
                    _Referencia = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La referencia de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Referencia = value.ToString().Trim();
                }
            }
        }

        private Object _Horario;
        public Object Horario
        {
            get
            {
                if (_Horario == null)
                    return DBNull.Value;
                return _Horario;
            }
            set
            {
                // The widest text field in this class, at 200 characters. It is optional, like
                // Telefono2.
                int CantDig = 200;
                if (value == null)
                    _Horario = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Horario = DBNull.Value;
                else if (value.Equals(""))
                    _Horario = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El horario de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Horario = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Once assigned it holds DBNull.Value or a boxed bool.
        /// </summary>
        private Object _Vigente;
        /// <summary>
        /// Validity flag, stored as a boxed bool. Only a null reference or DBNull.Value maps to
        /// DBNull.Value. The text "null" or an empty string is sent to Boolean.Parse and throws.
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
                // The | operator evaluates both comparisons. Both compare by reference, so a null
                // value cannot throw here.
                if (value == null | value == DBNull.Value)
                    _Vigente = DBNull.Value;
                else
                {
                    try
                    {
                        // Boolean.Parse accepts "True" or "False" in any letter case, with
                        // surrounding white space, so a bool value round-trips through ToString().
                        // Text such as "1" or "yes" fails.
                        _Vigente = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        // Any parse failure is replaced by this one S_Excepcion message.
                        throw new S_Excepcion("E", "El formato de el indicador de la vigencia de la dirección es incorrecto.");
                    }
                }
            }
        }

        private Object _Comuna;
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
                        throw new S_Excepcion("E", "La comuna de la dirección no puede estar vacía.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La comuna de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Comuna = value.ToString().Trim();
                }
            }
        }

        private Object _Ciudad;
        public Object Ciudad
        {
            get
            {
                if (_Ciudad == null)
                    return DBNull.Value;
                return _Ciudad;
            }
            set
            {
                // Required, at most 50 characters. Empty text throws, the same as Comuna.
                int CantDig = 50;
                if (value == null)
                    _Ciudad = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Ciudad = DBNull.Value;
                else
                {
                    if (value.Equals(""))
                        throw new S_Excepcion("E", "La ciudad de la dirección no puede estar vacía.");
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "La ciudad de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Ciudad = value.ToString().Trim();
                }
            }
        }

        private Object _Gps;
        public Object GPS
        {
            get
            {
                if (_Gps == null)
                    return DBNull.Value;
                return _Gps;
            }
            set
            {
                // Kept as free text of at most 30 characters. No coordinate parsing is done, and
                // empty text clears it.
                int CantDig = 30;
                if (value == null)
                    _Gps = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Gps = DBNull.Value;
                else if (value.Equals(""))
                    _Gps = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "Las coordenadas GPS de la dirección no puede tener más de " + CantDig.ToString() + " carácteres");
                    _Gps = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Reads and writes the _SucursalSII field declared at the top of the class. An unset field
        /// reads as DBNull.Value.
        /// </summary>
        public Object SucursalSII
        {
            get
            {
                if (_SucursalSII == null)
                    return DBNull.Value;
                return _SucursalSII;
            }
            set
            {
                // Only a null reference or DBNull.Value becomes DBNull.Value. An empty string or
                // "null" reaches Boolean.Parse and throws.
                if (value == null | value == DBNull.Value)
                    _SucursalSII = DBNull.Value;
                else
                {
                    try
                    {
                        _SucursalSII = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        // Throws S_ComprasExcepcion, while most setters in this class throw
                        // S_Excepcion.
                        throw new S_ComprasExcepcion("E", "El formato de el indicador de sucursal SII es incorrecto.");
                    }
                }
            }
        }

        /// <summary>
        /// Parsed the same way as SucursalSII: only null or DBNull.Value clears it, and any other
        /// value must print as a bool.
        /// </summary>
        public Object CasaMatriz
        {
            get
            {
                if (_CasaMatriz == null)
                    return DBNull.Value;
                return _CasaMatriz;
            }
            set
            {
                if (value == null | value == DBNull.Value)
                    _CasaMatriz = DBNull.Value;
                else
                {
                    try
                    {
                        _CasaMatriz = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El formato de la casa matriz es incorrecto.");
                    }
                }
            }
        }

        private Object _CodigoPostal;
        /// <summary>
        /// Código postal de la dirección
        /// </summary>
        public Object Codigo_Postal
        {
            get
            {
                if (_CodigoPostal == null)
                    return DBNull.Value;
                return _CodigoPostal;
            }
            set
            {
                // Optional, at most 20 characters. It is kept as text, so leading zeros and
                // letters are preserved, and empty text clears it.
                int CantDig = 20;
                if (value == null)
                    _CodigoPostal = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _CodigoPostal = DBNull.Value;
                else if (value.Equals(""))
                    _CodigoPostal = DBNull.Value;
                else
                {
                    if (value.ToString().Length > CantDig)
                        throw new S_Excepcion("E", "El código postal no puede tener más de " + CantDig.ToString() + " carácteres");
                    _CodigoPostal = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Starts null. The getter replaces that with false the first time it is read.
        /// </summary>
        private Object _GSC;
        /// <summary>
        /// Identifica si la dirección es parte del proyecto GSC. Valor por defecto es false.
        /// </summary>
        public object GSC
        {
            get
            {
                // The getter writes false into the field instead of returning DBNull.Value, so GSC
                // is the only property here that never reads as DBNull.Value.
                if (_GSC == null)
                    _GSC = false;
                return _GSC;
            }
            set
            {
                // DBNull.Value prints as an empty string, so it lands in the second branch and
                // becomes false, not DBNull.Value.
                if (value == null)
                    _GSC = false;
                else if (value.ToString() == String.Empty)
                    _GSC = false;
                else
                {
                    try
                    {
                        // Same Boolean.Parse rules as Vigente: "True" or "False" in any letter
                        // case.
                        _GSC = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        // Throws a plain Exception rather than S_Excepcion, so a catch written
                        // only for S_Excepcion does not handle it. Obj_Empresa.GSCUsarLogo reaches
                        // this setter and therefore this message.
                        throw new Exception("El formato de si la direccion es parte del proyecto GSC es incorrecto.");
                    }
                }
            }
        }
        #endregion
    }
}
