/*
 * Holds a user's account data and permission flags, each boxed as Object. Setters map null, the
 * text "null" and DBNull.Value to DBNull.Value, validate length or numeric range, and trim stored
 * text; the four permission flags default to false instead. Getters report an unset field as
 * DBNull.Value or false, several of them by writing that default into the field on first read.
 * Telefono, Email and Vigente raise S_Excepcion; the other setters raise plain Exception, so the
 * exception type depends on the property.
 */
using System;
using System.Data.SqlTypes;
using Util;

namespace Obj_Compras
{
    public class Obj_Usuario
    {
        public Object NombreUsuario
        {
            get
            {
                // Writes DBNull.Value into the field on first read, so after any read the field is
                // no longer null.
                if (_NombreUsuario == null) _NombreUsuario = DBNull.Value;
                return _NombreUsuario;
            }
            set
            {
                int limite = 30;
                if (value == null) _NombreUsuario = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _NombreUsuario = DBNull.Value;
                else if (value.ToString() == string.Empty) _NombreUsuario = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty) throw new Exception("El nombre de usuario no puede estar vacío.");
                    // The 30-character limit is applied before trimming, so padding counts toward
                    // it.
                    if (value.ToString().Length > limite) throw new Exception("El nombre de usuario no puede tener más de " + limite + " carácteres");
                    _NombreUsuario = value.ToString().Trim();
                }
            }
        }

        public Object NombreCompleto
        {
            get
            {
                if (_NombreCompleto == null) _NombreCompleto = DBNull.Value;
                return _NombreCompleto;
            }
            set
            {
                int limite = 30;
                if (value == null) _NombreCompleto = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _NombreCompleto = DBNull.Value;
                else if (value.ToString() == string.Empty) _NombreCompleto = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty) throw new Exception("El nombre completo del usuario no puede estar vacío.");
                    if (value.ToString().Length > limite) throw new Exception("El nombre completo del usuario no puede tener más de " + limite + " carácteres");
                    _NombreCompleto = value.ToString().Trim();
                }
            }
        }

        public Object Contrasena
        {
            get
            {
                if (_Contrasena == null) _Contrasena = DBNull.Value;
                return _Contrasena;
            }
            set
            {
                int limite = 30;
                if (value == null) _Contrasena = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _Contrasena = DBNull.Value;
                else if (value.ToString() == string.Empty) _Contrasena = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty) throw new Exception("La contraseña no puede estar vacía.");
                    if (value.ToString().Length > limite) throw new Exception("La contraseña no puede tener más de " + limite + " carácteres");
                    // Same rules as the name fields: leading and trailing spaces in the input are
                    // dropped before storing.
                    _Contrasena = value.ToString().Trim();
                }
            }
        }

        public Object MontoAutorizado
        {
            get
            {
                if (_MontoAutorizado == null) _MontoAutorizado = DBNull.Value;
                return _MontoAutorizado;
            }
            set
            {
                int limite = 9;
                if (value == null) _MontoAutorizado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _MontoAutorizado = DBNull.Value;
                else if (value.ToString() == string.Empty) _MontoAutorizado = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty) throw new Exception("El monto autorizado no puede estar vacío.");
                    int num = 0;
                    // TryParse on the trimmed text accepts only Int32 values, so "3000000000"
                    // fails here with the 2147-million message.
                    if (!Int32.TryParse(value.ToString().Trim(), out num)) throw new Exception("El monto autorizado debe ser numérico, entero y menor a 2147 millones");
                    if (num < 0) throw new Exception("El monto autorizado no debe ser menor que cero.");
                    // Digits are counted on the parsed number, so "0001" passes as 1, while
                    // "1000000000" parses but has ten digits and is rejected.
                    if (num.ToString().Length > limite) throw new Exception("El monto autorizado no puede tener más de " + limite + " dígitos.");
                    // Stored as a boxed int.
                    _MontoAutorizado = num;
                }
            }
        }

        public Object Telefono
        {
            get
            {
                // Unlike the name fields, an unset value is reported as DBNull.Value without
                // writing it into the field.
                if (_Telefono == null) return DBNull.Value;
                else return _Telefono;
            }
            set
            {
                int limite = 20;
                if (value == null) _Telefono = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Telefono = DBNull.Value;
                else
                {
                    // Empty text throws here, whereas Email below clears on empty text.
                    if (value.Equals("")) throw new S_Excepcion("E", "El telefono del usuario no puede estar vacío.");
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El telefono del usuario no puede tener más de " + limite + " carácteres");
                    _Telefono = value.ToString().Trim();
                }
            }
        }

        public Object Email
        {
            get
            {
                if (_Email == null) return DBNull.Value;
                else return _Email;
            }
            set
            {
                int limite = 100;
                if (value == null) _Email = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Email = DBNull.Value;
                else if (value.Equals("")) _Email = DBNull.Value;
                else
                {
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El email del usuario no puede tener más de " + limite + " carácteres");
                    _Email = value.ToString().Trim();
                }
            }
        }

        public Object Vigente
        {
            get
            {
                if (_Vigente == null) return DBNull.Value;
                else return _Vigente;
            }
            set
            {
                // DBNull.Value and the text "null" are not mapped: both fail Boolean.Parse and
                // throw S_Excepcion.
                if (value == null) _Vigente = DBNull.Value;
                else
                {
                    try
                    {
                        // Boolean.Parse accepts "true" or "false" in any letter case with
                        // surrounding whitespace, so "1" or "yes" throws.
                        _Vigente = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El formato de la vigencia es incorrecto.");
                    }
                }
            }
        }

        public Object PermisoIngreso
        {
            get
            {
                // Unset flags read as false, not DBNull.Value, and that false is stored on first
                // read.
                if (_PermisoIngreso == null) _PermisoIngreso = false;
                return _PermisoIngreso;
            }
            set
            {
                // Null and empty text both become false; DBNull.Value also ends in the empty
                // branch because its ToString is empty.
                if (value == null) _PermisoIngreso = false;
                else if (value.ToString() == string.Empty) _PermisoIngreso = false;
                else
                {
                    try
                    {
                        // Stored as a boxed bool; "True" and "false" are accepted, while "0"
                        // throws the plain Exception below.
                        _PermisoIngreso = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de si el usuario tiene o no permiso para hacer ingresos de bodega es incorrecto.");
                    }
                }
            }
        }

        public Object PermisoEgreso
        {
            get
            {
                // Same lazy false default as PermisoIngreso.
                if (_PermisoEgreso == null) _PermisoEgreso = false;
                return _PermisoEgreso;
            }
            set
            {
                if (value == null) _PermisoEgreso = false;
                else if (value.ToString() == string.Empty) _PermisoEgreso = false;
                else
                {
                    try
                    {
                        _PermisoEgreso = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de si el usuario tiene permiso o no para hacer egresos de bodega es incorrecto.");
                    }
                }
            }
        }

        public Object PermisoVerInventario
        {
            get
            {
                // Same lazy false default as PermisoIngreso.
                if (_PermisoVerInventario == null) _PermisoVerInventario = false;
                return _PermisoVerInventario;
            }
            set
            {
                if (value == null) _PermisoVerInventario = false;
                else if (value.ToString() == string.Empty) _PermisoVerInventario = false;
                else
                {
                    try
                    {
                        _PermisoVerInventario = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de si el usuario tiene permiso o no para ver inventarios es incorrecto.");
                    }
                }
            }
        }

        public Object PermisoModificarInventario
        {
            get
            {
                // Same lazy false default as PermisoIngreso.
                if (_PermisoModificarInventario == null) _PermisoModificarInventario = false;
                return _PermisoModificarInventario;
            }
            set
            {
                if (value == null) _PermisoModificarInventario = false;
                else if (value.ToString() == string.Empty) _PermisoModificarInventario = false;
                else
                {
                    try
                    {
                        _PermisoModificarInventario = Boolean.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de si el usuario tiene permiso o no para modificar inventarios es incorrecto.");
                    }
                }
            }
        }

        public Object CodPermiso
        {
            get
            {
                if (_CodPermiso == null) _CodPermiso = DBNull.Value;
                return _CodPermiso;
            }
            set
            {
                int limite = 5;
                if (value == null) _CodPermiso = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _CodPermiso = DBNull.Value;
                else
                {
                    if (value.ToString() == string.Empty) throw new Exception("El código del permiso no puede estar vacío.");
                    short num = 0;
                    // Int16.TryParse bounds the code to -32768..32767, so "40000" fails here;
                    // negative codes pass this check and fail the next one.
                    if (!Int16.TryParse(value.ToString().Trim(), out num)) throw new Exception("El código del permiso debe ser numérico, entero y menor a 32000");
                    if (num < 0) throw new Exception("El código del permiso no debe ser menor que cero.");
                    if (num.ToString().Length > limite) throw new Exception("El código del permiso no puede tener más de " + limite + " dígitos.");
                    // Parsed as short but stored as a boxed int.
                    _CodPermiso = (int)num;
                }
            }
        }

        public Object Permiso
        {
            get
            {
                if (_Permiso == null) _Permiso = DBNull.Value;
                return _Permiso;
            }
            set
            {
                int limite = 100;
                if (value == null) _Permiso = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _Permiso = DBNull.Value;
                else
                {
                    // Unlike the name fields, empty text throws here rather than clearing.
                    if (value.ToString() == string.Empty) throw new Exception("La descripción del permiso no puede estar vacía.");
                    if (value.ToString().Length > limite) throw new Exception("La descripción del permiso no puede tener más de " + limite + " carácteres");
                    _Permiso = value.ToString().Trim();
                }
            }
        }
        
        /// <summary>
        /// These fields start as null; each getter decides whether null reads as DBNull.Value or
        /// false.
        /// </summary>
        private Object _Vigente, _Email, _Telefono;
        private Object _Contrasena, _NombreUsuario, _NombreCompleto, _MontoAutorizado, _PermisoIngreso, _PermisoEgreso, _PermisoVerInventario, _PermisoModificarInventario, _CodPermiso, _Permiso;
    }
}
