using System;

namespace Util
{
    /// <summary>
    /// Validación del rut chileno por el módulo 11.
    /// </summary>
    public class S_Rut
    {
        /// <summary>
        /// Valida el dígito verificador de un rut.
        /// </summary>
        /// <param name="rut">Cuerpo y dígito verificador juntos ("123456785") o separados por un guión ("12345678-5")</param>
        /// <returns>true si el dígito verificador es correcto</returns>
        public bool Validar(string rut)
        {
            if (rut == null) return false;
            rut = rut.Replace("-", "").Trim().ToUpper();
            if (rut.Length < 2) return false;
            string cuerpo = rut.Substring(0, rut.Length - 1);
            char dv = rut[rut.Length - 1];
            int suma = 0, factor = 2;
            for (int i = cuerpo.Length - 1; i >= 0; i--)
            {
                if (!char.IsDigit(cuerpo[i])) return false;
                suma += (cuerpo[i] - '0') * factor;
                factor = factor == 7 ? 2 : factor + 1;
            }
            int resto = 11 - suma % 11;
            char esperado = resto == 11 ? '0' : resto == 10 ? 'K' : (char)('0' + resto);
            return dv == esperado;
        }
    }
}
