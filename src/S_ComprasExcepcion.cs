using System;
using System.Windows.Forms;

namespace Obj_Compras
{
    /// <summary>
    /// Exception that shows its message box when it is constructed, before it is thrown or caught.
    /// Message holds mensaje.
    /// </summary>
    public class S_ComprasExcepcion : Exception
    {
        /// <summary>
        /// Clase que desencadena una excepción, además, muestra un MessageBox con el mensaje que se desea mostrar.
        /// </summary>
        /// <param name="tipo">El tipo de excepción: (E)rror, (I)nformación, (A)dvertencia</param>
        /// <param name="mensaje">El mensaje</param>
        public S_ComprasExcepcion(string tipo, string mensaje) : base(mensaje)
        {
            Mensaje(tipo,mensaje,"");
        }

        /// <summary>
        /// Clase que desencadena una excepción, además, muestra un MessageBox con el mensaje que se desea mostrar.
        /// </summary>
        /// <param name="tipo">El tipo de excepción: (E)rror, (I)nformación, (A)dvertencia</param>
        /// <param name="mensaje">El mensaje</param>
        /// <param name="titulo">Titulo de la ventana</param>
        public S_ComprasExcepcion(string tipo, string mensaje, string titulo) : base(mensaje)
        {
            Mensaje(tipo, mensaje,titulo);
        }

        /// <summary>
        /// Shows nothing. Useful only to reach Pregunta.
        /// </summary>
        public S_ComprasExcepcion()
        {

        }

        /// <summary>
        /// Types other than "E", "I" or "A" show no dialog, and the comparison is case-sensitive.
        /// An empty or null title falls back to a default for each type.
        /// </summary>
        void Mensaje(string tipo, string mensaje, string titulo)
        {
            if (tipo.Equals("E"))
            {
                if (titulo == null || titulo.Equals("")) titulo = "Error";
                MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else if (tipo.Equals("I"))
            {
                if (titulo == null || titulo.Equals("")) titulo = "Información";
                MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (tipo.Equals("A"))
            {
                if (titulo == null || titulo.Equals("")) titulo = "Advertencia";
                MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }

        /// <summary>
        /// Captura la respuesta de una pregunta
        /// </summary>
        /// <param name="mensaje">Mensaje a desplegar</param>
        /// <param name="titulo">Título</param>
        /// <returns>La respuesta al cuadro de diálogo</returns>
        public DialogResult Pregunta(string mensaje, string titulo)
        {
            // Blocks until the user answers. Only Yes or No can be returned.
            if (titulo == null || titulo.Equals("")) titulo = "Pregunta";
            return MessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        }
    }
}
