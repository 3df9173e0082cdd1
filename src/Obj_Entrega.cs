using System;

namespace Obj_Compras
{
    /// <summary>
    /// Goods-receipt data object. Every property is stored as object so a form or data row can
    /// assign any value, and reads return DBNull.Value instead of null so the result can be passed
    /// straight to an ADO.NET parameter.
    /// </summary>
    public class Obj_Entrega
    {
        private object _CodEntrega;
        private object _Observacion;
        private object _NumeroGuia;
        private object _NumeroFactura;
        private object _TipoFactura;
        private object _Anulada;
        private object _Motivo;
        private object _Cantidad;
        private object _CodOrden;
        private object _FechaIngreso;
        private object _CodProducto;
        private object _Bodega;
        private object _Producto;
        private object _Formato;
        private object _TotalProducto;  
        private object _CodRotulacion;

        #region .............................. P r o p i e d a d e s .................................

        //...................  Cod_Entrega.........................

        public object Cod_Entrega
        {
            get
            {
                if (_CodEntrega == null)
                    return DBNull.Value;
                else
                    return _CodEntrega;
            }

            // Order matters: null and the literal text "null" become DBNull before the empty
            // check, so only a truly empty string is rejected as missing.
            set
            {
                int cant_numeros = 18;
                if (value == null)
                {
                    _CodEntrega = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))
                    {
                        _CodEntrega = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Equals(""))
                        {
                            throw new Util.S_Excepcion("E", "El código del ingreso a bodega no puede estar vacío.");
                        }
                        else
                        {
                            // The length check runs on the raw text before parsing, so a leading
                            // minus sign or padding counts toward the 18 characters.
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El código del ingreso a bodega no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    Int64 cod = Int64.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El código del ingreso a bodega no debe ser menor que cero.");
                                    }
                                    // Stored as a boxed Int64, not the original string; readers
                                    // get a long back.
                                    _CodEntrega = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El código del ingreso a bodega debe ser numérico y entero.");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  Observacion.........................

        public object Observacion
        {
            get
            {
                if (_Observacion == null)
                    return DBNull.Value;
                else
                    return _Observacion;
            }

            set
            {
                int cantMax = 200;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _Observacion = DBNull.Value;
                }
                else
                {
                    // The non-short-circuit | evaluates both sides; it is harmless here because
                    // neither side can throw once value is not null.
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _Observacion = DBNull.Value;
                    }
                    else
                    {
                        // value.Equals("") only matches a string; an empty non-string value falls
                        // through to the length check and is stored as its trimmed text.
                        if (value.Equals("")) //Si el valor que se intenta ingresar es vacío o DBNull, 
                        {                    //se captura y se establece el valor DBNull, 
                            _Observacion = DBNull.Value;//el cual identifica a NULL en el modelo de datos
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "La observación del ingreso no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                // Trimming happens after the length check, so 200 characters of
                                // text plus surrounding spaces is rejected even though the stored
                                // value would fit.
                                _Observacion = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  FechaIngreso.........................

        public object FechaIngreso
        {
            // Unlike Cod_Entrega, this getter writes DBNull back into the field, so after the
            // first read the field is never null again.
            get
            {
                if (_FechaIngreso == null)
                    _FechaIngreso = DBNull.Value;
                return _FechaIngreso;
            }

            set
            {
                //Si el dato viene en blanco lo deja como null  
                if (value == null)
                {
                    _FechaIngreso = DBNull.Value;
                }
                else
                {
                    if (value.ToString() == string.Empty)
                    {
                        _FechaIngreso = DBNull.Value;
                    }
                    else
                    {
                        if ((value.ToString().Equals("null") | value == DBNull.Value))
                        {
                            _FechaIngreso = DBNull.Value;
                        }
                        else
                        {
                            try
                            {                                //si el formato de la fecha es correcto la deja en ese formato.
                                // DateTime.Parse uses the current culture, so the accepted order
                                // of day and month follows the machine settings, not the
                                // dd-mm-aaaa wording of the message.
                                _FechaIngreso = DateTime.Parse(value.ToString());
                            }
                            catch
                            {//Si al ingresado no se le puede aplicar el formato de fecha indicado, 
                             //significa que el formato ingresado es incorrecto y se genera una excepción  
                                throw new System.Exception("la fecha del ingreso debe estar en formato dd-mm-aaaa");//se cancela todo el proceso y se muestra un mensaje al usuario
                            }
                        }
                    }
                }
            }
        }

        //...................  NumeroGuia.........................

        public object NumeroGuia
        {
            get
            {
                if (_NumeroGuia == null)
                    return DBNull.Value;
                else
                    return _NumeroGuia;
            }

            set
            {
                // Nine digits keep any accepted value below Int32.MaxValue (2,147,483,647), so
                // int.Parse cannot overflow on a positive number that passed the length check.
                int cant_numeros = 9;//La cantidad de números no puede sobrepasar de de los 2147 millones
                if (value == null)
                {
                    _NumeroGuia = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))
                    {
                        _NumeroGuia = DBNull.Value;
                    }
                    else
                    {
                        // An empty guide number is allowed here; whether a document number is
                        // present at all is checked in validarFacturaGuia.
                        if (value.ToString().Equals(""))
                        {
                            _NumeroGuia = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El número de la guía de despacho no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    int cod = int.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El número de la guía de despacho no debe ser menor que cero.");
                                    }
                                    _NumeroGuia = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El número de la guía de despacho debe ser numérico, entero y menor a 2147 millones");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  NumeroFactura.........................

        public object NumeroFactura
        {
            get
            {
                if (_NumeroFactura == null)
                    return DBNull.Value;
                else
                    return _NumeroFactura;
            }

            set
            {
                int cant_numeros = 9;//La cantidad de números no puede sobrepasar de de los 2147 millones
                if (value == null)
                {
                    _NumeroFactura = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))
                    {
                        _NumeroFactura = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Equals(""))
                        {
                            _NumeroFactura = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El número de la factura no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    int cod = int.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El número de la factura no debe ser menor que cero.");
                                    }
                                    _NumeroFactura = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El número de la factura debe ser numérico, entero y menor a 2147 millones");
                                }
                            }
                        }
                    }
                }
            }
        }

