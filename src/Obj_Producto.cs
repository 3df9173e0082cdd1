/*
 * Turns loose input, usually text, into validated values for a single product record. Each
 * object-typed property setter maps a missing value to DBNull.Value, or checks and converts the
 * input into a trimmed string, a boxed int, a decimal, a DateTime or a bool. Setters of required
 * fields share the permiteValoresVacios flag fixed at construction, which decides whether empty
 * text is stored as DBNull or rejected. The decimal setters share separador, read at construction,
 * to normalise decimal marks. A failed set throws Exception or Util.S_Excepcion with a Spanish
 * message and leaves the previously stored value in place. Getters never hand back a null
 * reference.
 */
using System;

namespace Obj_Compras
{
    /// <summary>
    /// Every property except Vigente is typed object. Its getter returns DBNull.Value for an unset
    /// field, or false for the four flag properties, so a caller can pass any property straight on
    /// without a null check. Values are only ever written through the validating setters, and each
    /// setter is independent of the others. Setting properties in any order gives the same result,
    /// apart from the shared construction-time state described on the fields below.
    /// </summary>
    public class Obj_Producto
    {
        /// <summary>
        /// Backs Vigente, which is a plain bool with no validation and defaults to false. It is
        /// separate from MaterialVigente and DerivadoVigente, which are object-typed and parsed
        /// from text.
        /// </summary>
        private bool vigente;
        private object _Marca;
        private object _Embalaje;
        /// <summary>
        /// Assigned only in the constructor. It is read by the setters of Cod_Producto,
        /// Unidad_Medida, Tipo_Producto, Embalaje, UnidadesEmbalaje, CodMaterial, NombreMaterial,
        /// TipoProductoMaterial, TipoManejoMaterial, CodDerivado, NombreDerivado and
        /// TipoManejoDerivado, and it is passed on to Obj_GrupoAlimenticio. When it is true, an
        /// empty string stores DBNull. When it is false, an empty string throws. Every other setter
        /// ignores it.
        /// </summary>
        private bool permiteValoresVacios;
        private object _UnidadesEmbalaje;
        private object _Tipo_Producto;
        private object _Cod_Producto;
        private object _Unidad_Medida;
        private object _Producto;
        private object _Descripcion;
        private object _Tamano;
        private object _Medida_Popular;
        private object _Impuesto;
        private object _Peso_Bruto;
        private object _Precio;
        private object _FechaPrecio;
        private object _CodCookChill;
        private object _Merma;
        private object _CodMaterial;
        private object _NombreMaterial;
        private object _DescripciónMaterial;
        private object _Sinonimo1Material;
        private object _Sinonimo2Material;
        private object _TipoProductoMaterial;
        private object _MaterialEsAlimento;
        private object _MaterialVigente;
        private object _CodDerivado;
        private object _NombreDerivado;
        private object _DescripciónDerivado;
        private object _Sinonimo1Derivado;
        private object _Sinonimo2Derivado;
        private object _TipoProductoDerivado;
        private object _DerivadoEsAlimento;
        private object _DerivadoVigente;
        private object _ImpuestoMaterial;
        private object _ImpuestoDerivado;
        private object _PrecioGranel;
        private object _CantidadGranel;
        private object _URLInfoNutricionalMaterial;
        private object _URLInfoNutricionalDerivado;
        private object _TipoManejoMaterial;
        private object _TipoManejoDerivado;
        private object _CodGrupo;
        private object _CodSubgrupo;
        /// <summary>
        /// Read once, from the culture of the thread that constructs the object. Every decimal
        /// setter rewrites each non-digit character to this separator and then splits on it.
        /// decimal.Parse in those setters reads the culture in effect at the time of the set, so
        /// that culture must use the same separator. For example, in a culture with a comma
        /// separator, "12.5" becomes "12,5" and parses as twelve and a half.
        /// </summary>
        private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        // El parámetro indica si el objeto permite valores vacios
        //o nulos en campos obligatorios.
        //Esto para permitir la actualización parcial de registros
        public Obj_Producto(bool permiteValoresVacios)
        {
            // The flag is fixed here, before any setter can run. No member changes it later, so a
            // single instance cannot switch between partial-update and full validation.
            this.permiteValoresVacios = permiteValoresVacios;
        }

        /// <summary>
        /// Required integer code of the product, stored as a boxed int. Empty text is governed by
        /// permiteValoresVacios.
        /// </summary>
        public object Cod_Producto
        {
            get
            {
                // Replacing null on first read makes an untouched property read as DBNull.Value.
                // From then on the field itself also holds DBNull.Value. The other getters follow
                // the same pattern.
                if (_Cod_Producto == null)
                    _Cod_Producto = DBNull.Value;

                return _Cod_Producto;
            }
            set
            {
                // Limits the digit count of the parsed number, not the length of the input text.
                // "000123" parses to 123, which has three digits, so it passes and is stored
                // without its leading zeros.
                int maxLength = 9;
                if (value == null)
                    _Cod_Producto = DBNull.Value;
                else if (value.ToString() == "null" | value == DBNull.Value)
                    _Cod_Producto = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _Cod_Producto = DBNull.Value;
                else
                {
                    // Inside this branch, empty text can only arrive when the flag is false,
                    // because the branch above already took the true case. This check therefore
                    // throws exactly for an empty string on a full-validation object.
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El código del producto no puede estar vacío.");

                    int num = 0;
                    // int.TryParse uses the current culture and integer style. "12.0", "abc" and
                    // anything above Int32.MaxValue fail here, and all three get the same message.
                    if (!int.TryParse(value.ToString().Trim(), out num))
                        throw new Exception("El código del producto debe ser numérico, entero y menor a 2147 millones");

                    // Zero passes this check. Only values below zero, for example "-5", are
                    // rejected.
                    if (num < 0)
                        throw new Exception("El código del producto no debe ser menor que cero.");

                    // For example, 1234567890 fits in an int but has ten digits, so it is
                    // rejected. This makes 999999999 the largest code accepted.
                    if (num.ToString().Length > maxLength)
                        throw new Exception("El código del producto no puede tener más de " + maxLength.ToString() + " dígitos.");

                    // The parsed int is stored, not the input text, so a caller reading the
                    // property back gets a boxed int.
                    _Cod_Producto = num;
                }
            }
        }

