using System;

namespace Obj_Compras
{
    /// <summary>
    /// Storage location data: a shelf (estante) and the container on it, each with a code, a
    /// description and an active flag.
    /// </summary>
    public class Obj_Estante
    {
        private object _CodEstante;
        private object _DescripcionEstante;
        private object _CodContenedor;
        private object _DescripcionContenedor;
        private object _EstanteVigente;
        private object _ContenedorVigente;

        #region .............................. P r o p i e d a d e s .................................

        //...................  Cod_Estante.........................

        public object Cod_Estante
        {
            get
            {
                if (_CodEstante == null)
                    return DBNull.Value;
                else
                    return _CodEstante;
            }

            set
            {
                // Five characters allow up to 99999, but short.Parse fails above 32,767 and that
                // case is reported through the generic message in the catch.
                int cant_numeros = 5;//Limite de caracteres para mostrar (Máximo 32.000)
                if (value == null)
                {
                    _CodEstante = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null") | value == DBNull.Value)
                    {
                        _CodEstante = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Equals(""))
                        {
                            throw new Util.S_Excepcion("E", "El código del estante no puede estar vacío.");
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El código del estante no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    int cod = short.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El código del estante no debe ser menor que cero.");
                                    }
                                    _CodEstante = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El código del estante debe ser numérico, entero y menor a 32000");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  Descripcion_Estante.........................

        public object Descripcion_Estante
        {
            get
            {
                if (_DescripcionEstante == null)
                    return DBNull.Value;
                else
                    return _DescripcionEstante;
            }

            set
            {
                int cantMax = 100;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _DescripcionEstante = DBNull.Value;
                }
                else
                {
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _DescripcionEstante = DBNull.Value;
                    }
                    else
                    {
                        // A description is required once given: "" is rejected, while null and
                        // "null" are stored as DBNull.
                        if (value.ToString().Trim().Equals("")) //Si el valor que se intenta ingresar es vacío, lanza una excepción
                        {                    //informando que la descipción del estante no puede estar vacía. 
                            throw new Util.S_Excepcion("E", "La descripción del estante no puede estar vacía.");
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "La descripción del estante no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _DescripcionEstante = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  Cod_Contenedor.........................

        public object Cod_Contenedor
        {
            get
            {
                if (_CodContenedor == null)
                    return DBNull.Value;
                else
                    return _CodContenedor;
            }

            set
            {
                int cant_numeros = 5;//Limite de caracteres para mostrar (Máximo 32.000)
                if (value == null)
                {
                    _CodContenedor = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null") | value == DBNull.Value)
                    {
                        _CodContenedor = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Equals(""))
                        {
                            throw new Util.S_Excepcion("E", "El código del contenedor no puede estar vacío.");
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El código del contenedor no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    // Same short range and catch behaviour as Cod_Estante.
                                    int cod = short.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El código del contenedor no debe ser menor que cero.");
                                    }
                                    _CodContenedor = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El código del contenedor debe ser numérico, entero y menor a 32000");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  Descripcion_Contendor.........................

        public object Descripcion_Contenedor
        {
            get
            {
                if (_DescripcionContenedor == null)
                    return DBNull.Value;
                else
                    return _DescripcionContenedor;
            }

            set
            {
                int cantMax = 100;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _DescripcionContenedor = DBNull.Value;
                }
                else
                {
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _DescripcionContenedor = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Trim().Equals("")) //Si el valor que se intenta ingresar es vacío, lanza una excepción
                        {                    //informando que la descipción del contenedor no puede estar vacía. 
                            throw new Util.S_Excepcion("E", "La descripción del contenedor no puede estar vacía.");
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "La descripción del contenedor no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _DescripcionContenedor = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  Vigente_Estante (ComboBox).........................     
        public object Vigente_Estante
        {
            get
            {
                if (_EstanteVigente == null)
                    return DBNull.Value;
                else
                    return _EstanteVigente;
            }

            set
            {


                // The text must be "True" or "False"; anything else, including "" or DBNull,
                // raises the format message.
                if (value == null)
                {//Si el dato viene en blanco lo deja como null
                    _EstanteVigente = DBNull.Value;
                }
                else
                {
                    try
                    {
                        _EstanteVigente = bool.Parse(value.ToString());
                        //Si se llega a producir un error al momento de asignar un valor este lanza una excepción, esto significa que el formato es incorrecto. 
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El formato de el indicador de vigencia del estante es incorrecto.");
                    }
                }
            }
        }

        //...................  Vigente_Contenedor (ComboBox).........................     
        public object Vigente_Contenedor
        {
            get
            {
                if (_ContenedorVigente == null)
                    return DBNull.Value;
                else
                    return _ContenedorVigente;
            }

            set
            {
               

                if (value == null)
                {//Si el dato viene en blanco lo deja como null
                    _ContenedorVigente = DBNull.Value;
                }
                else
                {
                    try
                    {
                        _ContenedorVigente = bool.Parse(value.ToString());
                        //Si se llega a producir un error al momento de asignar un valor este lanza una excepción, esto significa que el formato es incorrecto. 
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El formato de el indicador de vigencia del contenedor es incorrecto.");
                    }
                }
            }
        }

        #endregion
    }
}