        //...................  TipoFactura.........................

        public object TipoFactura
        {
            get
            {
                if (_TipoFactura == null)
                    return DBNull.Value;
                else
                    return _TipoFactura;
            }

            set
            {
                // Five digits can still exceed short.MaxValue (32,767), e.g. "40000"; that
                // overflow is caught below and reported with the generic message.
                int cant_numeros = 5;//La cantidad de números no puede sobrepasar de de los 32.000
                if (value == null)
                {
                    _TipoFactura = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))
                    {
                        _TipoFactura = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString().Equals(""))
                        {
                            _TipoFactura = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cant_numeros)
                            {
                                throw new Util.S_Excepcion("E", "El tipo de factura no puede tener más de " + cant_numeros + " dígitos.");
                            }
                            else
                            {
                                try
                                {
                                    // Parsed as short for the range check, then widened to int, so
                                    // the stored value is a boxed int.
                                    int cod = short.Parse(value.ToString());
                                    if (cod < 0)
                                    {
                                        throw new Util.S_Excepcion("E", "El tipo de factura no debe ser menor que cero.");
                                    }
                                    _TipoFactura = cod;
                                }
                                catch (Util.S_Excepcion)
                                {
                                    throw;
                                }

                                catch
                                {
                                    throw new Util.S_Excepcion("E", "El tipo de factura debe ser numérico, entero y menor a 32000");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cross-field rule to run after all setters: at least one of invoice or dispatch guide
        /// must be present, and an invoice requires its type. DBNull.ToString() is an empty string,
        /// which is how an unset field is detected.
        /// </summary>
        public void validarFacturaGuia()
        {
            if (NumeroFactura.ToString() == string.Empty && NumeroGuia.ToString() == string.Empty)
            {
                throw new Util.S_Excepcion("E", "Debe ingresar el número de Guia de Despacho o Factura");
            }
            else
            {
                if (NumeroFactura.ToString() != string.Empty && TipoFactura.ToString() == string.Empty)
                {
                    throw new Util.S_Excepcion("E", "Debe seleccionar el Tipo de Factura");
                }
            }
        }

        //...................  Anulado.........................

        public object Anulada
        {
            get
            {
                if (_Anulada == null)
                    return DBNull.Value;
                else
                    return _Anulada;
            }

            // Only the text "True" or "False" in any letter case is accepted; "1", "0" and "" all
            // raise the format message. There is no "null" text handling here, unlike the other
            // fields.
            set
            {
                if (value == null | value == DBNull.Value)
                {//Si el dato viene en blanco lo deja como null
                    _Anulada = DBNull.Value;
                }
                else
                {
                    try
                    {
                        _Anulada = bool.Parse(value.ToString());
                        //Si se llega a producir un error al momento de asignar un valor este lanza una excepción, esto significa que el formato es incorrecto. 
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El formato de el indicador de ingreso anulado es incorrecto.");
                    }
                }
            }
        }

        //...................  Motivo.........................

        public object Motivo
        {
            get
            {
                if (_Motivo == null)
                    return DBNull.Value;
                else
                    return _Motivo;
            }

            set
            {
                // Same normalisation rules as Observacion, with a 50 character limit.
                int cantMax = 50;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _Motivo = DBNull.Value;
                }
                else
                {
                    if ((value.Equals("null") | value == DBNull.Value))
                    {
                        _Motivo = DBNull.Value;
                    }
                    else
                    {
                        if (value.Equals("")) //Si el valor que se intenta ingresar es vacío o DBNull, 
                        {                    //se captura y se establece el valor DBNull, 
                            _Motivo = DBNull.Value;//el cual identifica a NULL en el modelo de datos
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new Util.S_Excepcion("E", "El motivo del ingreso no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _Motivo = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  Cantidad.........................

        private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        public object Cantidad
        {
            get
            {
                if (_Cantidad == null)
                {
                    return DBNull.Value;
                }
                else
                {
                    return _Cantidad;
                }
            }
            set
            {
                // Digit counts are taken from the text itself, so leading zeros count toward the 8
                // integer digits and trailing zeros toward the 2 decimals.
                int cantIntCambio = 0;//Variable que recibe la cantidad de números enteros.
                int cantDecCambio = 0;//Variable que recibe la cantidad de números decimales (luego del punto).
                int cantInt = 8;//La cantidad de enteros no puede sobrepasar los 8 dígitos.
                int cantDec = 2;//La cantidad de decimales no puede sobrepasar los 2 dígitos.
                string msg_cantVacio = "La cantidad de producto no puede estar vacía.";
                string msg_cantEnteros = "La cantidad de producto no puede tener más de " + cantInt + " enteros.";
                string msg_cantDecimales = "La cantidad de producto no puede tener más de " + cantDec + " decimales";
                string msg_cantNum = "La cantidad de producto debe ser numérica.";
                string msg_cantMenorCero = "La cantidad de producto no puede ser menor que cero.";

                if (value == null)
                {
                    _Cantidad = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals("null"))//Aceptar el valor nulo
                    {
                        _Cantidad = DBNull.Value;
                    }
                    else
                    {
                        // Empty is an error here, while null or "null" is still allowed and stored
                        // as DBNull.
                        if (value.ToString().Equals(""))
                        {//Se valida que la cantidad no se encuentre vacía ya que es un dato obligatorio. 
                            throw new Util.S_Excepcion("E", msg_cantVacio);
                        }
                        else
                        {
                            //Se reemplaza el caracter separador de un punto en el caso que exista 
                            value = value.ToString().Replace(".", separador).Replace(",", separador);
                            //Como puede ingresar tanto "," como "." se separa por ambas comas y se lleva a un a arreglo
                            string[] Partes = value.ToString().Split(separador.ToCharArray());
                            // Example with a comma separator culture: "1234.56" becomes "1234,56"
                            // and splits into "1234" and "56", giving 4 integer and 2 decimal
                            // digits. A value such as "1.2.3" yields three parts; only the first
                            // two are counted and the parse below rejects it.
                            int largoArreglo = Partes.GetLength(0);
                            //Si el largo del arreglo es mayor que cero, o sea, que tiene parte entera, obtiene el largo de caracteres
                            if (largoArreglo > 0)
                            {
                                cantIntCambio = Partes[0].Length;
                            }
                            //Si el largo es mayor que uno, o sea, que tiene parte decimal, obtiene el largo de decimales ingresados
                            if (largoArreglo > 1)
                            {
                                cantDecCambio = Partes[1].Length;
                            }

                            if (cantIntCambio > cantInt)
                            {//Se valida que la cantidad de caracteres no sea superior al permitido. 
                                throw new Util.S_Excepcion("E", msg_cantEnteros);
                            }
                            if (cantDecCambio > cantDec)
                            {//Se valida que la cantidad de decimales no sea superior al permitido. 
                                throw new Util.S_Excepcion("E", msg_cantDecimales);
                            }

                            // Only FormatException is converted; an OverflowException would
                            // propagate unchanged, and the negative-value S_Excepcion is not
                            // caught here, so it keeps its own message.
                            try
                            {//Se realizan las validaciones propias de los datos recibidos, en este caso:
                             //Que el valor sea numérico y que sea mayor a 0 
                                decimal cantidad = decimal.Parse(value.ToString());
                                if (cantidad < 0)
                                {
                                    throw new Util.S_Excepcion("E", msg_cantMenorCero);
                                }
                                else
                                {
                                    _Cantidad = cantidad;
                                }
                            }
                            catch (FormatException)
                            {
                                throw new Util.S_Excepcion("E", msg_cantNum);
                            }
                        }
                    }
                }
            }
        }

        //...................  Detalle de la entrega.........................
        public System.Data.DataTable getDTDetalleEntrega()
        {
            // Builds an empty table with the detail column layout; all columns are untyped
            // (string) and the captions are the user-visible Spanish headers. Rows are filled
            // elsewhere.
            System.Data.DataTable dt_Detalle = new System.Data.DataTable();
            dt_Detalle.Columns.Add("Código Entrega");
            dt_Detalle.Columns.Add("Código Producto");
            dt_Detalle.Columns.Add("Cantidad");
            dt_Detalle.Columns.Add("Marca");
            dt_Detalle.Columns.Add("Código Rotulación");
            dt_Detalle.Columns.Add("Fecha Recepción");
            dt_Detalle.Columns.Add("Fecha Vencimiento");
            dt_Detalle.Columns.Add("Lote");

            dt_Detalle.Columns.Add("Rótulo");
            dt_Detalle.Columns.Add("Envase");
            dt_Detalle.Columns.Add("Especificaciones Técnicas");
            dt_Detalle.Columns.Add("Condiciones Transporte");
            dt_Detalle.Columns.Add("PH");
            dt_Detalle.Columns.Add("Temperatura Producto");
            dt_Detalle.Columns.Add("Temperatura Vehículo");
            dt_Detalle.Columns.Add("Nombre Chofer");
            dt_Detalle.Columns.Add("Patente");
            dt_Detalle.Columns.Add("Estado");
            dt_Detalle.Columns.Add("Cantidad Muestreada");
            dt_Detalle.Columns.Add("Medida Muestra");
            dt_Detalle.Columns.Add("Evaluación");
            dt_Detalle.Columns.Add("Verificación Calidad");
            dt_Detalle.Columns.Add("Observación");
            dt_Detalle.Columns.Add("Total Kilos");


            return dt_Detalle;
        }

        public System.Data.DataTable DetalleEntrega { get; set; }

        public System.Collections.Generic.List<Obj_Entrega> DetalleEntregaLista { get; set; }

        //...................  CodOrden.........................

        public object CodOrden
        {
            get
            {
                if (_CodOrden == null)
                    _CodOrden = DBNull.Value;
                return _CodOrden;
            }

            set
            {
                //Si el dato viene en blanco lo deja como null  
                if (value == null)
                {
                    _CodOrden = DBNull.Value;
                }
                else
                {
                    if ((value.ToString().Equals("null") | value == DBNull.Value))
                    {
                        _CodOrden = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString() == string.Empty)
                        {
                            _CodOrden = DBNull.Value;
                        }
                        else
                        {
                            // The order code is checked by Obj_Orden's own Cod_Orden setter, so
                            // its rules and error messages apply here, and the stored value is
                            // whatever that getter returns.
                            Obj_Orden Orden = new Obj_Orden();
                            Orden.Cod_Orden = value;
                            _CodOrden = Orden.Cod_Orden;

                        }
                    }
                }
            }
        }

        //...................  CodProducto.........................

        public object CodProducto//Son ambos necesarios, pues el codigo es para enviar y el otro para mostrar.
        {
            get
            {
                if (_CodProducto == null)
                    _CodProducto = DBNull.Value;
                return _CodProducto;
            }

            // No null or "null" handling here; those cases are left entirely to Obj_Producto's
            // Cod_Producto setter.
            set
            {

                Obj_Producto Producto = new Obj_Producto(false);
                Producto.Cod_Producto = value;
                _CodProducto = Producto.Cod_Producto;

            }
        }

        //...................  Bodega.........................

        public object Bodega
        {
            get
            {
                if (_Bodega == null)
                    _Bodega = DBNull.Value;
                return _Bodega;
            }

            set
            {
                // Validation is delegated to Obj_Bodega.Descripcion; the stored value is what that
                // getter returns.
                Obj_Bodega Ob = new Obj_Bodega();
                Ob.Descripcion = value;
                _Bodega = Ob.Descripcion;
            }
        }

        //...................  Producto.........................

        public object Producto//Son ambos necesarios, pues el codigo es para enviar y el otro para mostrar.
        {
            get
            {
                if (_Producto == null)
                    _Producto = DBNull.Value;
                return _Producto;
            }

            set
            {

                Obj_Producto Producto = new Obj_Producto(false);
                Producto.Producto = value;
                _Producto = Producto.Producto;

            }
        }

        //...................  Formato.........................

        public object Formato
        {
            get
            {
                if (_Formato == null)
                    _Formato = DBNull.Value;
                return _Formato;
            }

            set
            {
                int cantMax = 50;//Largo en caracteres del campo.
                if (value == null)
                {
                    _Formato = DBNull.Value;
                }
                else
                {
                    if ((value.ToString().Equals("null") | value == DBNull.Value))
                    {
                        _Formato = DBNull.Value;
                    }
                    else
                    {
                        // This and the length error below throw System.Exception rather than
                        // S_Excepcion, so callers that catch only S_Excepcion will not see them.
                        if (value.ToString() == string.Empty) //Si el valor que se intenta ingresar es vacío o DBNull, 
                        {                                    //se lanza una excepción por que no se ha ingresado el valor. 
                            throw new System.Exception("El formato del producto no puede estar vacío.");
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new System.Exception("El formato del producto no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _Formato = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  TotalProducto.........................

        public object TotalProducto
        {
            get
            {
                if (_TotalProducto == null)
                    _TotalProducto = DBNull.Value;
                return _TotalProducto;
            }

            // Stored as trimmed text with no numeric check; the 100 limit counts characters, not
            // digits.
            set
            {
                int cantMax = 100;//Largo en caracteres del campo que permite el ingreso de texto libre.
                if (value == null)
                {
                    _TotalProducto = DBNull.Value;
                }
                else
                {
                    if ((value.ToString().Equals("null") | value == DBNull.Value))
                    {
                        _TotalProducto = DBNull.Value;
                    }
                    else
                    {
                        if (value.ToString() == string.Empty) //Si el valor que se intenta ingresar es vacío, se captura y se establece
                        {                                    //el valor DBNull.
                            _TotalProducto = DBNull.Value;
                        }
                        else
                        {
                            if (value.ToString().Length > cantMax)//Si se ha ingresado un valor mayor al permitido, 
                            {                                       //se lanza una excepción informando el error.
                                throw new System.Exception("El total de producto a egresar no puede tener más de " + cantMax + " carácteres");
                            }
                            else
                            {
                                _TotalProducto = value.ToString().Trim();//Se quitan los espacios en blanco al comienzo 
                                //y al final de la cadena establecida.
                            }
                        }
                    }
                }

            }
        }

        //...................  CodRotulacion.........................

        public object CodRotulacion  
        {
            get
            {
                if (_CodRotulacion == null)
                    _CodRotulacion = DBNull.Value;
                return _CodRotulacion;
            }

            // Stored as given, without conversion or checks; only a null is turned into DBNull on
            // read.
            set
            {
                _CodRotulacion = value;
            }
        }

        //...................  Proveedor (ComboBox).........................
        public object Proveedor { get; set; }

        #endregion
    }
}
