/*
 * Holds the data of a goods receipt: signer, site, recipient email, issuer and receiver RUTs, a
 * send ID, a sent flag and the receipt XML. Most setters follow one pattern: null, DBNull.Value,
 * "null" and "" clear the value to DBNull, and other text is length-checked and trimmed. The
 * signer's RUT is stripped of separators, validated through S_Rut and stored with a dash. The XML
 * setter parses its input with XmlDocument and stores OuterXml. Two getters then return that text
 * with or without an ISO-8859-1 declaration.
 */
using System;
using Util;

namespace Obj_Compras
{
    public class Obj_Recibos
    {
        private object _NombreFirmante;
        public object NombreFirmante
        {
            get { if (_NombreFirmante == null) return DBNull.Value; else return _NombreFirmante; }
            set
            {
                // Optional name of up to 100 characters, counted before trimming.
                int largo = 100;
                if (value == null) _NombreFirmante = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _NombreFirmante = DBNull.Value;
                else if (value.Equals("")) _NombreFirmante = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El nombre de quien firma el recibo no puede tener más de " + largo.ToString() + " carácteres");
                    _NombreFirmante = value.ToString().Trim();
                }
            }
        }

        private object _RutFirmante;
        public object RutFirmante
        {
            get { if (_RutFirmante == null) return DBNull.Value; else return _RutFirmante; }
            set
            {
                // The 10-character limit is checked after separators are stripped.
                int largo = 10;
                //Quitamos los formatos del Rut
                value = value?.ToString().Replace(".", "").Replace(",", "").Replace("_", "").Replace("-", "").Replace("/", "").Replace(" ", "");
                // After stripping, value is null or a string. DBNull.Value becomes "" and is
                // cleared by the empty branch. Unlike RutDeposito, spaces are stripped here too.
                if (value == null) _RutFirmante = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RutFirmante = DBNull.Value;
                else if (value.Equals("")) _RutFirmante = DBNull.Value;
                else
                {
                    // Counted on the stripped text, so "12.345.678-5" counts as nine characters.
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El rut del firmante no puede tener más de " + largo.ToString() + " carácteres");
                    // Body and check digit go to S_Rut.Validar together. When it passes, a dash is
                    // inserted before the last character, so "123456785" is stored as
                    // "12345678-5".
                    if (new S_Rut().Validar(value.ToString().Trim()))
                        _RutFirmante = value.ToString().Trim().Insert(value.ToString().Length - 1, "-");
                    else
                        throw new S_Excepcion("E", "El rut del firmante del recibo de mercaderías esta incorrecto.");
                }
            }
        }

        private object _RecintoRecibo;
        public object RecintoRecibo
        {
            get { if (_RecintoRecibo == null) return DBNull.Value; else return _RecintoRecibo; }
            set
            {
                int largo = 80;
                if (value == null) _RecintoRecibo = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RecintoRecibo = DBNull.Value;
                else if (value.Equals("")) _RecintoRecibo = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El recinto del recibo no puede tener más de " + largo.ToString() + " carácteres");
                    _RecintoRecibo = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Holds DBNull.Value or the XML text; both getters below read it.
        /// </summary>
        private object _ReciboXML;

        public object ReciboXML_SinDeclaracion
        {
            get
            {
                // When the field is DBNull.Value, its ToString gives "", so this getter returns ""
                // rather than DBNull. Only the exact ISO-8859-1 declaration text is removed; any
                // other declaration stays.
                if (_ReciboXML == null) return DBNull.Value;
                else return _ReciboXML.ToString().Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "").Trim();
            }
        }

