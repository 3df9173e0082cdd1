/*
 * Holds one response record whose values are boxed as Object so that DBNull.Value can mark a
 * missing value. Each setter maps null, the text "null" and DBNull.Value to DBNull.Value. It then
 * checks length and, for numeric fields, parses to a non-negative number, raising S_Excepcion with
 * type "E" on bad input; text values are trimmed after the length check. Getters report a
 * never-assigned field as DBNull.Value. LeerFilaVista fills the object from a DataRow by column
 * name through these same setters, and the XML text is normalised through XmlDocument on write and
 * given a declaration on read.
 */
using System;
using System.Linq;
using Util;
using System.Xml;

namespace Obj_Compras
{
    public class Obj_Respuesta
    {
        /// <summary>
        /// Fields start as null, which every getter reports as DBNull.Value; setters store
        /// DBNull.Value, a trimmed string or a boxed value, never null.
        /// </summary>
        private Object _Estado, _GlosaEstado;
        private Object _RespuestaXML;
        private Object _CodRespuestaDTE, _RutResponde, _RutRecibe, _NumeroDetalles, _Contacto, _TelefonoContacto, _CorreoContacto, _Fecha, _EmailRecibe;
        private Boolean _Enviada;
        private Object _Referencia;


        public Object CodRespuestaDTE { 
            get
            {
                if (_CodRespuestaDTE == null) return DBNull.Value;
                else return _CodRespuestaDTE;
            }
            set
            {
                // Eighteen characters is below Int64's nineteen-digit range, so a text that passes
                // this check can fail the parse only for non-numeric content, never for overflow.
                int limite = 18;
                if(value == null )
                    _CodRespuestaDTE = DBNull.Value;
                else if(value.ToString().Equals("null") | value == DBNull.Value)
                    _CodRespuestaDTE = DBNull.Value;
                else
                {
                    // Empty text is rejected here, while null, "null" and DBNull.Value above clear
                    // the value instead.
                    if(value.ToString().Equals("")) throw new S_Excepcion("E","El código de la respuesta DTE no puede estar vacío.");
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El código de la respuesta DTE no puede tener más de " + limite + " dígitos.");
                    try
                    {
                        // Any parse failure, such as a decimal point, is reported with the
                        // "numérico y entero" message from the catch below.
                        Int64 num = Int64.Parse(value.ToString());
                        // For example "-5" passes the length check, parses to -5 and lands here;
                        // the catch (S_Excepcion) below rethrows it unchanged, so the generic
                        // catch does not replace this message.
                        if (num < 0) throw new S_Excepcion("E", "El código de la respuesta DTE no debe ser menor que cero.");
                        // Stored as a boxed Int64, so code that unboxes it must use long.
                        _CodRespuestaDTE = num;
                    }
                    catch (S_Excepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El código de la respuesta DTE debe ser numérico y entero.");
                    }
                }
            }
        }

        public Object RutResponde
        {
            get
            {
                if (_RutResponde == null) return DBNull.Value;
                else return _RutResponde;
            }
            set
            {
                int limite = 10;
                // value.Equals("null") compares against the object itself, so only a string "null"
                // matches; any other type goes on to ToString and the length check.
                if (value == null) _RutResponde = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RutResponde = DBNull.Value;
                else
                {
                    if(value.Equals("")) throw new S_Excepcion("E","El rut de quien responde (redacta) la respuesta no puede estar vacío.");
                    // Length is measured before trimming, so surrounding spaces count toward the
                    // ten characters.
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El rut de quien responde (redacta) la respuesta no puede tener más de " + limite + " carácteres");
                    _RutResponde = value.ToString().Trim();
                }
            }
        }

        public Object RutRecibe
        {
            get
            {
                if (_RutRecibe == null) return DBNull.Value;
                else return _RutRecibe;
            }
            set
            {
                int limite = 10;
                if (value == null) _RutRecibe = DBNull.Value;
                else if (value.Equals("null") | value==DBNull.Value) _RutRecibe = DBNull.Value;
                else
                {
                    if (value.Equals("")) throw new S_Excepcion("E", "El rut de quien recibe la respuesta no puede estar vacío.");
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El rut de quien recibe la respuesta no puede tener más de " + limite + " carácteres");
                    _RutRecibe = value.ToString().Trim();
                }
            }
        }

        public Object EmailRecibe
        {
            get
            {
                if (_EmailRecibe == null) return DBNull.Value;
                else return _EmailRecibe;
            }
            set
            {
                int limite = 200;
                if (value == null) _EmailRecibe = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _EmailRecibe = DBNull.Value;
                else
                {
                    if (value.Equals("")) throw new S_Excepcion("E", "El email de quien recibe no puede estar vacío.");
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El email de quien recibe no puede tener más de " + limite + " carácteres");
                    _EmailRecibe = value.ToString().Trim();
                }
            }
        }

