using System;
using System.Linq;

namespace Obj_Compras
{
    /// <summary>
    /// Data object for an electronic tax document (DTE) submission. The XML payload is kept as
    /// given, and the two XML properties add or remove the ISO-8859-1 declaration on read.
    /// </summary>
    public class Obj_EnvioDTE
    {
        private object _CodEnvioDTE;
        private object _Vigente;
        private object _FechaEnvio;
        private object _EnvioDTEXML;

        private object _RutEmisor;
        private object _RutEnvia;
        private object _RutReceptor;
        private object _FechaResolucion;
        private object _NumeroResolucion;
        private object _IDEnvioDTE;
        private object _Digest;
        private object _NombreArchivo;

        private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        #region .............................. P r o p i e d a d e s .................................

        //...................  CodEnvioDTE.........................

        public object CodEnvioDTE
        {
            get
            {
                if (_CodEnvioDTE == null)
                    return DBNull.Value;
                else
                    return _CodEnvioDTE;
            }

            set
            {
                int cant_numeros = 18;
                if (value == null)
                {
                    _CodEnvioDTE = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))
                    {
                        _CodEnvioDTE = DBNull.Value;
                    }
                    else
                    {
                        // Empty is rejected, but null or "null" is stored as DBNull, so a new
                        // submission can leave the code unset.
                        if (value.ToString().Equals(""))
                        {
                            throw new Util.S_Excepcion("E", "El código de envío no puede estar vacío.");
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El código de envío no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    Int64 cod = Int64.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El código de envío no debe ser menor que cero.");
                                    }
                                    _CodEnvioDTE = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El código de envío debe ser numérico y entero.");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  IDEnvioDTE.........................

        public object IDEnvioDTE
        {
            get
            {
                if (_IDEnvioDTE == null)
                    return DBNull.Value;
                else
                    return _IDEnvioDTE;
            }

            set
            {
                int cantMax = 80;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _IDEnvioDTE = DBNull.Value;
                }
                else
                {
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _IDEnvioDTE = DBNull.Value;
                    }
                    else
                    {
                        if (value.Equals("")) //Si el valor que se intenta ingresar es vacío, se captura y se establece
                        {                    //el valor DBNull.
                            _IDEnvioDTE = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "El ID del envioDTE no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _IDEnvioDTE = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  Digest.........................

        public object Digest
        {
            get
            {
                if (_Digest == null)
                    return DBNull.Value;
                else
                    return _Digest;
            }

            set
            {
                int cantMax = 30;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _Digest = DBNull.Value;
                }
                else
                {
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _Digest = DBNull.Value;
                    }
                    else
                    {
                        if (value.Equals("")) //Si el valor que se intenta ingresar es vacío, se captura y se establece
                        {                    //el valor DBNull.
                            _Digest = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "El digest del envioDTE no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _Digest = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  NombreArchivo.........................

        public object NombreArchivo
        {
            get
            {
                if (_NombreArchivo == null)
                    return DBNull.Value;
                else
                    return _NombreArchivo;
            }

            set
            {
                int cantMax = 80;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _NombreArchivo = DBNull.Value;
                }
                else
                {
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _NombreArchivo = DBNull.Value;
                    }
                    else
                    {
                        // The file name is required: an empty string is rejected, while null or
                        // "null" still becomes DBNull.
                        if (value.Equals("")) //Si el valor que se intenta ingresar es vacío, lanza una excepción
                        {                    //informando que el Nombre del archivo no puede estar vacío. 
                            throw new Util.S_Excepcion("E", "El nombre del archivo del envio DTE no puede estar vacío.");
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "El nombre del archivo del envio DTE no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _NombreArchivo = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  RutEmisor.........................

        public object RutEmisor
        {
            get
            {
                if (_RutEmisor == null)
                    _RutEmisor = DBNull.Value;
                return _RutEmisor;
            }

            // The three RUT setters store whatever is passed, with no format or length check.
            set
            {
                _RutEmisor = value;

            }
        }

        //...................  RutEnvia.........................

        public object RutEnvia
        {
            get
            {
                if (_RutEnvia == null)
                    _RutEnvia = DBNull.Value;
                return _RutEnvia;
            }

            set
            {
                _RutEnvia = value;

            }
        }

        //...................  RutReceptor.........................

        public object RutReceptor
        {
            get
            {
                if (_RutReceptor == null)
                    _RutReceptor = DBNull.Value;
                return _RutReceptor;
            }

            set
            {
                _RutReceptor = value;

            }
        }

        //...................  FechaResolucion.........................

        public object FechaResolucion
        {
            get
            {
                if (_FechaResolucion == null)
                    return DBNull.Value;
                else
                    return _FechaResolucion;
            }

            set
            {
                //Si el dato viene en blanco lo deja como null                    
                if (value == null)
                {
                    _FechaResolucion = DBNull.Value;
                }
                else
                {
                    // value.Equals("") only matches an empty string object; other empty values go
                    // on to DateTime.Parse.
                    if (value.Equals(""))
                    {
                        _FechaResolucion = DBNull.Value;
                    }
                    else
                    {
                        if (value.Equals(DBNull.Value) | value.Equals("null"))
                        {
                            _FechaResolucion = DBNull.Value;
                        }
                        else
                        {
                            try
                            {   //si el formato de la fecha es correcto la deja en ese formato.
                                _FechaResolucion = DateTime.Parse(value.ToString());
                            }
                            catch
                            {//En el caso que se produzca una excepción significa que el formato de fecha es incorrecto
                                //se le muestra el siguiente mensaje al usuario.
                                throw new Util.S_Excepcion("E", "La fecha de la resolucion del SII debe estar en formato dd-mm-aaaa");
                            }
                        }
                    }
                }

            }
        }

        //...................  NumeroResolucion.........................

        public object NumeroResolucion
        {
            get
            {
                if (_NumeroResolucion == null)
                    return DBNull.Value;
                else
                    return _NumeroResolucion;
            }

            set
            {
                int cant_numeros = 9;//La cantidad de números no puede sobrepasar de de los 2147 millones
                if (value == null)
                {
                    _NumeroResolucion = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))
                    {
                        _NumeroResolucion = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Equals(""))
                        {
                            _NumeroResolucion = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El número de la resolucion del SII no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    int cod = int.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El número de la resolucion del SII no debe ser menor que cero.");
                                    }
                                    _NumeroResolucion = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El número de la resolucion del SII debe ser numérico, entero y menor a 2147 millones");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  FechaEnvio.........................

        public object FechaEnvio
        {
            get
            {
                if (_FechaEnvio == null)
                    return DBNull.Value;
                else
                    return _FechaEnvio;
            }

            set
            {
                // Turns an ISO timestamp such as "2000-01-02T10:30:00" into "2000-01-02 10:30:00"
                // before parsing. DBNull is left as it is, so the DBNull test below stores it.
                if (value != null && value != DBNull.Value)
                    value = value.ToString().Replace("T", " ");

                if (value == null)
                {
                    _FechaEnvio = DBNull.Value;
                }
                else
                {
                    if (value.Equals(""))
                    {
                        throw new Util.S_Excepcion("E", "La fecha de envío del DTE no puede estar vacío.");
                    }
                    else
                    {
                        if (value.Equals(DBNull.Value) | value.Equals("null"))
                        {
                            _FechaEnvio = DBNull.Value;
                        }
                        else
                        {
                            try
                            {   //si el formato de la fecha es correcto la deja en ese formato.
                                _FechaEnvio = DateTime.Parse(value.ToString());
                            }
                            catch
                            {//En el caso que se produzca una excepción significa que el formato de fecha es incorrecto
                                //se le muestra el siguiente mensaje al usuario.
                                throw new Util.S_Excepcion("E", "La fecha de envío del DTE debe estar en formato dd-mm-aaaa");
                            }
                        }
                    }
                }

            }
        }

        //...................  EnvioDTEXML.........................

        public object EnvioDTEXML
        {
            // Prepends the XML declaration on first read when it has none and keeps the result
            // in the field, so later reads return the same text. Reading before any value has been
            // set returns DBNull.
            get
            {
                if (_EnvioDTEXML == null) return DBNull.Value;
                if (!_EnvioDTEXML.ToString().Contains("<?xml "))
                    _EnvioDTEXML = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + _EnvioDTEXML.ToString();
                return _EnvioDTEXML;
            }
            set
            {                
                _EnvioDTEXML = value;
             
            }
        }

        //...................  EnvioDTEXML_SinDeclaracion.........................

        public object EnvioDTEXML_SinDeclaracion
        {
            // The three branches: no XML and no code means nothing was loaded, so it throws; no
            // XML but a code means the stored XML was null, so DBNull is returned; otherwise the
            // declaration is removed.
            get
            {
                //Si el campo está en null y Cod_Envio es null significa que no se ha establecido
                //por lo tanto lanza una excepción
                if (_EnvioDTEXML == null && (CodEnvioDTE == DBNull.Value))
                {
                    throw new Util.S_Excepcion("E", "Error al obtener el Envio XML, debe establecer el valor de EnvioDTE antes de continuar");
                }
                else
                {
                    //Si el campo está en null y Cod_Envio es distinto de null significa que ha dejado en null
                    //por lo tanto retorna el valor de DBNull
                    if (_EnvioDTEXML == null && !(CodEnvioDTE == DBNull.Value))
                    {
                        return DBNull.Value;
                    }
                    else
                    {
                        // Only the exact declaration text with double quotes is removed; other
                        // spellings of it are returned unchanged.
                        if (_EnvioDTEXML.ToString().Contains("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>"))
                            return _EnvioDTEXML.ToString().Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "");
                        else
                        return _EnvioDTEXML;
                    }
                }
            }          
        }

        //...................  Vigente (ComboBox).........................

        public object Vigente
        {
            get
            {
                if (_Vigente == null)
                    return DBNull.Value;
                else
                    return _Vigente;
            }

            set
            {                

                if (value == null | value == DBNull.Value)
                {//Si el dato viene en blanco lo deja como null
                    _Vigente = DBNull.Value;
                }
                else
                {
                    // Accepts only "True" or "False" in any letter case.
                    try
                    {
                        _Vigente = bool.Parse(value.ToString());

                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El formato de la vigencia del envio DTE es incorrecto.");
                    }
                }
            }
        }


        #endregion
    }
}
