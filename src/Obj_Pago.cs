/*
 * Holds one payment record as Object properties whose setters check and normalize input from text
 * or database values. Getters return DBNull.Value for any field never set, so values can go
 * straight into data parameters or grid cells. Bad input makes a setter throw Util.S_Excepcion
 * with code "E" and a Spanish message. Codes and amount are parsed to Int64, text fields are
 * trimmed, the date becomes a DateTime and the paid/authorized flag a Boolean. No setter reads
 * another field, so properties can be set in any order, and getDTListadoPago only builds an empty
 * listing schema.
 */
namespace Obj_Compras{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Util;

    public class Obj_Pago{
        /// <summary>
        /// Nulo and Abono are plain bools that start false and take any value without checks.
        /// </summary>
        private bool nulo;
        private bool abono;
        /// <summary>
        /// These backing fields start as null, and the setters store DBNull.Value for absent input,
        /// so both states read back as DBNull.Value through the getters.
        /// </summary>
        private Object _Cod_Pago;
        private Object _Forma_Pago;
        private Object _Banco;
        private Object _Numero_Documento;
        private Object _CodDocumento;
        private Object _PagadoAutorizado;
        private Object _Fecha_Documento;
        private Object _Monto;
        private Object _Observacion;
    #region set get
        public Object Cod_Pago{
            get{
                if (_Cod_Pago == null)
                    return DBNull.Value;
                else
                    return _Cod_Pago;
            }
            set{
                // Eighteen characters keeps any all-digit string below Int64.MaxValue, which has
                // 19 digits, so a parse failure means non-numeric text rather than overflow.
                int cant = 18;
                if (value == null)
                    _Cod_Pago = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Cod_Pago = DBNull.Value;
                else{
                    if (value.ToString().Equals(""))
                        throw new Util.S_Excepcion("E", "El código del pago no puede estar vacío.");
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "El código del pago no puede tener más de " + cant.ToString() + " dígitos.");
                    try{
                        // For example, "0042" is stored as 42. "-5" parses but is rejected by the
                        // sign check, and "12.5" or "abc" falls through to the generic catch.
                        Int64 prueb = Int64.Parse(value.ToString());
                        if (prueb < 0)
                            throw new Util.S_Excepcion("E", "El código del pago no debe ser menor que cero.");
                        _Cod_Pago = prueb;
                    }
                    catch (Util.S_Excepcion) {
                        throw;
                    }
                    catch {
                        throw new Util.S_Excepcion("E", "El código del pago debe ser numérico y entero.");
                    }
                }
            }
        }

