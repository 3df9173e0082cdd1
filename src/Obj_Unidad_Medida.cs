/*
 * Holds a unit of measure as strings plus an active flag, and each setter raises
 * S_ComprasExcepcion, whose constructor shows an error message box before the exception
 * propagates. Text setters check length on the raw value, then trim and double single quotes.
 * Absence is the text "null" for Descripcion rather than DBNull.Value. A null argument to
 * Unidad_Medida, Descripcion or Operando throws NullReferenceException from value.Equals.
 */
using System;
using System.Linq;

namespace Obj_Compras
{
    public class Obj_Unidad_Medida
    {
        private String unidad_medida, descripcion, factor, operando;
        private Boolean vigente;

        public String Unidad_Medida
        {
            get
            {
                return unidad_medida;
            }
            set
            {
                if (value.Equals("")) throw new S_ComprasExcepcion("E", "La unidad de medida no puede estar vacía");
                if (value.Length > 20) throw new S_ComprasExcepcion("E", "La unidad de medida no puede tener más de 20 carácteres");
                // Length is checked before trimming and quote doubling, so "a'b" (3 characters) is
                // stored as "a''b" (4), and a 20-character input with quotes is stored longer than
                // 20.
                unidad_medida = value.Trim().Replace("'","''");
            }
        }

        public String Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                // Empty input stores the four-character text "null", not a null reference.
                if (value.Equals("")) descripcion = "null";
                else
                {
                    if (value.Length > 50) throw new S_ComprasExcepcion("E", "La descripción no puede tener más de 50 carácteres");
                    descripcion = value.Trim().Replace("'", "''");
                }
            }
        }

        public String Factor
        {
            get
            {
                return factor;
            }
            set
            {
                // Dots are turned into commas before the checks, so both "1.5" and "1,5" are
                // measured as "1,5".
                value = value?.Replace(".", ",");

                if (value == null || value.Equals("")) throw new S_ComprasExcepcion("E", "El factor no puede estar vacío");
                // The integer part is the text before the first comma: "1234567890123,5" has 13
                // digits and is rejected.
                if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 12) throw new S_ComprasExcepcion("E", "El factor no puede tener más de 12 enteros");
                // The decimal part is everything after the first comma, so "1,123456" (6) is
                // rejected, while "1,2,3" passes these checks and then fails double.Parse with the
                // numeric message.
                if (value.Contains(",") && value.Substring(value.IndexOf(",")+1, value.Length - value.IndexOf(",")-1).Length > 5) throw new S_ComprasExcepcion("E", "El factor no puede tener más de 5 decimales");
                if (!value.Contains(",") && value.Length > 18) throw new S_ComprasExcepcion("E", "El factor es muy largo" + '\n' + "Formato: 00000,00000");

                try
                {
                    // Stored with "." as the separator: the comma is read as the current culture's
                    // decimal separator, so "1,25" is parsed as 1.25 and kept as "1.25".
                    factor = double.Parse(value.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString().Replace(",",".");
                }
                catch (FormatException)
                {
                    throw new S_ComprasExcepcion("E", "El factor debe ser numérico");
                }
            }
        }

        public String Operando
        {
            get
            {
                return operando;
            }
            set
            {
                if (value.Equals("")) throw new S_ComprasExcepcion("E", "El operando no puede estar vacío");
                if (value.Length > 1) throw new S_ComprasExcepcion("E", "El operando no puede tener más de 1 carácter");
                // Stored without trimming, so a single space is a valid operando.
                operando = value;
            }
        }

        public Boolean Vigente
        {
            get
            {
                return vigente;
            }
            set
            {
                vigente = value;
            }
        }
    }
}