        public object ReciboXML
        {
            get
            {
                if (_ReciboXML == null) return DBNull.Value;
                else if (_ReciboXML == DBNull.Value) return _ReciboXML;
                else
                {
                    // The getter prepends the declaration and also writes the result back into the
                    // field, so later reads return the same string. OuterXml of a loaded document
                    // may already include its own declaration, which is then kept.
                    if (!_ReciboXML.ToString().Contains("<?xml ")) _ReciboXML = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + _ReciboXML.ToString();
                    return _ReciboXML;
                }
            }
            set
            {
                if (value == null) _ReciboXML = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _ReciboXML = DBNull.Value;
                else if (value.Equals("")) _ReciboXML = DBNull.Value;
                else
                {
                    // Malformed text makes LoadXml throw an XmlException. It reaches the caller
                    // unwrapped and leaves the previous value in place, because the field is
                    // assigned only afterwards.
                    System.Xml.XmlDocument recibo = new System.Xml.XmlDocument();
                    // Keeps the source whitespace in OuterXml when the input is text.
                    recibo.PreserveWhitespace = true;
                    // An XmlDocument argument replaces the new document, so its own whitespace
                    // setting applies instead of the one above.
                    if (value.GetType() == typeof(System.Xml.XmlDocument)) recibo = (System.Xml.XmlDocument)value;
                    else
                        recibo.LoadXml(value.ToString());
                    // Stored as a string, so both getters work on text, never on the document
                    // object.
                    _ReciboXML = recibo.OuterXml;
                }
            }
        }

        /// <summary>
        /// Stored without conversion: null stays null here, unlike the DBNull mapping of the other
        /// properties.
        /// </summary>
        public object EnvioRecibos { get; set; }

        /// <summary>
        /// False until set.
        /// </summary>
        private bool _ReciboEnviado;
        public bool ReciboEnviado
        {
            get { return _ReciboEnviado; }
            set
            {
                try
                {
                    _ReciboEnviado = bool.Parse(value.ToString());
                }
                catch
                {
                    throw new S_Excepcion("E", "El formato de El indicador de envio del recibo es incorrecto.");
                }
            }
        }

        private object _EmailDestinatario;
        public object EmailDestinatario
        {
            get { if (_EmailDestinatario == null) return DBNull.Value; else return _EmailDestinatario; }
            set
            {
                // Optional recipient email of up to 200 characters, with no format check.
                int largo = 200;
                if (value == null) _EmailDestinatario = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _EmailDestinatario = DBNull.Value;
                else if (value.Equals("")) _EmailDestinatario = DBNull.Value;
                else
                {
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El email del destinatario no puede tener más de " + largo.ToString() + " carácteres");
                    _EmailDestinatario = value.ToString().Trim();
                }
            }
        }

        private object _RutEmisorRecibo;
        public object RutEmisorRecibo
        {
            get { if (_RutEmisorRecibo == null) return DBNull.Value; else return _RutEmisorRecibo; }
            set
            {
                int largo = 10;
                if (value == null) _RutEmisorRecibo = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RutEmisorRecibo = DBNull.Value;
                else if (value.Equals("")) _RutEmisorRecibo = DBNull.Value;
                else
                {
                    // Stored as given apart from trimming, with no separator stripping or S_Rut
                    // check. The 10-character limit counts separators, so "12.345.678-5" (12
                    // characters) throws.
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El rut del emisor del recibo no puede tener más de " + largo.ToString() + " carácteres");
                    _RutEmisorRecibo = value.ToString().Trim();
                }
            }
        }

        private object _RutReceptorRecibo;
        public object RutReceptorRecibo
        {
            get { if (_RutReceptorRecibo == null) return DBNull.Value; else return _RutReceptorRecibo; }
            set
            {
                int largo = 10;
                if (value == null) _RutReceptorRecibo = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _RutReceptorRecibo = DBNull.Value;
                else if (value.Equals("")) _RutReceptorRecibo = DBNull.Value;
                else
                {
                    // Same rules as RutEmisorRecibo: trimmed, not validated, with separators
                    // counted in the limit.
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El rut del receptor del recibo no puede tener más de " + largo.ToString() + " carácteres");
                    _RutReceptorRecibo = value.ToString().Trim();
                }
            }
        }

        private object _IDEnvioRecibo;
        public object IDEnvioRecibo
        {
            get { if (_IDEnvioRecibo == null) return DBNull.Value; else return _IDEnvioRecibo; }
            set
            {
                int largo = 100;
                if (value == null) _IDEnvioRecibo = DBNull.Value;
                else if (value.Equals("null") | value == DBNull.Value) _IDEnvioRecibo = DBNull.Value;
                else if (value.Equals("")) _IDEnvioRecibo = DBNull.Value;
                else
                {
                    // Optional send ID of up to 100 characters, counted before trimming.
                    if (value.ToString().Length > largo) throw new S_Excepcion("E", "El ID del envio del recibo no puede tener más de " + largo.ToString() + " carácteres");
                    _IDEnvioRecibo = value.ToString().Trim();
                }
            }
        }
    }
}