        public Object CodDocumento{
            get{
                if (_CodDocumento == null)
                    return DBNull.Value;
                else
                    return _CodDocumento;
            }
            set{
                // Same rules as Cod_Pago: at most 18 characters, parsed to a non-negative Int64,
                // with "null" or null giving DBNull.Value.
                int cant = 18;
                if (value == null)
                    _CodDocumento = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _CodDocumento = DBNull.Value;
                else{
                    if (value.ToString().Equals(""))
                        throw new Util.S_Excepcion("E", "El código del documento no puede estar vacío.");
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "El código del documento no puede tener más de " + cant.ToString() + " dígitos.");
                    try{
                        Int64 prueb = Int64.Parse(value.ToString());
                        if (prueb < 0)
                            throw new Util.S_Excepcion("E", "El código del documento no debe ser menor que cero.");
                        _CodDocumento = prueb;
                    }
                    catch (Util.S_Excepcion) {
                        throw;
                    }
                    catch {
                        throw new Util.S_Excepcion("E", "El código del documento debe ser numérico y entero.");
                    }
                }
            }
        }

        public Object Forma_Pago{
            get{
                if (_Forma_Pago == null)
                    return DBNull.Value;
                else
                    return _Forma_Pago;
            }
            set{
                int cant = 30;
                if (value == null)
                    _Forma_Pago = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Forma_Pago = DBNull.Value;
                else{
                    // An empty string is an error here, making the payment form required. Banco,
                    // Numero_Documento and Observacion instead treat "" as no value.
                    if (value.Equals(""))
                        throw new Util.S_Excepcion("E", "La forma de pago no puede estar vacía.");
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "La forma de pago no puede tener más de " + cant.ToString() + " carácteres");
                    // The length check counts untrimmed text, so padding can push a value past 30
                    // characters. A whitespace-only string passes and is stored as "".
                    _Forma_Pago = value.ToString().Trim();
                }
            }
        }

        public Object Banco{
            get{
                if (_Banco == null)
                    return DBNull.Value;
                else
                    return _Banco;
            }
            set{
                int cant = 50;
                if (value == null)
                    _Banco = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Banco = DBNull.Value;
                else if (value.Equals(""))
                    _Banco = DBNull.Value;
                else{
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "El banco no puede tener más de " + cant.ToString() + " carácteres");
                    _Banco = value.ToString().Trim();
                }
            }
        }

        public Object Numero_Documento{
            get{
                if (_Numero_Documento == null)
                    return DBNull.Value;
                else
                    return _Numero_Documento;
            }
            set{
                int cant = 100;
                if (value == null)
                    _Numero_Documento = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Numero_Documento = DBNull.Value;
                else if (value.Equals(""))
                    _Numero_Documento = DBNull.Value; 
                    else
                {
                    // The limit is 100 characters, checked before trimming; the trimmed text is
                    // what gets stored.
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "El número del documento bancario no puede tener más de " + cant.ToString() + " carácteres");
                    _Numero_Documento = value.ToString().Trim();
                }
            }
        }

        public Object Fecha_Documento{
            get{
                if (_Fecha_Documento == null)
                    return DBNull.Value;
                else
                    return _Fecha_Documento;
            }
            set{
                // The order matters: null and DBNull.Value become DBNull.Value, while "" throws.
                // Because this check runs before the DBNull test, Equals("") on DBNull.Value is
                // false and DBNull still gets through.
                if (value == null)
                    _Fecha_Documento = DBNull.Value;
                else if (value.Equals(""))
                    throw new Util.S_Excepcion("E", "La fecha del documento no puede estar vacía.");
                else
                    if (value == DBNull.Value | value.Equals("null"))
                    _Fecha_Documento = DBNull.Value;
                else{
                    try{
                        // DateTime.Parse follows the current culture, so the accepted formats
                        // depend on that setting. A DateTime passed in goes through ToString and
                        // back in the same culture.
                        _Fecha_Documento = DateTime.Parse(value.ToString());
                    }
                    catch{
                        throw new Util.S_Excepcion("E", "La fecha del documento debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        public Object Monto{
            get{
                if (_Monto == null)
                    return DBNull.Value;
                else
                    return _Monto;
            }
            set{
                // Amounts must be whole non-negative numbers: "1500" is stored as 1500, while
                // "1500.50" is rejected as not an integer.
                int cant = 18;
                if (value == null)
                    _Monto = DBNull.Value;
                else if (value.ToString().Equals("null"))
                    _Monto = DBNull.Value;
                else{
                    if (value.ToString().Equals(""))
                        throw new Util.S_Excepcion("E", "El monto del pago no puede estar vacío.");
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "El monto del pago no puede tener más de " + cant.ToString() + " dígitos.");
                    try{
                        Int64 prueb = Int64.Parse(value.ToString());
                        if (prueb < 0)
                            throw new Util.S_Excepcion("E", "El monto del pago no debe ser menor que cero.");
                        _Monto = prueb;
                    }
                    catch (Util.S_Excepcion) {
                        throw;
                    }
                    catch {
                        throw new Util.S_Excepcion("E", "El monto del pago debe ser numérico y entero.");
                    }
                }
            }
        }

        public Object Observacion{
            get{
                if (_Observacion == null)
                    return DBNull.Value;
                else
                    return _Observacion;      
            }
            set{
                // Observations are optional: null, "null", DBNull.Value and "" all store
                // DBNull.Value, and the text is limited to 200 characters before trimming.
                int cant = 200;
                if (value == null)
                    _Observacion = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value)
                    _Observacion = DBNull.Value;
                else if (value.Equals(""))
                    _Observacion = DBNull.Value;
                else{
                    if (value.ToString().Length > cant)
                        throw new Util.S_Excepcion("E", "La observación del pago no puede tener más de " + cant.ToString() + " carácteres");
                    _Observacion = value.ToString().Trim();
                }
            }
        }

        public Boolean Nulo{
            get{
                return nulo;
            }
            set{
                nulo = value;
            }
        }

        public Boolean Abono{
            get{
                return abono;
            }
            set{
                abono = value;
            }
        }

        public Object PagadoAutorizado{
            get{
                if (_PagadoAutorizado == null)
                    return DBNull.Value;
                else
                    return _PagadoAutorizado;
            }
            set{
                // Any non-null value goes to Boolean.Parse, which accepts "True" or "false" in any
                // case. "1", "si" and DBNull.Value, whose text is empty, all throw the format
                // error.
                if (value == null)
                    _PagadoAutorizado = DBNull.Value;
                else{
                    try{
                        _PagadoAutorizado = Boolean.Parse(value.ToString());
                    }
                    catch{
                        throw new Util.S_Excepcion("E", "El formato de el indicador de pago o autorizacion es incorrecto.");
                    }
                }

            }
        }

    #endregion

        /// <summary>
        /// Builds a new empty table on each call without reading any field. Columns added by name
        /// only are typed as string, and callers must fill rows in this eight-column order.
        /// </summary>
        public DataTable getDTListadoPago(){
            DataTable dt = new DataTable();
            dt.Columns.Add("Código Documento");
            dt.Columns.Add("Código Tipo Documento");
            dt.Columns.Add("Tipo Documento");
            dt.Columns.Add("Número Documento");
            dt.Columns.Add("Estado Documento");
            dt.Columns.Add("Rut Proveedor");
            dt.Columns.Add("Razón Social Proveedor");
            dt.Columns.Add("Total");
            return dt;
        }
    }
}