        /// <summary>
        /// Text field of at most 20 characters.
        /// </summary>
        public object Unidad_Medida
        {
            get
            {
                if (_Unidad_Medida == null)
                    _Unidad_Medida = DBNull.Value;

                return _Unidad_Medida;
            }
            set
            {
                // Required only when permiteValoresVacios is false. When the flag is true, empty
                // text becomes DBNull.
                int maxLength = 20;
                if (value == null)
                    _Unidad_Medida = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Unidad_Medida = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _Unidad_Medida = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("La unidad de medida no puede estar vacía.");
                    
                    // The length is measured before trimming, so surrounding spaces count toward
                    // the limit. A 21-character input that has one trailing space is rejected even
                    // though only 20 characters would be stored.
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La unidad de medida no puede tener más de " + maxLength.ToString() + " carácteres");

                    // Only a zero-length string counts as empty above. Text made only of spaces
                    // passes every check and is stored here as an empty string after trimming.
                    _Unidad_Medida = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional despite being the product name. Empty text always becomes DBNull, whatever
        /// permiteValoresVacios says. The extra brace block inside the setter has no effect on
        /// scope or flow.
        /// </summary>
        public object Producto
        {
            get
            {
                if (_Producto == null)
                    _Producto = DBNull.Value;

                return _Producto;
            }
            set
            {
                int maxLength = 100;
                {
                    if (value == null)
                        _Producto = DBNull.Value;
                    else if (value.ToString().Equals("null") | value == DBNull.Value)
                        _Producto = DBNull.Value;
                    else if (value.ToString() == string.Empty)
                        _Producto = DBNull.Value;
                    else
                    {
                        // At most 100 characters, measured before trimming, as in the other text
                        // setters.
                        if (value.ToString().Length > maxLength)
                            throw new Exception("El nombre del producto no puede tener más de " + maxLength.ToString() + " carácteres");

                        // Stored trimmed. The value written is always a string, even when the
                        // caller passed a non-string object, because ToString is applied first.
                        _Producto = value.ToString().Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of at most 50 characters. Empty text becomes DBNull regardless of the
        /// flag.
        /// </summary>
        public object Descripcion
        {
            get
            {
                if (_Descripcion == null)
                    _Descripcion = DBNull.Value;

                return _Descripcion;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _Descripcion = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Descripcion = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Descripcion = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La descripción del producto no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Descripcion = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required text of at most 20 characters. It follows the same empty-text rule as
        /// Unidad_Medida, driven by permiteValoresVacios.
        /// </summary>
        public object Tipo_Producto
        {
            get
            {
                if (_Tipo_Producto == null)
                    _Tipo_Producto = DBNull.Value;

                return _Tipo_Producto;
            }
            set
            {
                int maxLength = 20;
                if (value == null)
                    _Tipo_Producto = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Tipo_Producto = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _Tipo_Producto = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El tipo de producto no puede estar vacío.");
                    
                    if (value.ToString().Length > maxLength)
                        throw new Exception("El tipo de producto no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Tipo_Producto = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required text of at most 20 characters. Unlike most setters in this class, it reports
        /// failures with Util.S_Excepcion instead of Exception, so a caller catching by exception
        /// type must handle both kinds.
        /// </summary>
        public object Embalaje
        {
            get
            {
                if (_Embalaje == null)
                    _Embalaje = DBNull.Value;

                return _Embalaje;
            }
            set
            {
                int maxLength = 20;
                if (value == null)
                    _Embalaje = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Embalaje = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _Embalaje = DBNull.Value;
                else
                {
                    // Empty text reaches this point only when permiteValoresVacios is false.
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Util.S_Excepcion("E", "El embalaje no puede estar vacío.");
                    
                    if (value.ToString().Length > maxLength)
                        throw new Util.S_Excepcion("E", "El embalaje no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Embalaje = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required whole number of at least one, stored as a boxed int. Like Embalaje, it throws
        /// Util.S_Excepcion.
        /// </summary>
        public object UnidadesEmbalaje
        {
            get
            {
                if (_UnidadesEmbalaje == null)
                    _UnidadesEmbalaje = DBNull.Value;

                return _UnidadesEmbalaje;
            }
            set
            {
                int maxLength = 9;
                if (value == null)
                    _UnidadesEmbalaje = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _UnidadesEmbalaje = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _UnidadesEmbalaje = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Util.S_Excepcion("E", "Las unidades por embalaje no puede estar vacías.");

                    int num = 0;
                    // Parsing follows the same rules as Cod_Producto, so decimal text such as
                    // "2.5" is rejected here instead of being rounded.
                    if (!int.TryParse(value.ToString().Trim(), out num))
                        throw new Util.S_Excepcion("E", "Las unidades por embalaje debe ser numéricas, enteras y menor a 2147 millones");

                    // The lower bound here is one, not zero as for the codes. For example, "0"
                    // throws, while "12" is stored as 12.
                    if (num < 1)
                        throw new Util.S_Excepcion("E", "Las unidades por embalaje no debe ser menor que uno.");
                    
                    // With values of at least one, this check rejects anything from 1000000000 up,
                    // since those have ten digits.
                    if (num.ToString().Length > maxLength)
                        throw new Util.S_Excepcion("E", "Las unidades por embalaje no puede tener más de " + maxLength.ToString() + " dígitos.");

                    _UnidadesEmbalaje = num;
                }
            }
        }

        /// <summary>
        /// Optional decimal with at most 16 integer digits and 2 decimal places. Empty text always
        /// becomes DBNull. The steps below are shared by every decimal setter in the class and
        /// differ only in the limits and messages.
        /// </summary>
        public object PrecioGranel
        {
            get
            {
                if (_PrecioGranel == null)
                    _PrecioGranel = DBNull.Value;

                return _PrecioGranel;
            }
            set
            {
                // Both counters start at zero, so input with nothing before the separator, such as
                // ",5", counts as zero integer digits and passes the integer check.
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 16; //16,2 = 18 posiciones dentro del SGA
                int decPartMax = 2;

                string intMsgLengthError = "El precio granel no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El precio granel no puede tener más de " + decPartMax.ToString() + " decimales"; 
                string msgFormatError = "El precio granel debe ser numérico."; 
                string msgNegativeNumberError = "El precio granel no puede ser menor que cero.";
 
                if (value == null)
                    _PrecioGranel = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _PrecioGranel = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _PrecioGranel = DBNull.Value;
                else
                {
                    // Trimming comes first so that a sign preceded by spaces is still seen by
                    // StartsWith.
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        // Replace removes every hyphen in the text, not just the leading one. The
                        // sign is kept apart in negativeSymbol so that the rewrite below does not
                        // turn it into a decimal mark.
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    // Split always returns at least one element, so array[0] exists even for input
                    // without a separator. In a comma culture, "1234,5" gives ["1234","5"]: four
                    // integer digits and one decimal digit.
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    // Only the second piece is measured. Input with thousands marks, such as
                    // "1.234,56" in a comma culture, first becomes "1,234,56" and splits into
                    // ["1","234","56"]. The three-digit second piece then exceeds the two-decimal
                    // limit and throws.
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    // The length limits are checked before parsing. Overlong text is therefore
                    // reported with the length message, even if it would also fail to parse.
                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);                        
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        // The sign is re-attached before parsing. Text with no digits, such as
                        // "abc", has become ",,," by this point and fails here with a
                        // FormatException.
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        // Only a non-negative decimal reaches the field. For example, "-5" is
                        // stripped to "5", parsed back as -5, and rejected by the check above.
                        _PrecioGranel = dec;
                    }
                    catch (FormatException)
                    {
                        // Only FormatException is translated. The negative-value Exception raised
                        // inside the try block is a different type, so it passes through this
                        // handler unchanged.
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional decimal with at most 8 integer digits and 2 decimal places, parsed with the
        /// same steps as PrecioGranel. For example, "123456789" has nine integer digits and is
        /// rejected.
        /// </summary>
        public object CantidadGranel
        {
            get
            {
                if (_CantidadGranel == null)
                    _CantidadGranel = DBNull.Value;

                return _CantidadGranel;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 8; //8,2 = 10 posiciones dentro del SGA
                int decPartMax = 2;

                string intMsgLengthError = "La cantidad granel de producto no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "La cantidad granel de producto no puede tener más de " + decPartMax.ToString() + " decimales";
                string msgFormatError = "La cantidad granel de producto debe ser numérica.";
                string msgNegativeNumberError = "La cantidad granel de producto no puede ser menor que cero.";

                if (value == null)
                    _CantidadGranel = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _CantidadGranel = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _CantidadGranel = DBNull.Value;
                else
                {
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    // The limits are checked after the separator rewrite, so an inner space counts
                    // as a separator. In a period culture, "1 000" becomes "1.000", which has
                    // three decimal digits and fails here.
                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _CantidadGranel = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional non-negative decimal with at most 2 integer digits and 6 decimal places.
        /// "0.125" passes, while "100" has three integer digits and throws, so every accepted value
        /// is below one hundred.
        /// </summary>
        public object Merma
        {
            get
            {
                if (_Merma == null)
                    _Merma = DBNull.Value;

                return _Merma;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 2; //2,6 = 8 posiciones dentro del SGA
                int decPartMax = 6;

                string intMsgLengthError = "La merma no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "La merma no puede tener más de " + decPartMax.ToString() + " decimales";
                string msgFormatError = "La merma debe ser numérica.";
                string msgNegativeNumberError = "La merma no puede ser menor que cero.";

                if (value == null)
                    _Merma = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Merma = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Merma = DBNull.Value;
                else
                {
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    // Six decimal places are allowed here, compared with two for the prices.
                    // "0.1234567" has seven and is rejected.
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        // Input such as "1.2.3" passes both length checks, since only "1" and "2"
                        // are measured. It is rejected here instead, because decimal.Parse fails
                        // on more than one separator and the handler maps that to the format
                        // message.
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _Merma = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional decimal with at most 6 integer digits and 4 decimal places. Unlike the other
        /// decimal fields, it rejects empty text outright, whatever permiteValoresVacios says.
        /// Null, "null" and DBNull still store DBNull.
        /// </summary>
        public object Tamano
        {
            get
            {
                if (_Tamano == null)
                    _Tamano = DBNull.Value;

                return _Tamano;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 6; //6,4 = 10 posiciones dentro del SGA
                int decPartMax = 4;

                string blankMsgError = "El tamaño del producto no puede estar vacío.";
                string intMsgLengthError = "El tamaño del producto no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El tamaño del producto no puede tener más de " + decPartMax.ToString() + " decimales";
                string msgFormatError = "El tamaño del producto debe ser numérico.";
                string msgNegativeNumberError = "El tamaño del producto no puede ser menor que cero.";

                if (value == null)
                    _Tamano = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Tamano = DBNull.Value;
                else
                {
                    // This compares the untrimmed text, so "   " does not throw here. After
                    // trimming it becomes "", splits into [""], passes the length checks, and then
                    // fails in decimal.Parse with the format message.
                    if (value.ToString() == string.Empty)
                        throw new Exception(blankMsgError); 
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    // With six integer digits allowed, 999999.9999 is the largest value that can
                    // pass both checks.
                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos
                        if (dec < 0) throw new Exception(msgNegativeNumberError);
                        
                        _Tamano = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of at most 10 characters. Empty text becomes DBNull regardless of the
        /// flag.
        /// </summary>
        public object Medida_Popular
        {
            get
            {
                if (_Medida_Popular == null)
                    _Medida_Popular = DBNull.Value;

                return _Medida_Popular;
            }
            set
            {
                int maxLength = 10;
                if (value == null)
                    _Medida_Popular = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Medida_Popular = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Medida_Popular = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La medida popular no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Medida_Popular = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 100 characters. Unlike the other properties, the getter returns
        /// DBNull without storing it, so _Marca stays null until a set.
        /// </summary>
        public object Marca
        {
            get
            {
                // Only null is replaced. After any set, the field holds either DBNull or a trimmed
                // string.
                if (_Marca == null)
                    return DBNull.Value;
                else
                    return _Marca;
            }
            set
            {
                int maxLength = 100;
                if (value == null)
                    _Marca = DBNull.Value;

                else if (value.Equals("null") | value == DBNull.Value)
                    _Marca = DBNull.Value;

                else if (value.Equals(""))
                    _Marca = DBNull.Value;

                else
                {
                    // Failures here are reported with Util.S_Excepcion, as in Embalaje and
                    // UnidadesEmbalaje.
                    if (value.ToString().Length > maxLength)
                        throw new Util.S_Excepcion("E",
                            "La descripción o marca del producto no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Marca = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional non-negative decimal with at most 3 integer digits and 2 decimal places, parsed
        /// like PrecioGranel. For example, "19" and "19.5" pass, while "1000" is rejected.
        /// </summary>
        public object Impuesto
        {
            get
            {
                if (_Impuesto == null)
                    _Impuesto = DBNull.Value;

                return _Impuesto;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 3; 
                int decPartMax = 2;

                string intMsgLengthError = "El impuesto no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El impuesto no puede tener más de " + decPartMax.ToString() + " decimales"; 
                string msgFormatError = "El impuesto debe ser numérico."; 
                string msgNegativeNumberError = "El impuesto no puede ser menor que cero.";
               
                if (value == null)
                    _Impuesto = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Impuesto = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Impuesto = DBNull.Value;
                else
                {
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _Impuesto = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Simple accessor with no validation. Unset, it reads false.
        /// </summary>
        public bool Vigente
        {
            get { return vigente; }
            set { vigente = value; }
        }

        /// <summary>
        /// Optional non-negative decimal with at most 6 integer digits and 4 decimal places, parsed
        /// like PrecioGranel. Unlike Tamano, it turns empty text into DBNull instead of throwing.
        /// </summary>
        public object Peso_Bruto
        {
            get
            {
                if (_Peso_Bruto == null)
                    _Peso_Bruto = DBNull.Value;

                return _Peso_Bruto;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 6; //6,4 = 10 posiciones dentro del SGA
                int decPartMax = 4;

                string intMsgLengthError = "El peso bruto del producto no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El peso bruto del producto no puede tener más de " + decPartMax.ToString() + " decimales"; 
                string msgFormatError = "El peso bruto del producto debe ser numérico."; 
                string msgNegativeNumberError = "El peso bruto del producto no puede ser menor que cero.";

                if (value == null)
                    _Peso_Bruto = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Peso_Bruto = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Peso_Bruto = DBNull.Value;
                else
                {
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _Peso_Bruto = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional non-negative decimal with at most 8 integer digits and 2 decimal places. The
        /// largest value accepted is 99999999.99.
        /// </summary>
        public object Precio
        {
            get
            {
                if (_Precio == null)
                    _Precio = DBNull.Value;

                return _Precio;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 8;
                int decPartMax = 2;

                string intMsgLengthError = "El precio unitario no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El precio unitario no puede tener más de " + decPartMax.ToString() + " decimales"; 
                string msgFormatError = "El precio unitario debe ser numérico."; 
                string msgNegativeNumberError = "El precio unitario no puede ser menor que cero.";
 
                if (value == null)
                    _Precio = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Precio = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Precio = DBNull.Value;
                else
                {
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _Precio = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional date, stored as a DateTime.
        /// </summary>
        public object FechaPrecio
        {
            get
            {
                if (_FechaPrecio == null)
                    _FechaPrecio = DBNull.Value;

                return _FechaPrecio;
            }
            set
            {
                if (value == null)
                    _FechaPrecio = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _FechaPrecio = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _FechaPrecio = DBNull.Value;
                else
                {
                    try
                    {
                        // DateTime.Parse uses the current culture. Any text that culture can read
                        // as a date is accepted, not only the dd-mm-aaaa form named in the
                        // message.
                        _FechaPrecio = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        // The bare catch turns every parse failure into this single message and
                        // drops the original exception.
                        throw new Exception("La fecha del precio debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Optional integer code, stored as a boxed int. It is parsed and bounded like
        /// Cod_Producto, but empty text always becomes DBNull because permiteValoresVacios is not
        /// consulted.
        /// </summary>
        public object CodCookChill
        {
            get
            {
                if (_CodCookChill == null)
                    _CodCookChill = DBNull.Value;

                return _CodCookChill;
            }
            set
            {
                int maxLength = 9;
                if (value == null)
                    _CodCookChill = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _CodCookChill = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _CodCookChill = DBNull.Value;
                else
                {
                    int num = 0;
                    if (!int.TryParse(value.ToString().Trim(), out num))
                        throw new Exception("El código del producto cookchill debe ser numérico, entero y menor a 2147 millones");

                    if (num < 0)
                        throw new Exception("El código del producto cookchill no debe ser menor que cero.");

                    // For example, "1000000000" parses but has ten digits and is rejected, so the
                    // limit is 999999999.
                    if (num.ToString().Length > maxLength)
                        throw new Exception("El código del producto cookchill no puede tener más de " + maxLength.ToString() + " dígitos.");

                    _CodCookChill = num;
                }
            }
        }

        /// <summary>
        /// Required code with up to 10 integer digits, parsed by the shared decimal steps and
        /// stored as a decimal, not an int. A value such as 9999999999, which exceeds the Int32
        /// range, still fits.
        /// </summary>
        public object CodMaterial
        {
            get
            {
                if (_CodMaterial == null)
                    _CodMaterial = DBNull.Value;

                return _CodMaterial;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 10;
                // With zero decimal places allowed, any digit after the separator is rejected. For
                // example, "15.0" throws the decimals message even though its value is whole.
                int decPartMax = 0;

                string blankMsgError = "El código del producto base no puede estar vacío.";
                string intMsgLengthError = "El código del producto base no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El código del producto base no puede tener más de " + decPartMax.ToString() + " decimales";
                string msgFormatError = "El código del producto base debe ser numérico.";
                string msgNegativeNumberError = "El código del producto base no puede ser menor que cero.";

                if (value == null)
                    _CodMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _CodMaterial = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _CodMaterial = DBNull.Value;
                else
                {
                    // Empty text is rejected only for a full-validation object; with the flag
                    // true, the branch above already stored DBNull.
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception(blankMsgError);

                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        // Negative input is rejected by the check above, so the stored decimal is
                        // never below zero.
                        _CodMaterial = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Required text of at most 100 characters, driven by permiteValoresVacios. It behaves like
        /// Unidad_Medida apart from the limit.
        /// </summary>
        public object NombreMaterial
        {
            get
            {
                if (_NombreMaterial == null)
                    _NombreMaterial = DBNull.Value;

                return _NombreMaterial;
            }
            set
            {
                int maxLength = 100;
                if (value == null)
                    _NombreMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _NombreMaterial = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _NombreMaterial = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El nombre del producto base no puede estar vacío.");

                    if (value.ToString().Length > maxLength)
                        throw new Exception("El nombre del producto base no puede tener más de " + maxLength.ToString() + " carácteres");

                    _NombreMaterial = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 200 characters. Empty text becomes DBNull regardless of the
        /// flag.
        /// </summary>
        public object DescripciónMaterial
        {
            get
            {
                if (_DescripciónMaterial == null)
                    _DescripciónMaterial = DBNull.Value;

                return _DescripciónMaterial;
            }
            set
            {
                int maxLength = 200;
                if (value == null)
                    _DescripciónMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _DescripciónMaterial = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _DescripciónMaterial = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La descripción del producto base no puede tener más de " + maxLength.ToString() + " carácteres");

                    _DescripciónMaterial = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 50 characters. Empty text, null, "null" and DBNull all store
        /// DBNull.
        /// </summary>
        public object Sinonimo1Material
        {
            get
            {
                if (_Sinonimo1Material == null)
                    _Sinonimo1Material = DBNull.Value;

                return _Sinonimo1Material;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _Sinonimo1Material = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Sinonimo1Material = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Sinonimo1Material = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("El sinónimo 1 del producto base no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Sinonimo1Material = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Same rules as Sinonimo1Material: optional, at most 50 characters, stored trimmed.
        /// </summary>
        public object Sinonimo2Material
        {
            get
            {
                if (_Sinonimo2Material == null)
                    _Sinonimo2Material = DBNull.Value;

                return _Sinonimo2Material;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _Sinonimo2Material = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Sinonimo2Material = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Sinonimo2Material = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("El sinónimo 2 del producto base no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Sinonimo2Material = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required text of at most 50 characters, driven by permiteValoresVacios.
        /// </summary>
        public object TipoProductoMaterial
        {
            get
            {
                if (_TipoProductoMaterial == null)
                    _TipoProductoMaterial = DBNull.Value;

                return _TipoProductoMaterial;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _TipoProductoMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _TipoProductoMaterial = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _TipoProductoMaterial = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El tipo de producto del producto base no puede estar vacío.");

                    if (value.ToString().Length > maxLength)
                        throw new Exception("El tipo de producto del producto base no puede tener más de " + maxLength.ToString() + " carácteres");

                    _TipoProductoMaterial = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Boolean flag stored as a boxed bool. An unset field reads false instead of DBNull.
        /// </summary>
        public object MaterialEsAlimento
        {
            get
            {
                if (_MaterialEsAlimento == null)
                    _MaterialEsAlimento = false;

                return _MaterialEsAlimento;
            }
            set
            {
                if (value == null)
                    _MaterialEsAlimento = false;
                else if (value.ToString() == string.Empty)
                    _MaterialEsAlimento = false;
                else
                {
                    try
                    {
                        // bool.Parse accepts "true" or "false" in any letter case, with
                        // surrounding spaces. "1", "si" and the text "null" all throw, because
                        // this setter has no "null" branch, unlike the text and number setters.
                        _MaterialEsAlimento = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de El indicador de si el producto base es alimento es incorrecto.");
                    }
                }
            }
        }
        /// <summary>
        /// Optional non-negative decimal with at most 5 integer digits and 2 decimal places. That
        /// is wider than Impuesto's three integer digits, so "1000" passes here but not there.
        /// </summary>
        public object ImpuestoMaterial
        {
            get
            {
                if (_ImpuestoMaterial == null)
                    _ImpuestoMaterial = DBNull.Value;

                return _ImpuestoMaterial;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 5; 
                int decPartMax = 2;

                string intMsgLengthError = "El porcentaje de impuesto no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El porcentaje de impuesto no puede tener más de " + decPartMax.ToString() + " decimales"; 
                string msgFormatError = "El porcentaje de impuesto debe ser numérico."; 
                string msgNegativeNumberError = "El porcentaje de impuesto no puede ser menor que cero.";

                if (value == null)
                    _ImpuestoMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _ImpuestoMaterial = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _ImpuestoMaterial = DBNull.Value;
                else
                {
                    // From here on, the steps are the same shared decimal parsing used by
                    // PrecioGranel.
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _ImpuestoMaterial = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of at most 500 characters. The content is not checked as a link, only
        /// measured and trimmed.
        /// </summary>
        public object URLInfoNutricionalMaterial
        {
            get
            {
                if (_URLInfoNutricionalMaterial == null)
                    _URLInfoNutricionalMaterial = DBNull.Value;

                return _URLInfoNutricionalMaterial;
            }
            set
            {
                //nvarchar (500), null
                int maxLength = 500;
                if (value == null)
                    _URLInfoNutricionalMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _URLInfoNutricionalMaterial = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _URLInfoNutricionalMaterial = DBNull.Value;
                else
                {
                    // The 500-character limit is measured before trimming, as in the other text
                    // setters.
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La URL de la información nutricional no puede tener más de " + maxLength.ToString() + " carácteres");

                    _URLInfoNutricionalMaterial = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required text of at most 100 characters, driven by permiteValoresVacios.
        /// </summary>
        public object TipoManejoMaterial
        {
            get
            {
                if (_TipoManejoMaterial == null)
                    _TipoManejoMaterial = DBNull.Value;

                return _TipoManejoMaterial;
            }
            set
            {
                int maxLength = 100;
                if (value == null)
                    _TipoManejoMaterial = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _TipoManejoMaterial = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _TipoManejoMaterial = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El tipo de manejo de bodega del material no puede estar vacío.");

                    if (value.ToString().Length > maxLength)
                        throw new Exception("El tipo de manejo de bodega del material no puede tener más de " + maxLength.ToString() + " carácteres");

                    _TipoManejoMaterial = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Boolean flag with the same rules as MaterialEsAlimento. Null, empty text and DBNull
        /// become false, and text that bool.Parse rejects throws.
        /// </summary>
        public object MaterialVigente
        {
            get
            {
                if (_MaterialVigente == null)
                    _MaterialVigente = false;

                return _MaterialVigente;
            }
            set
            {
                if (value == null)
                    _MaterialVigente = false;
                else if (value.ToString() == string.Empty)
                    _MaterialVigente = false;
                else
                {
                    try
                    {
                        _MaterialVigente = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de El indicador de vigencia del material es incorrecto.");
                    }
                }
            }
        }
        /// <summary>
        /// Required code with the same rules as CodMaterial: up to 10 digits, no decimals, no
        /// negatives, stored as a decimal.
        /// </summary>
        public object CodDerivado
        {
            get
            {
                if (_CodDerivado == null)
                    _CodDerivado = DBNull.Value;

                return _CodDerivado;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 10;
                int decPartMax = 0;

                string blankMsgError = "El código del producto derivado no puede estar vacío.";
                string intMsgLengthError = "El código del producto derivado no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El código del producto derivado no puede tener más de " + decPartMax.ToString() + " decimales";
                string msgFormatError = "El código del producto derivado debe ser numérico.";
                string msgNegativeNumberError = "El código del producto derivado no puede ser menor que cero.";

                if (value == null)
                    _CodDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _CodDerivado = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _CodDerivado = DBNull.Value;
                else
                {
                    // Reached with empty text only when permiteValoresVacios is false, which makes
                    // this a required field for full validation.
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception(blankMsgError);

                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    // For example, "42" passes both length checks and is stored as the decimal 42,
                    // while "42.5" has already thrown for having decimals.
                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _CodDerivado = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Required text of at most 100 characters, driven by permiteValoresVacios, like
        /// NombreMaterial.
        /// </summary>
        public object NombreDerivado
        {
            get
            {
                if (_NombreDerivado == null)
                    _NombreDerivado = DBNull.Value;

                return _NombreDerivado;
            }
            set
            {
                int maxLength = 100;
                if (value == null)
                    _NombreDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _NombreDerivado = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _NombreDerivado = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El nombre del producto derivado no puede estar vacío.");

                    if (value.ToString().Length > maxLength)
                        throw new Exception("El nombre del producto derivado no puede tener más de " + maxLength.ToString() + " carácteres");

                    _NombreDerivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 200 characters, like DescripciónMaterial.
        /// </summary>
        public object DescripciónDerivado
        {
            get
            {
                if (_DescripciónDerivado == null)
                    _DescripciónDerivado = DBNull.Value;

                return _DescripciónDerivado;
            }
            set
            {
                int maxLength = 200;
                if (value == null)
                    _DescripciónDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _DescripciónDerivado = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _DescripciónDerivado = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La descripción del producto derivado no puede tener más de " + maxLength.ToString() + " carácteres");

                    _DescripciónDerivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 50 characters. Empty text becomes DBNull.
        /// </summary>
        public object Sinonimo1Derivado
        {
            get
            {
                if (_Sinonimo1Derivado == null)
                    _Sinonimo1Derivado = DBNull.Value;

                return _Sinonimo1Derivado;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _Sinonimo1Derivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Sinonimo1Derivado = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Sinonimo1Derivado = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("El sinónimo 1 del producto derivado no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Sinonimo1Derivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 50 characters, with the same rules as Sinonimo1Derivado.
        /// </summary>
        public object Sinonimo2Derivado
        {
            get
            {
                if (_Sinonimo2Derivado == null)
                    _Sinonimo2Derivado = DBNull.Value;

                return _Sinonimo2Derivado;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _Sinonimo2Derivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _Sinonimo2Derivado = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _Sinonimo2Derivado = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("El sinónimo 2 del producto derivado no puede tener más de " + maxLength.ToString() + " carácteres");

                    _Sinonimo2Derivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Text of at most 50 characters. Unlike TipoProductoMaterial, empty text always becomes
        /// DBNull here, because permiteValoresVacios is not consulted.
        /// </summary>
        public object TipoProductoDerivado
        {
            get
            {
                if (_TipoProductoDerivado == null)
                    _TipoProductoDerivado = DBNull.Value;

                return _TipoProductoDerivado;
            }
            set
            {
                int maxLength = 50;
                if (value == null)
                    _TipoProductoDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _TipoProductoDerivado = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _TipoProductoDerivado = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("El tipo de producto del producto derivado no puede tener más de " + maxLength.ToString() + " carácteres");

                    _TipoProductoDerivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Boolean flag with the same rules as MaterialEsAlimento, stored as a boxed bool and read
        /// as false when unset.
        /// </summary>
        public object DerivadoEsAlimento
        {
            get
            {
                if (_DerivadoEsAlimento == null)
                    _DerivadoEsAlimento = false;

                return _DerivadoEsAlimento;
            }
            set
            {
                if (value == null)
                    _DerivadoEsAlimento = false;
                else if (value.ToString() == string.Empty)
                    _DerivadoEsAlimento = false;
                else
                {
                    try
                    {
                        // Whitespace-padded text such as " True " is accepted by bool.Parse. Text
                        // such as "yes" throws.
                        _DerivadoEsAlimento = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de El indicador de si el derivado es alimento es incorrecto.");
                    }
                }
            }
        }
        /// <summary>
        /// Optional non-negative decimal with at most 5 integer digits and 2 decimal places, with
        /// the same limits and messages as ImpuestoMaterial.
        /// </summary>
        public object ImpuestoDerivado
        {
            get
            {
                if (_ImpuestoDerivado == null)
                    _ImpuestoDerivado = DBNull.Value;

                return _ImpuestoDerivado;
            }
            set
            {
                int intPartLength = 0;
                int decPartLength = 0;
                int intPartMax = 5; 
                int decPartMax = 2;

                string intMsgLengthError = "El porcentaje de impuesto no puede tener más de " + intPartMax.ToString() + " enteros.";
                string decMsgLengthError = "El porcentaje de impuesto no puede tener más de " + decPartMax.ToString() + " decimales"; 
                string msgFormatError = "El porcentaje de impuesto debe ser numérico."; 
                string msgNegativeNumberError = "El porcentaje de impuesto no puede ser menor que cero.";

                if (value == null)
                    _ImpuestoDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _ImpuestoDerivado = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _ImpuestoDerivado = DBNull.Value;
                else
                {
                    value = value.ToString().Trim();
                    string negativeSymbol = string.Empty;
                    //Eliminamos el signo negativo si grupo
                    if (value.ToString().StartsWith("-"))
                    {
                        value = value.ToString().Replace("-", "");
                        negativeSymbol = "-";
                    }

                    //Establecemos el separador decimal según la variable que gobierna 
                    //la cultura de .net.previamente cargada
                    value = System.Text.RegularExpressions.Regex.Replace(value.ToString(), @"\D", separador);                                        
                    //Evaluamos la longitud de la parte entera y de decimales
                    string[] array = value.ToString().Split(separador.ToCharArray());
                    if (array.GetLength(0) > 0) intPartLength = array[0].Length;
                    if (array.GetLength(0) > 1) decPartLength = array[1].Length;

                    if (intPartLength > intPartMax) throw new Exception(intMsgLengthError);
                    if (decPartLength > decPartMax) throw new Exception(decMsgLengthError);

                    // For example, "15.75" passes with two integer and two decimal digits, while
                    // "15.755" has already thrown for its third decimal digit.
                    try
                    {
                        decimal dec = decimal.Parse(negativeSymbol + value.ToString());

                        //No se permiten valores negativos                        
                        if (dec < 0) throw new Exception(msgNegativeNumberError);

                        _ImpuestoDerivado = dec;
                    }
                    catch (FormatException)
                    {
                        throw new Exception(msgFormatError);
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of at most 500 characters, like URLInfoNutricionalMaterial.
        /// </summary>
        public object URLInfoNutricionalDerivado
        {
            get
            {
                if (_URLInfoNutricionalDerivado == null)
                    _URLInfoNutricionalDerivado = DBNull.Value;

                return _URLInfoNutricionalDerivado;
            }
            set
            {
                //nvarchar (500), null
                int maxLength = 500;
                if (value == null)
                    _URLInfoNutricionalDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _URLInfoNutricionalDerivado = DBNull.Value;
                else if (value.ToString() == string.Empty)
                    _URLInfoNutricionalDerivado = DBNull.Value;
                else
                {
                    if (value.ToString().Length > maxLength)
                        throw new Exception("La URL de la información nutricional no puede tener más de " + maxLength.ToString() + " carácteres");

                    _URLInfoNutricionalDerivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required text of at most 100 characters, driven by permiteValoresVacios.
        /// </summary>
        public object TipoManejoDerivado
        {
            get
            {
                if (_TipoManejoDerivado == null)
                    _TipoManejoDerivado = DBNull.Value;

                return _TipoManejoDerivado;
            }
            set
            {
                int maxLength = 100;
                if (value == null)
                    _TipoManejoDerivado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value)
                    _TipoManejoDerivado = DBNull.Value;
                else if (permiteValoresVacios == true & value.ToString() == string.Empty)
                    _TipoManejoDerivado = DBNull.Value;
                else
                {
                    if (permiteValoresVacios == false & value.ToString() == string.Empty)
                        throw new Exception("El tipo de manejo de bodega del derivado no puede estar vacío.");

                    if (value.ToString().Length > maxLength)
                        throw new Exception("El tipo de manejo de bodega del derivado no puede tener más de " + maxLength.ToString() + " carácteres");

                    _TipoManejoDerivado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Boolean flag with the same rules as MaterialVigente.
        /// </summary>
        public object DerivadoVigente
        {
            get
            {
                if (_DerivadoVigente == null)
                    _DerivadoVigente = false;

                return _DerivadoVigente;
            }
            set
            {
                if (value == null)
                    _DerivadoVigente = false;
                else if (value.ToString() == string.Empty)
                    _DerivadoVigente = false;
                else
                {
                    try
                    {
                        _DerivadoVigente = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Exception("El formato de El indicador de vigencia del derivado es incorrecto.");
                    }
                }
            }
        }

        /// <summary>
        /// Validation of this code is handed to Obj_GrupoAlimenticio instead of being done here.
        /// </summary>
        public object CodGrupo
        {
            get
            {
                if (_CodGrupo == null)
                    _CodGrupo = DBNull.Value;

                return _CodGrupo;
            }
            set
            {
                // A new Obj_GrupoAlimenticio is built on every set, using this object's
                // permiteValoresVacios, so that both classes apply the same empty-value rule.
                Obj_GrupoAlimenticio grupoAlimenticio = new Obj_GrupoAlimenticio(permiteValoresVacios);
                grupoAlimenticio.CodGrupo = value;

                // Whatever the helper holds after its own setter runs is copied here. If that
                // setter throws, the exception propagates and _CodGrupo keeps its previous value.
                _CodGrupo = grupoAlimenticio.CodGrupo;
            }
        }

        /// <summary>
        /// Validated through Obj_GrupoAlimenticio in the same way as CodGrupo.
        /// </summary>
        public object CodSubgrupo
        {
            get
            {
                if (_CodSubgrupo == null)
                    _CodSubgrupo = DBNull.Value;

                return _CodSubgrupo;
            }
            set
            {
                // A throwaway helper is built on every set with the same flag. Nothing else of
                // that helper is kept.
                Obj_GrupoAlimenticio grupoAlimenticio = new Obj_GrupoAlimenticio(permiteValoresVacios);
                grupoAlimenticio.CodSubgrupo = value;

                // The helper's normalised value is copied back. A null result would still read as
                // DBNull through the getter above.
                _CodSubgrupo = grupoAlimenticio.CodSubgrupo;
            }
        }
    }
}
