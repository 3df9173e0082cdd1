using System;
using Obj_Compras;

namespace Util
{
    /// <summary>
    /// Excepción de las utilidades: es la misma S_ComprasExcepcion bajo otro nombre, y muestra su
    /// MessageBox al construirse.
    /// </summary>
    public class S_Excepcion : S_ComprasExcepcion
    {
        /// <summary>
        /// Clase que desencadena una excepción, además, muestra un MessageBox con el mensaje que se desea mostrar.
        /// </summary>
        /// <param name="tipo">El tipo de excepción: (E)rror, (I)nformación, (A)dvertencia</param>
        /// <param name="mensaje">El mensaje</param>
        public S_Excepcion(string tipo, string mensaje) : base(tipo, mensaje)
        {
        }
    }
}
