using System;

namespace Util
{
    /// <summary>
    /// Utilidades de fechas.
    /// </summary>
    public class Utilidades
    {
        /// <summary>
        /// Primer día del mes de la fecha.
        /// </summary>
        /// <param name="fecha">La fecha</param>
        /// <returns>El primer día de ese mes</returns>
        public static DateTime getPrimerDiadelMes(DateTime fecha)
        {
            return new DateTime(fecha.Year, fecha.Month, 1);
        }
    }
}
