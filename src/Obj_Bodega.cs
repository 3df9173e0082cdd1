/*
 * Holds a warehouse description that accepts any object and stores an absent value as DBNull.
 * Empty or overlong text is rejected through S_Excepcion.
 */
using System;

namespace Obj_Compras
{
    /// <summary>
    /// Bodega (almacén) donde se ingresan las mercaderías.
    /// </summary>
    public class Obj_Bodega
    {
        /// <summary>
        /// Stays null until the setter runs; the getter reports that state as DBNull.
        /// </summary>
        private object _Descripcion;

        #region .............................. P r o p i e d a d e s .................................

        //...................  Descripcion.........................

        public object Descripcion
        {
            get
            {
                if (_Descripcion == null)
                    return DBNull.Value;
                else
                    return _Descripcion;
            }

            set
            {
                // The length is measured before trimming, so 101 characters that include outer
                // spaces are still rejected.
                int cantMax = 100;//Largo en caracteres del campo que permite el ingreso de texto libre.
                // Null, the text "null" and DBNull all clear the value; only a string equal to ""
                // is rejected as empty.
                if (value == null)
                    _Descripcion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Descripcion = DBNull.Value;
                else if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La descripción de la bodega no puede estar vacía.");
                else if (value.ToString().Length > cantMax)
                    throw new Util.S_Excepcion("E", "La descripción de la bodega no puede tener más de " + cantMax + " carácteres");
                else
                    _Descripcion = value.ToString().Trim();
            }
        }

        #endregion
    }
}