        public Object NumeroDetalles
        {
            get
            {
                if (_NumeroDetalles == null) return DBNull.Value;
                else return _NumeroDetalles;
            }
            set
            {
                // Four characters cap the count at 9999 (or "-999", which the sign check rejects),
                // below Int16's 32767, so the "menor a 32000" message is reached only for text
                // that does not parse, such as "12a".
                int limite = 4;
                if (value == null) _NumeroDetalles = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _NumeroDetalles = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El número de documentos contenidos en la respuesta no puede estar vacío.");
                    if (value.ToString().Length > limite)
                        throw new S_Excepcion("E", "El número de documentos contenidos en la respuesta no puede tener más de " + limite + " dígitos.");
                    try
                    {
                        int num = Int16.Parse(value.ToString());
                        if (num < 0)
                            throw new S_Excepcion("E", "El número de documentos contenidos en la respuesta no debe ser menor que cero.");
                        // Parsed with Int16.Parse but stored as a boxed int.
                        _NumeroDetalles = num;
                    }
                    catch (S_Excepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El número de documentos contenidos en la respuesta debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        public Object Contacto
        {
            get
            {
                if (_Contacto == null) return DBNull.Value;
                else return _Contacto;
            }
            set
            {
                int limite = 40;
                if (value == null) _Contacto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Contacto = DBNull.Value;
                else if (value.Equals("")) _Contacto = DBNull.Value;
                else
                {
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El nombre del contacto no puede tener más de " + limite + " carácteres");
                    _Contacto = value.ToString().Trim();
                }
            }
        }

        public Object TelefonoContacto
        {
            get
            {
                if (_TelefonoContacto == null) return DBNull.Value;
                else return _TelefonoContacto;
            }
            set
            {
                int limite = 40;
                if (value == null) _TelefonoContacto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _TelefonoContacto = DBNull.Value;
                else if (value.Equals("")) _TelefonoContacto = DBNull.Value;
                else
                {
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El teléfono del contacto no puede tener más de " + limite + " carácteres");
                    _TelefonoContacto = value.ToString().Trim();
                }
            }
        }

        public Object CorreoContacto
        {
            get
            {
                if (_CorreoContacto == null) return DBNull.Value;
                else return _CorreoContacto;
            }
            set
            {
                int limite = 40;
                if (value == null) _CorreoContacto = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _CorreoContacto = DBNull.Value;
                else if (value.Equals("")) _CorreoContacto = DBNull.Value;
                else
                {
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "El correo del contacto no puede tener más de " + limite + " carácteres");
                    _CorreoContacto = value.ToString().Trim();
                }
            }
        }

        public Object Fecha
        {
            get
            {
                if (_Fecha == null) return DBNull.Value;
                else return _Fecha;
            }
            set
            {
                // DateTime.Parse below uses the current culture, so the accepted formats depend on
                // it; the value is stored as a boxed DateTime.
                if (value == null) _Fecha = DBNull.Value;
                else if (value.Equals("")) _Fecha = DBNull.Value;
                else if (value == DBNull.Value || value.Equals("null")) _Fecha = DBNull.Value;
                else
                {
                    try
                    {
                        _Fecha = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        // Any parse failure gets this message, whatever format the input had.
                        throw new S_Excepcion("E", "La fecha de la respuesta debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        public Object Estado
        {
            get
            {
                if (_Estado == null) return DBNull.Value;
                else return _Estado;
            }
            set
            {
                // Five characters allow up to 99999, beyond Int16: "40000" passes the length
                // check, overflows in Int16.Parse and reaches the generic catch with the "menor a
                // 32000" message.
                int limite = 5;
                if (value == null) _Estado = DBNull.Value;
                else if (value.ToString().Equals("null") | value == DBNull.Value) _Estado = DBNull.Value;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new S_Excepcion("E", "El estado de la respuesta DTE no puede estar vacío.");
                    if (value.ToString().Length > limite)
                        throw new S_Excepcion("E", "El estado de la respuesta DTE no puede tener más de " + limite + " dígitos.");
                    try
                    {
                        int num = Int16.Parse(value.ToString());
                        if (num < 0)
                            throw new S_Excepcion("E", "El estado de la respuesta DTE no debe ser menor que cero.");
                        _Estado = num;
                    }
                    catch (S_Excepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "El estado de la respuesta DTE debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        public Object GlosaEstado
        {
            get
            {
                if (_GlosaEstado == null) return DBNull.Value;
                else return _GlosaEstado;
            }
            set
            {
                int limite = 200;
                if (value == null) _GlosaEstado = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _GlosaEstado = DBNull.Value;
                else if (value.Equals("")) _GlosaEstado = DBNull.Value;
                else
                {
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "La glosa del estado de la respuesta no puede tener más de " + limite + " carácteres");
                    _GlosaEstado = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Reads the field without adding a declaration and removes only that exact ISO-8859-1
        /// declaration text. Because DBNull.Value's ToString is empty, a cleared field gives ""
        /// here, while a never-assigned field gives DBNull.Value.
        /// </summary>
        public Object RespuestaXML_SinDeclaracion
        {
            get
            {
                if (_RespuestaXML == null) return DBNull.Value;
                else return _RespuestaXML.ToString().Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "");
            }
        }

        /// <summary>
        /// The getter can write to the field: the first read that finds no XML declaration
        /// prepends an ISO-8859-1 one and stores the result. Later reads and
        /// RespuestaXML_SinDeclaracion then see the prefixed text.
        /// </summary>
        public Object RespuestaXML
        {
            get
            {
                if (_RespuestaXML == null)
                    return DBNull.Value;
                else if (_RespuestaXML == DBNull.Value)
                    return _RespuestaXML;
                else
                {
                    // Only looks for "<?xml " anywhere in the text, so a document with any
                    // declaration keeps it; "<Resp/>" becomes the ISO-8859-1 declaration followed
                    // by "<Resp/>", and that text stays in the field.
                    if (!_RespuestaXML.ToString().Contains("<?xml "))
                        _RespuestaXML = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + _RespuestaXML.ToString();
                    return _RespuestaXML;
                }

            }
            set
            {
                if (value == null) _RespuestaXML = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RespuestaXML = DBNull.Value;
                else if (value.Equals("")) _RespuestaXML = DBNull.Value;
                else
                {
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = true;
                    // An XmlDocument argument replaces the new instance, so PreserveWhitespace
                    // applies only to text parsed by LoadXml; malformed text makes LoadXml throw
                    // XmlException, which is not wrapped in S_Excepcion.
                    if (value.GetType() == typeof(XmlDocument)) doc = (XmlDocument)value;
                    else doc.LoadXml(value.ToString());
                    // The field keeps the serialized string, not the XmlDocument.
                    _RespuestaXML = doc.OuterXml;

                }
            }
        }

        public Boolean Enviada
        {

            get
            {
                return _Enviada;
            }
            set
            {
                try
                {
                    _Enviada = Boolean.Parse(value.ToString());
                }
                catch
                {
                    throw new S_Excepcion("E", "El formato de El indicador de envio de la respuesta es incorrecto.");
                }
            }
        }

        public Object Referencia
        {
            get
            {
                if (_Referencia == null) return DBNull.Value;
                else return _Referencia;
            }
            set
            {
                int limite = 200;
                if (value == null) _Referencia = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _Referencia = DBNull.Value;
                else if (value.Equals("")) _Referencia = DBNull.Value;
                else
                {
                    if (value.ToString().Length > limite) throw new S_Excepcion("E", "La referencia de la respuesta no puede tener más de " + limite + " carácteres");
                    _Referencia = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// No validation or DBNull mapping: unlike the other properties it reads as null when
        /// unset, and LeerFilaVista does not fill it.
        /// </summary>
        public Object RespuestaDTE { get; set; }

        /// <summary>
        /// Copies one row into the properties by column name, and a missing column makes the
        /// DataRow indexer throw. DBNull cells become "" through ToString. Setters that reject ""
        /// are guarded by the empty checks, so an empty cell leaves that property as it was
        /// (DBNull.Value on a new object). Setters that accept "" are called directly. Assignments
        /// run in order, so a throw leaves earlier properties set and later ones untouched.
        /// </summary>
        public void LeerFilaVista(System.Data.DataRow dataRow)
        {
            if (dataRow["Código Respuesta"].ToString() != string.Empty)
                CodRespuestaDTE = dataRow["Código Respuesta"].ToString();

            if (dataRow["Contacto"].ToString() != string.Empty)
                Contacto = dataRow["Contacto"].ToString();

            CorreoContacto = dataRow["Correo Contacto"].ToString();

            if (dataRow["Email Recibe"].ToString() != string.Empty)
                EmailRecibe = dataRow["Email Recibe"].ToString();

            // Parsed before reaching the setter, so an empty cell or text other than true/false
            // raises FormatException from this line rather than S_Excepcion.
            Enviada = Boolean.Parse( dataRow["Enviada"].ToString());

            if (dataRow["Estado"].ToString() != string.Empty)
                Estado = dataRow["Estado"].ToString();

            // An empty cell clears the date; otherwise the cell's text is parsed back under the
            // same current culture.
            Fecha = dataRow["Fecha"].ToString();

            if (dataRow["Glosa"].ToString() != string.Empty)
                GlosaEstado = dataRow["Glosa"].ToString();

            if (dataRow["Numero Detalles"].ToString() != string.Empty)
                NumeroDetalles = dataRow["Numero Detalles"].ToString();

            // An empty cell clears the XML; any other text must be well-formed or LoadXml throws.
            RespuestaXML = dataRow["Respuesta XML"].ToString();

            if (dataRow["Rut Recibe"].ToString() != string.Empty)
                RutRecibe = dataRow["Rut Recibe"].ToString();

            if (dataRow["Rut Responde"].ToString() != string.Empty)
                RutResponde = dataRow["Rut Responde"].ToString();

            TelefonoContacto = dataRow["Teléfono Contacto"].ToString();

            // Empty cells clear Referencia, TelefonoContacto and CorreoContacto through their
            // setters, so they need no guard.
            Referencia = dataRow["Referencia"].ToString();

        }

    }
}
