/*
 * Holds a month and a year as boxed numbers, or DBNull.Value when unset or cleared. Both setters
 * follow one pattern: null or the text "null" clears, empty text throws, and text over the limit
 * throws. The rest must parse as a non-negative Int16, and every failure is raised as S_Excepcion
 * type "E".
 */
using System;
using System.Data.SqlTypes;
using Util;

namespace Obj_Compras
{
    public class Obj_Tiempo
    {
        public Object Mes
        {
            get
            {
                if (_Mes == null)
                    return DBNull.Value;
                else
                    return _Mes;
            }
            set
            {
                int limite = 2;
                // DBNull.Value is not checked here: its ToString is empty, so passing it throws
                // the empty-value error instead of clearing.
                if (value == null) _Mes = DBNull.Value;
                else if (value.ToString().Equals("null")) _Mes = DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new S_Excepcion("E", "El mes no puede estar vacío.");
                    // Only length and sign are enforced, so "0" and "99" are accepted; "-1" fits
                    // two characters, parses and is rejected by the sign check.
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El mes no puede tener más de " + limite + " dígitos.");
                    try
                    {
                        int num = Int16.Parse(value.ToString());
                        if (num < 0) throw new S_Excepcion("E", "El mes no debe ser menor que cero.");
                        _Mes = num;
                    }
                    catch (S_Excepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El mes debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        public Object Anio
        {
            get
            {
                if (_Anio == null)
                    return DBNull.Value;
                else
                    return _Anio;
            }
            set
            {
                int limite = 4;
                if (value == null) _Anio = DBNull.Value;
                else if (value.ToString().Equals("null")) _Anio = DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new S_Excepcion("E", "El año no puede estar vacío.");
                    // Four characters keep the year at or below 9999, so Int16.Parse never
                    // overflows here; "-999" parses and fails the sign check.
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El año no puede tener más de " + limite + " dígitos.");
                    try
                    {
                        int num = Int16.Parse(value.ToString());
                        if (num < 0) throw new S_Excepcion("E", "El año no debe ser menor que cero.");
                        _Anio = num;
                    }
                    catch (S_Excepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El año debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }


        private Object _Mes, _Anio;
    }
}
