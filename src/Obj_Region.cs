using System;

namespace Obj_Compras
{
    /// <summary>
    /// Region record. Unlike the other records, it uses String fields and throws on null or empty
    /// input instead of storing DBNull.
    /// </summary>
    public class Obj_Region
    {
        private String cod_region;
        public String Cod_Region
        {
            get { return cod_region; }
            set
            {
                if (value == null || value.Equals("")) throw new S_ComprasExcepcion("E", "El código de la región no puede estar vacío");
                try
                {
                    // The value is parsed as a short and stored back as text, so "007" becomes
                    // "7". Input outside the range −32768 to 32767, or non-numeric input, lands in
                    // the catch. A negative code is rejected before it is stored.
                    if (short.Parse(value) < 0) throw new S_ComprasExcepcion("E", "El código debe ser mayor que cero");
                    cod_region = short.Parse(value).ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw new S_ComprasExcepcion("E", "El código de la región debe ser numérico y menor que 32767");
                }
            }
        }

        private String region;
        public String Region
        {
            // Returns the text in upper case. It throws NullReferenceException if Region was never
            // set.
            get { return region.ToUpper(); }
            set
            {
                if (value == null || value.Equals("")) throw new S_ComprasExcepcion("E", "La región no debe estar vacía");
                if (value.Length > 50) throw new S_ComprasExcepcion("E", "La región no debe tener más de 50 carácteres");
                // Single quotes are doubled for use in SQL string literals, so "O'Higgins" is
                // stored as "O''Higgins". The 50-character limit is checked before this doubling
                // and before Trim.
                region = value.Replace("'", "''").Trim();
            }
        }
    }
}
