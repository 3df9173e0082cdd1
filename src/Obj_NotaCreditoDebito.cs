/*
 * Validates and stores the fields of a credit or debit note: identifiers and whole-number amounts,
 * dates, three flags, an XML document with the ID read from it, one detail item and one reference.
 * Each object-typed property uses the same scheme. Its getter reports a never-assigned field as
 * DBNull.Value. Its setter turns null or the text "null" into DBNull.Value, and parses and
 * range-checks any other input, throwing Util.S_Excepcion with a Spanish message when the check
 * fails. The separador field is read from the current culture when the object is built, and every
 * decimal setter uses it. The DTE setter also fills ID_DTE, and reading DTE can rewrite the stored
 * XML. getDTDetalleNota and getDTReferencias return new empty tables with column names for item
 * and reference rows.
 */
using System;

namespace Obj_Compras
{
    /// <summary>
    /// Item and reference values are held one at a time, so each assignment replaces the previous
    /// entry. Values go into tables only if the caller copies them into rows.
    /// </summary>
    public class Obj_NotaCreditoDebito
    {

        #region "Variables Privadas"

        /// <summary>
        /// Plain flags with no validation. They start as false and have no DBNull state.
        /// </summary>
        bool nota_electronica;
        bool anulada;
        bool exenta;
        /// <summary>
        /// Backing fields start as null, meaning never assigned, which the getters report as
        /// DBNull.Value without storing it. After a setter runs, a field holds DBNull.Value or a
        /// boxed parsed value: long, int, decimal, DateTime, bool or trimmed string, depending on
        /// the property.
        /// </summary>
        object _CodNota;
        object _NumeroNota;
        /// <summary>
        /// The amounts from _Neto to _Total hold boxed ints once validated. No setter derives one
        /// amount from another, and no check in this class makes them add up.
        /// </summary>
        object _Neto;
        object _IVA;
        object _OtrosImpuestos;
        object _OtrosImpuestosRec;
        object _Total;
        object _Observacion;
        /// <summary>
        /// Both note dates hold boxed DateTime values produced by DateTime.Parse, or DBNull.Value.
        /// </summary>
        object _FechaNota;
        object _FechaRecepcion;
        object _TipoDT;
        /// <summary>
        /// Holds the OuterXml text of the document, not an XmlDocument. The DTE getter may replace
        /// it with a copy that has an XML declaration prepended.
        /// </summary>
        object _DTE;
        /// <summary>
        /// The fields from here to _Descuento describe a single detail item. They are validated one
        /// by one, and nothing links quantity, price, discounts and totals together.
        /// </summary>
        object _Cantidad;
        object _DescripcionItem;
        object _DescripcionAdicionalItem;
        object _PrecioUnitarioItem;
        object _DescuentoPorcentaje;
        object _DescuentoValor;
        object _RecargoPorcentaje;
        object _RecargoValor;
        object _ExentoItem;
        object _TotalExento;
        object _Descuento;

        /// <summary>
        /// Reference fields, one reference at a time, written through the properties near
        /// getDTReferencias.
        /// </summary>
        object _TipoDocumentoReferencia;
        object _FolioReferencia;
        object _FechaDocReferencia;
        object _CodigoReferencia;
        object _RazonReferencia;

        /// <summary>
        /// Written only by the CodEnvioDTE setter, with the value returned by a temporary
        /// Obj_EnvioDTE.
        /// </summary>
        object _CodEnvioDTE;

        /// <summary>
        /// Filled only by the DTE setter from an ID attribute. Clearing DTE later does not reset
        /// it, so it can outlive the document it came from.
        /// </summary>
        string _ID_DTE;

        /// <summary>
        /// More item fields: unit, dates, reference quantity and price, and the item total.
        /// _RutReferencia belongs to the reference group.
        /// </summary>
        object _UnidadMedida;
        object _FechaElaboracion;
        object _FechaVencimiento;
        object _PrecioReferencia;
        object _UnidadMedidaReferencia;
        object _CantidadReferencia;
        object _RutReferencia;
        object _TotalUnitario;

        #endregion

        #region "Atributos"

        /// <summary>
        /// Required identifier, stored as a boxed long. Null or "null" clear it. Empty text throws,
        /// and so does DBNull.Value, because DBNull.Value.ToString() returns an empty string.
        /// </summary>
        public object Cod_Nota
        {
            // Returns DBNull.Value for a field that was never set, but leaves the field null.
            get { if (this._CodNota == null) return System.DBNull.Value; else return this._CodNota; }
            set
            {
                int int_cantMaxDigitos = 10;

                if (value == null) this._CodNota = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._CodNota = System.DBNull.Value;
                else
                {
                    // Rejecting empty text is what makes this property required. Optional amounts
                    // such as Neto clear on empty text instead.
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El código de la nota no puede estar vacío.");
                    // The limit is counted on value.ToString(), so a sign or surrounding spaces
                    // use up characters. For example, "-123456789" is exactly ten characters.
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El código de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    // The S_Excepcion catch comes first and rethrows unchanged, so "-5" keeps its
                    // "menor que cero" message. Only long.Parse failures, such as "12a", reach the
                    // general catch and get the "numérico y entero" message.
                    try
                    {
                        // Ten digits such as 9999999999 go past int range but fit in a long.
                        // long.Parse follows the current culture and accepts surrounding
                        // whitespace and a leading sign.
                        long valor = long.Parse(value.ToString());

                        if (valor < 0) throw new Util.S_Excepcion("E", "El código de la nota no debe ser menor que cero.");

                        this._CodNota = valor;
                    }
                    catch (Util.S_Excepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código de la nota debe ser numérico y entero.");
                    }
                }
            }
        }

        /// <summary>
        /// Required like Cod_Nota, but stored as a boxed int. The nine-character limit caps input
        /// at 999,999,999, below int.MaxValue of 2,147,483,647. So within the limit, int.Parse
        /// fails only on text that is not a number.
        /// </summary>
        public object Numero_Nota
        {
            get { if (this._NumeroNota == null) return System.DBNull.Value; else return this._NumeroNota; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._NumeroNota = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._NumeroNota = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El número de la nota no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El número de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = int.Parse(value.ToString());

                        if (valor < 0) throw new Util.S_Excepcion("E", "El número de la nota no debe ser menor que cero.");

                        this._NumeroNota = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El número de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Optional amount. Unlike Cod_Nota, empty text clears it to DBNull.Value. DBNull.Value
        /// itself clears it too, through the empty-text branch, because its text is empty.
        /// </summary>
        public object Neto
        {
            get { if (this._Neto == null) return System.DBNull.Value; else return this._Neto; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._Neto = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._Neto = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._Neto = System.DBNull.Value;
                else
                {
                    // Length is measured before parsing. " 12 " counts four characters even though
                    // int.Parse ignores the spaces, so padded input can fail this check.
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El neto de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        // Decimal text such as "10.5" makes int.Parse fail. The general message
                        // then says the amount must be an integer.
                        int valor = int.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", "El neto de la nota no debe ser menor que cero.");

                        this._Neto = valor;

                    }

                    catch
                    {
                        throw new Util.S_Excepcion("E", "El neto de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Follows Neto's rules exactly: optional, at most nine characters, non-negative, stored as
        /// a boxed int. Nothing here computes it from Neto.
        /// </summary>
        public object IVA
        {
            get { if (this._IVA == null) return System.DBNull.Value; else return this._IVA; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._IVA = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._IVA = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._IVA = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El IVA de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = int.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", "El IVA de la nota no debe ser menor que cero.");

                        this._IVA = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El IVA de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Optional amount with Neto's contract. It is separate from the Exenta flag and from
        /// ExentoItem, and no property in this class compares it with Total.
        /// </summary>
        public object TotalExento
        {
            get { if (this._TotalExento == null) return System.DBNull.Value; else return this._TotalExento; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._TotalExento = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._TotalExento = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._TotalExento = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El total exento de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = int.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", "El total exento de la nota no debe ser menor que cero.");

                        this._TotalExento = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El total exento de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Optional non-negative int with Neto's rules. It is only range-checked, and no setter
        /// derives it from Neto or IVA.
        /// </summary>
        public object Otros_Impuestos
        {
            get { if (this._OtrosImpuestos == null) return System.DBNull.Value; else return this._OtrosImpuestos; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._OtrosImpuestos = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._OtrosImpuestos = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._OtrosImpuestos = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "Otros Impuestos de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = int.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", "Otros Impuestos de la nota no debe ser menor que cero.");

                        this._OtrosImpuestos = valor;

                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "Otros Impuestos de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Kept apart from Otros_Impuestos. Both follow Neto's rules, and neither limits the other.
        /// </summary>
        public object Otros_Impuestos_Recuperables
        {
            get { if (this._OtrosImpuestosRec == null) return System.DBNull.Value; else return this._OtrosImpuestosRec; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._OtrosImpuestosRec = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._OtrosImpuestosRec = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._OtrosImpuestosRec = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "Otros impuestos recuperables de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = int.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", "Otros impuestos recuperables de la nota no debe ser menor que cero.");

                        this._OtrosImpuestosRec = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "Otros impuestos recuperables de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Required like Cod_Nota. Empty text and DBNull.Value throw "no puede estar vacío", while
        /// null or "null" still clear it. Accepted values are boxed ints of at most nine
        /// characters.
        /// </summary>
        public object Total
        {
            get { if (this._Total == null) return System.DBNull.Value; else return this._Total; }
            set
            {
                int int_cantMaxDigitos = 9;

                if (value == null) this._Total = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._Total = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El total de la nota no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El total de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = int.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", "El total de la nota no debe ser menor que cero.");

                        this._Total = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El total de la nota debe ser numérico, entero y menor a 2147 millones");
                    }
                }
            }
        }

        /// <summary>
        /// Optional free text of at most 200 characters. The "null" and "" checks use
        /// object.Equals, so they match only when the value is a string. DBNull.Value is caught by
        /// the reference comparison, because it is a single shared instance.
        /// </summary>
        public object Observacion
        {
            get { if (this._Observacion == null) return System.DBNull.Value; else return this._Observacion; }
            set
            {
                int int_cantMaxDigitos = 200;

                if (value == null) this._Observacion = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._Observacion = System.DBNull.Value;
                else if (value.Equals("")) this._Observacion = System.DBNull.Value;
                else
                {
                    // The limit is checked before trimming, so surrounding spaces count toward
                    // 200. Text made only of spaces passes every check and is stored as an empty
                    // string, not as DBNull.Value.
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "La observación de la nota no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._Observacion = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional date. Null, empty text, DBNull.Value and "null" clear it. Anything else goes
        /// through DateTime.Parse and is stored as a boxed DateTime.
        /// </summary>
        public object Fecha_Nota
        {
            get { if (this._FechaNota == null) return System.DBNull.Value; else return this._FechaNota; }
            set
            {
                if (value == null) this._FechaNota = System.DBNull.Value;
                else if (value.Equals("")) this._FechaNota = System.DBNull.Value;
                else if (value == System.DBNull.Value | value.Equals("null")) this._FechaNota = System.DBNull.Value;
                else
                {
                    try
                    {
                        // DateTime.Parse follows the thread's current culture at the time of the
                        // call, so the accepted day and month order depends on that culture, and a
                        // time part is accepted too. The message names dd-mm-aaaa, but the parse
                        // accepts whatever the culture allows.
                        this._FechaNota = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "La fecha de la nota debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Same checks and culture-dependent parse as Fecha_Nota, with its own message. No check
        /// relates it to Fecha_Nota.
        /// </summary>
        public object Fecha_Recepcion
        {
            get { if (this._FechaRecepcion == null) return System.DBNull.Value; else return this._FechaRecepcion; }
            set
            {
                if (value == null) this._FechaRecepcion = System.DBNull.Value;
                else if (value.Equals("")) this._FechaRecepcion = System.DBNull.Value;
                else if (value == System.DBNull.Value | value.Equals("null")) this._FechaRecepcion = System.DBNull.Value;
                else
                {
                    try
                    {
                        this._FechaRecepcion = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "La fecha de recepción de la nota debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Plain flag with no validation or DBNull state. It reads false until set.
        /// </summary>
        public bool Nota_Electronica
        {
            get { return nota_electronica; }
            set { nota_electronica = value; }
        }

        /// <summary>
        /// Plain flag. No setter in this class reads it or reacts to it.
        /// </summary>
        public bool Anulada
        {
            get { return anulada; }
            set { anulada = value; }
        }

        /// <summary>
        /// Plain note-level flag. ExentoItem and TotalExento are set on their own and are not
        /// derived from it.
        /// </summary>
        public bool Exenta
        {
            get { return exenta; }
            set { exenta = value; }
        }

        /// <summary>
        /// Required code of at most five characters. It is parsed as a short and then widened, so a
        /// boxed int is stored, not a short. Five digits allow 99999, but short.Parse overflows
        /// above 32767. For example, "40000" passes the length check, then fails into the "menor a
        /// 32000" message.
        /// </summary>
        public object TipoDT
        {
            get { if (this._TipoDT == null) return System.DBNull.Value; else return this._TipoDT; }
            set
            {
                int int_cantMaxDigitos = 5;

                if (value == null) this._TipoDT = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._TipoDT = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El tipo de documento no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El tipo de documento no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = short.Parse(value.ToString());

                        if (valor < 0) throw new Util.S_Excepcion("E", "El tipo de documento no debe ser menor que cero.");

                        this._TipoDT = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El tipo de documento debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        /// <summary>
        /// The first read also writes DBNull.Value into a null field, unlike the other getters,
        /// which leave the field null.
        /// </summary>
        public object CodEnvioDTE
        {
            get
            {
                if (this._CodEnvioDTE == null) this._CodEnvioDTE = System.DBNull.Value;
                return this._CodEnvioDTE;
            }
            set
            {
                // Empty text, including DBNull.Value whose text is empty, leaves the earlier value
                // in place instead of clearing it. Any other value passes through a new
                // Obj_EnvioDTE's CodEnvioDTE property, and whatever that property returns is
                // stored. Validation and conversion are therefore done by that class.
                if (value.ToString() != string.Empty)
                {
                    Obj_EnvioDTE objetoEnvioDTE = new Obj_EnvioDTE();
                    objetoEnvioDTE.CodEnvioDTE = value;

                    this._CodEnvioDTE = objetoEnvioDTE.CodEnvioDTE;
                }
            }
        }

        /// <summary>
        /// Read-only view of the stored XML with the exact ISO-8859-1 declaration removed, the same
        /// one the DTE getter prepends. A declaration written any other way, such as with single
        /// quotes or another encoding, stays in place. When the field holds DBNull.Value, its empty
        /// text gives an empty string, not DBNull.Value.
        /// </summary>
        public object DTE_SinDeclaracion
        {
            get
            {
                if (this._DTE == null) return System.DBNull.Value;
                else return this._DTE.ToString().Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "").Trim();
            }
        }

        /// <summary>
        /// Returns DBNull.Value when the document was never set, and the stored DBNull when it was
        /// cleared. Otherwise it returns the XML text, with a declaration guaranteed.
        /// </summary>
        public object DTE
        {
            get
            {
                if (this._DTE == null) return System.DBNull.Value;
                else if (this._DTE == System.DBNull.Value) return this._DTE;
                else
                {
                    // The read has a side effect: when the document has no declaration, one
                    // is prepended and written back to the field, so later reads and
                    // DTE_SinDeclaracion see the prefixed form.
                    if (!this._DTE.ToString().Contains("<?xml ")) this._DTE = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + this._DTE.ToString();
                    return this._DTE;
                }
            }
            set
            {
                // Null, "null", DBNull.Value and empty text clear the document. ID_DTE keeps
                // whatever it held before.
                if (value == null) this._DTE = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._DTE = System.DBNull.Value;
                else if (value.Equals("")) this._DTE = System.DBNull.Value;
                else
                {
                    // The new XmlDocument keeps whitespace, so OuterXml reproduces the loaded
                    // formatting. Its XmlResolver is null, so LoadXml does not fetch external DTDs
                    // or entities.
                    System.Xml.XmlDocument xml_doc = new System.Xml.XmlDocument();
                    xml_doc.PreserveWhitespace = true;
                    xml_doc.XmlResolver = null;

                    // When the value is already an XmlDocument, the document prepared above is
                    // discarded and the caller's instance is used with its own settings. Malformed
                    // text makes LoadXml throw XmlException, which is not wrapped in S_Excepcion
                    // and leaves both fields unchanged.
                    if (value.GetType() == typeof(System.Xml.XmlDocument)) xml_doc = (System.Xml.XmlDocument)value;
                    else xml_doc.LoadXml(value.ToString());

                    // The field is assigned before the ID lookup. The lookup takes the ID
                    // attribute of the root element's first child element, and the "*" test
                    // matches any element name and namespace: <A><B ID="x1"/></A> gives "x1". A
                    // root with no child element, or a first child without ID, throws
                    // NullReferenceException. In that case _DTE already holds the new XML while
                    // _ID_DTE keeps the old ID.
                    this._DTE = xml_doc.OuterXml;

                    // Codigo para obtener el ID del DTE =====================================================
                    _ID_DTE = xml_doc.SelectNodes("/*")[0].SelectSingleNode("*").Attributes["ID"].Value;
                    // =======================================================================================
                }
            }
        }

        /// <summary>
        /// Read-only. It stays DBNull.Value until a DTE carrying the expected ID attribute has been
        /// set.
        /// </summary>
        public object ID_DTE
        {
            get
            {
                if (this._ID_DTE == null) return System.DBNull.Value;
                else return this._ID_DTE;
            }
        }

        /// <summary>
        /// Auto-property with no default, so it stays null until a caller assigns a table.
        /// getDTDetalleNota does not assign it.
        /// </summary>
        public System.Data.DataTable DetalleNota { get; set; }

        /// <summary>
        /// Builds a new, empty table on each call, with 16 columns. Columns.Add(name) gives each
        /// column the string type by default. Rows must be filled and read by these exact Spanish
        /// names, accents included, such as "Descripción". The first nine columns cover quantity,
        /// unit, descriptions, price, discounts and surcharges, and the last seven cover reference
        /// data, dates, the exempt flag and the total.
        /// </summary>
        public System.Data.DataTable getDTDetalleNota()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("Cantidad");
            dt.Columns.Add("Unidad Medida");
            dt.Columns.Add("Descripción");
            dt.Columns.Add("Descripción Adicional");
            dt.Columns.Add("Precio Unitario");
            dt.Columns.Add("Porcentaje Descuento");
            dt.Columns.Add("Descuento");
            dt.Columns.Add("Porcentaje Recargo");
            dt.Columns.Add("Recargo");

            dt.Columns.Add("Cantidad Referencia");
            dt.Columns.Add("Unidad Medida Referencia");
            dt.Columns.Add("Precio Referencia");
            dt.Columns.Add("Fecha Vencimiento");
            dt.Columns.Add("Fecha Elaboración");
            dt.Columns.Add("Exento");
            dt.Columns.Add("Total Unitario");

            return dt;
        }

        /// <summary>
        /// Optional non-negative decimal with at most 12 integer and 6 decimal characters. Null,
        /// "null", empty text and DBNull.Value clear it. DBNull.Value clears it because its text is
        /// empty.
        /// </summary>
        public object Cantidad
        {
            get { if (this._Cantidad == null) return System.DBNull.Value; else return this._Cantidad; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 12;
                int int_cantMaxDigitosDecimales = 6;

                string mensajeCantDigitosEnteros = "La cantidad del ítem de la nota no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "La cantidad del ítem de la nota no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "La cantidad del ítem de la nota debe ser numérica.";
                string mensajecero = "La cantidad del ítem de la nota no puede ser menor que cero.";

                if (value == null) this._Cantidad = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._Cantidad = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._Cantidad = System.DBNull.Value;
                else
                {
                    // Both '.' and ',' become the culture's decimal separator, so either one is
                    // read as a decimal point. With separator ',', "12.5" becomes "12,5" and
                    // parses as 12.5. With separator '.', the grouped "1,000" becomes "1.000" and
                    // parses as 1.
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    // Splitting on the separator counts the characters before and after the first
                    // separator, and a sign counts as an integer character: "-5" has two. Text
                    // with two separators, such as "1.2.3", passes these counts and then fails
                    // decimal.Parse.
                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._Cantidad = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }
                }
            }
        }

        /// <summary>
        /// Optional text of at most 10 characters, stored trimmed. As in Observacion, the length is
        /// measured before trimming, and empty text clears the value.
        /// </summary>
        public object UnidadMedida
        {
            get { if (this._UnidadMedida == null) return System.DBNull.Value; else return this._UnidadMedida; }
            set
            {
                int int_cantMaxDigitos = 10;

                if (value == null) this._UnidadMedida = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._UnidadMedida = System.DBNull.Value;
                else if (value.Equals("")) this._UnidadMedida = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "La unidad de medida no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._UnidadMedida = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Required text: empty text throws, while null, "null" and DBNull.Value clear it. At most
        /// 100 characters, checked before trimming, so a value of only spaces is accepted and
        /// stored as an empty string.
        /// </summary>
        public object DescripcionItem
        {
            get { if (this._DescripcionItem == null) return System.DBNull.Value; else return this._DescripcionItem; }
            set
            {
                int int_cantMaxDigitos = 100;

                if (value == null) this._DescripcionItem = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._DescripcionItem = System.DBNull.Value;
                else
                {
                    if (value.Equals("")) throw new Util.S_Excepcion("E", "La descripción del ítem de la factura no puede estar vacía.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "La descripción del ítem de la factura no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._DescripcionItem = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Optional text of at most 1000 characters, following UnidadMedida's pattern: empty text
        /// clears the value instead of throwing.
        /// </summary>
        public object DescripcionAdicionalItem
        {
            get { if (this._DescripcionAdicionalItem == null) return System.DBNull.Value; else return this._DescripcionAdicionalItem; }
            set
            {
                int int_cantMaxDigitos = 1000;

                if (value == null) this._DescripcionAdicionalItem = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._DescripcionAdicionalItem = System.DBNull.Value;
                else if (value.Equals("")) this._DescripcionAdicionalItem = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "La descripción adicional del ítem de la factura no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._DescripcionAdicionalItem = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Same decimal contract as Cantidad: at most 12 integer and 6 decimal characters,
        /// non-negative, with '.' and ',' both taken as the decimal point. No property multiplies
        /// it by Cantidad, and TotalUnitario is set on its own.
        /// </summary>
        public object PrecioUnitarioItem
        {
            get { if (this._PrecioUnitarioItem == null) return System.DBNull.Value; else return this._PrecioUnitarioItem; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 12;
                int int_cantMaxDigitosDecimales = 6;

                string mensajeCantDigitosEnteros = "El precio unitario del ítem de la nota no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El precio unitario del ítem de la nota no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El precio unitario del ítem de la nota debe ser numérico.";
                string mensajecero = "El precio unitario del ítem de la nota no puede ser menor que cero.";

                if (value == null) this._PrecioUnitarioItem = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._PrecioUnitarioItem = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._PrecioUnitarioItem = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._PrecioUnitarioItem = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// At most 3 integer and 2 decimal characters, so the largest accepted value is 999.99, and
        /// nothing caps it at 100. "12,345" is rejected for its three decimal characters before any
        /// parse happens.
        /// </summary>
        public object DescuentoPorcentaje
        {
            get { if (this._DescuentoPorcentaje == null) return System.DBNull.Value; else return this._DescuentoPorcentaje; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 3;
                int int_cantMaxDigitosDecimales = 2;

                string mensajeCantDigitosEnteros = "El porcentaje de descuento no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El porcentaje de descuento no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El porcentaje de descuento debe ser numérico.";
                string mensajecero = "El porcentaje de descuento no puede ser menor que cero.";

                if (value == null) this._DescuentoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._DescuentoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._DescuentoPorcentaje = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._DescuentoPorcentaje = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// Same 3-integer, 2-decimal limits as DescuentoPorcentaje, so values above 999.99 are
        /// rejected. It is a separate field from DescuentoValor and has its own messages.
        /// </summary>
        public object Descuento
        {
            get { if (this._Descuento == null) return System.DBNull.Value; else return this._Descuento; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 3;
                int int_cantMaxDigitosDecimales = 2;

                string mensajeCantDigitosEnteros = "El descuento de la nota no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El descuento de la nota no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El descuento de la nota debe ser numérico.";
                string mensajecero = "El descuento de la nota no puede ser menor que cero.";

                if (value == null) this._Descuento = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._Descuento = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._Descuento = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._Descuento = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// Allows 12 integer characters but only 2 decimals, unlike the 6 decimals of
        /// PrecioUnitarioItem and RecargoValor. "10.125" is therefore rejected before parsing.
        /// </summary>
        public object DescuentoValor
        {
            get { if (this._DescuentoValor == null) return System.DBNull.Value; else return this._DescuentoValor; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 12;
                int int_cantMaxDigitosDecimales = 2;

                string mensajeCantDigitosEnteros = "El valor del descuento no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El valor del descuento no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El valor del descuento debe ser numérico.";
                string mensajecero = "El valor del descuento no puede ser menor que cero.";

                if (value == null) this._DescuentoValor = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._DescuentoValor = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._DescuentoValor = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._DescuentoValor = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// Mirrors DescuentoPorcentaje: at most 3 integer and 2 decimal characters, non-negative,
        /// up to 999.99.
        /// </summary>
        public object RecargoPorcentaje
        {
            get { if (this._RecargoPorcentaje == null) return System.DBNull.Value; else return this._RecargoPorcentaje; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 3;
                int int_cantMaxDigitosDecimales = 2;

                string mensajeCantDigitosEnteros = "El porcentaje de recargo no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El porcentaje de recargo no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El porcentaje de recargo debe ser numérico.";
                string mensajecero = "El porcentaje de recargo no puede ser menor que cero.";

                if (value == null) this._RecargoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._RecargoPorcentaje = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._RecargoPorcentaje = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._RecargoPorcentaje = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// At most 12 integer and 6 decimal characters, wider than the 2 decimals allowed for
        /// DescuentoValor. "0.123456" is accepted here but would be rejected there.
        /// </summary>
        public object RecargoValor
        {
            get { if (this._RecargoValor == null) return System.DBNull.Value; else return this._RecargoValor; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 12;
                int int_cantMaxDigitosDecimales = 6;

                string mensajeCantDigitosEnteros = "El valor del recargo no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El valor del recargo no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El valor del recargo debe ser numérico.";
                string mensajecero = "El valor del recargo no puede ser menor que cero.";

                if (value == null) this._RecargoValor = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._RecargoValor = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._RecargoValor = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._RecargoValor = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// Same limits and separator handling as Cantidad, stored independently. Nothing relates
        /// the two quantities.
        /// </summary>
        public object CantidadReferencia
        {
            get { if (this._CantidadReferencia == null) return System.DBNull.Value; else return this._CantidadReferencia; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 12;
                int int_cantMaxDigitosDecimales = 6;

                string mensajeCantDigitosEnteros = "La cantidad de referencia no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "La cantidad de referencia no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "La cantidad de referencia debe ser numérica.";
                string mensajecero = "La cantidad de referencia no puede ser menor que cero.";

                if (value == null) this._CantidadReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._CantidadReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._CantidadReferencia = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._CantidadReferencia = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// Same optional 10-character text rule as UnidadMedida, with the length measured before
        /// trimming.
        /// </summary>
        public object UnidadMedidaReferencia
        {
            get { if (this._UnidadMedidaReferencia == null) return System.DBNull.Value; else return this._UnidadMedidaReferencia; }
            set
            {
                int int_cantMaxDigitos = 10;

                if (value == null) this._UnidadMedidaReferencia = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._UnidadMedidaReferencia = System.DBNull.Value;
                else if (value.Equals("")) this._UnidadMedidaReferencia = System.DBNull.Value;
                else
                {
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "La unidad de medida de referencia no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._UnidadMedidaReferencia = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Same limits as PrecioUnitarioItem: at most 12 integer and 6 decimal characters,
        /// non-negative, stored as a boxed decimal.
        /// </summary>
        public object PrecioReferencia
        {
            get { if (this._PrecioReferencia == null) return System.DBNull.Value; else return this._PrecioReferencia; }
            set
            {
                int int_cantDigitosEnteros = 0;
                int int_cantDigitosDecimales = 0;
                int int_cantMaxDigitosEnteros = 12;
                int int_cantMaxDigitosDecimales = 6;

                string mensajeCantDigitosEnteros = "El precio de referencia no puede tener más de " + int_cantMaxDigitosEnteros.ToString() + " enteros.";
                string mensajeCantDigitosDecimales = "El precio de referencia no puede tener más de " + int_cantMaxDigitosDecimales.ToString() + " decimales";
                string mensajenumerico = "El precio de referencia debe ser numérico.";
                string mensajecero = "El precio de referencia no puede ser menor que cero.";

                if (value == null) this._PrecioReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._PrecioReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._PrecioReferencia = System.DBNull.Value;
                else
                {
                    value = value.ToString().Replace(".", separador).Replace(",", separador);

                    string[] arr = value.ToString().Split(separador.ToCharArray());
                    if (arr.GetLength(0) > 0) int_cantDigitosEnteros = arr[0].Length;
                    if (arr.GetLength(0) > 1) int_cantDigitosDecimales = arr[1].Length;

                    if (int_cantDigitosEnteros > int_cantMaxDigitosEnteros) throw new Util.S_Excepcion("E", mensajeCantDigitosEnteros);
                    if (int_cantDigitosDecimales > int_cantMaxDigitosDecimales) throw new Util.S_Excepcion("E", mensajeCantDigitosDecimales);

                    try
                    {
                        decimal valor = decimal.Parse(value.ToString());
                        if (valor < 0) throw new Util.S_Excepcion("E", mensajecero);

                        this._PrecioReferencia = valor;
                    }
                    catch (FormatException)
                    {
                        throw new Util.S_Excepcion("E", mensajenumerico);
                    }

                }
            }
        }

        /// <summary>
        /// Optional date with Fecha_Nota's order of checks and culture-dependent parse. No check
        /// compares it with FechaElaboracion.
        /// </summary>
        public object FechaVencimiento
        {
            get { if (this._FechaVencimiento == null) return System.DBNull.Value; else return this._FechaVencimiento; }
            set
            {
                if (value == null) this._FechaVencimiento = System.DBNull.Value;
                else if (value.Equals("")) this._FechaVencimiento = System.DBNull.Value;
                else if (value == System.DBNull.Value | value.Equals("null")) this._FechaVencimiento = System.DBNull.Value;
                else
                {
                    try
                    {
                        this._FechaVencimiento = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "La fecha de vencimiento debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Optional date handled like FechaVencimiento. Its error message also names dd-mm-aaaa,
        /// but the parse accepts whatever the current culture allows.
        /// </summary>
        public object FechaElaboracion
        {
            get { if (this._FechaElaboracion == null) return System.DBNull.Value; else return this._FechaElaboracion; }
            set
            {
                if (value == null) this._FechaElaboracion = System.DBNull.Value;
                else if (value.Equals("")) this._FechaElaboracion = System.DBNull.Value;
                else if (value == System.DBNull.Value | value.Equals("null")) this._FechaElaboracion = System.DBNull.Value;
                else
                {
                    try
                    {
                        this._FechaElaboracion = DateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "La fecha de elaboración debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Null, empty text and DBNull.Value all store false, not DBNull.Value, so after any such
        /// assignment the getter returns false. Only a property that was never assigned reads as
        /// DBNull.Value.
        /// </summary>
        public object ExentoItem
        {
            get { if (this._ExentoItem == null) return System.DBNull.Value; else return this._ExentoItem; }
            set
            {
                if (value == null) this._ExentoItem = false;
                else if (value.ToString() == string.Empty) this._ExentoItem = false;
                else
                {
                    // A parsed value is stored as a boxed bool, the same type the empty-input
                    // branches store.
                    try
                    {
                        // Parse accepts only "True"/"False" in any letter case, with surrounding
                        // spaces allowed. Any other text, such as "1" or "S", reaches the catch.
                        this._ExentoItem = bool.Parse(value.ToString());
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El formato de El indicador de ítem exento es incorrecto.");
                    }
                }
            }
        }

        /// <summary>
        /// Optional non-negative whole number stored as a boxed long. Null, "null", empty text and
        /// DBNull.Value clear it.
        /// </summary>
        public object TotalUnitario
        {
            get { if (this._TotalUnitario == null) return System.DBNull.Value; else return this._TotalUnitario; }
            set
            {
                int int_cantMaxDigitos = 18;

                if (value == null) this._TotalUnitario = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._TotalUnitario = System.DBNull.Value;
                else if (value.ToString().Equals("")) this._TotalUnitario = System.DBNull.Value;
                else
                {

                    // Unlike the int amounts, the text is trimmed and parsed first, and the
                    // 18-digit limit is applied to the parsed number. So " 0000000000000000000042
                    // " is accepted as 42. The 19-digit 1000000000000000000 parses but fails the
                    // length check. Text past long's range fails TryParse and gets the "numérico y
                    // entero" message.
                    long _val = 0;
                    if (!long.TryParse(value.ToString().Trim(), out _val)) throw new Util.S_Excepcion("E", "El total unitario debe ser numérico y entero.");

                    // The negative check runs before the length check, so "-5" gets the "menor que
                    // cero" message. After that the value has no sign to count.
                    if (_val < 0) throw new Util.S_Excepcion("E", "El total unitario no debe ser menor que cero.");
                    if (_val.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El total unitario no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    this._TotalUnitario = _val;
                }
            }
        }

        /// <summary>
        /// Like DetalleNota, it stays null until assigned. getDTReferencias does not fill it.
        /// </summary>
        public System.Data.DataTable Referencias { get; set; }

        /// <summary>
        /// Builds a new, empty table of eight string columns on each call. It includes two
        /// description columns, "Desc. Tipo Documento" and "Desc. Código", that no property in this
        /// class supplies.
        /// </summary>
        public System.Data.DataTable getDTReferencias()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("Tipo Documento");
            dt.Columns.Add("Desc. Tipo Documento");
            dt.Columns.Add("Folio");
            dt.Columns.Add("Fecha");
            dt.Columns.Add("Código");
            dt.Columns.Add("Desc. Código");
            dt.Columns.Add("Razón");
            dt.Columns.Add("Rut");
            return dt;
        }

        /// <summary>
        /// Required code of at most four characters, parsed as a short and stored as a boxed int.
        /// Any four-digit value up to 9999 fits, and empty text throws while null or "null" clear
        /// it.
        /// </summary>
        public object TipoDocumentoReferencia
        {
            get { if (this._TipoDocumentoReferencia == null) return System.DBNull.Value; else return this._TipoDocumentoReferencia; }
            set
            {
                int int_cantMaxDigitos = 4;

                if (value == null) this._TipoDocumentoReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._TipoDocumentoReferencia = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El tipo de documento de referencia no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El tipo de documento de referencia no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = short.Parse(value.ToString());

                        if (valor < 0) throw new Util.S_Excepcion("E", "El tipo de documento de referencia no debe ser menor que cero.");

                        this._TipoDocumentoReferencia = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El tipo de documento de referencia debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        /// <summary>
        /// Required whole number of at most 18 characters, stored as a boxed long. Eighteen digits
        /// stay below long.MaxValue, so within the limit only text that is not a number makes
        /// long.Parse fail.
        /// </summary>
        public object FolioReferencia
        {
            get { if (this._FolioReferencia == null) return System.DBNull.Value; else return this._FolioReferencia; }
            set
            {
                int int_cantMaxDigitos = 18;

                if (value == null) this._FolioReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._FolioReferencia = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El folio de referencia no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El folio de referencia no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        long valor = long.Parse(value.ToString());

                        if (valor < 0) throw new Util.S_Excepcion("E", "El folio de referencia no debe ser menor que cero.");

                        this._FolioReferencia = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El folio de referencia debe ser numérico y entero.");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of at most 10 characters, stored trimmed after the length check. No format
        /// or check-digit test is applied here.
        /// </summary>
        public object RutReferencia
        {
            get { if (this._RutReferencia == null) return System.DBNull.Value; else return this._RutReferencia; }
            set
            {
                int int_cantMaxDigitos = 10;

                if (value == null) this._RutReferencia = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._RutReferencia = System.DBNull.Value;
                else
                {
                    if (value.Equals("")) throw new Util.S_Excepcion("E", "El rut del documento de referencia no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El rut del documento de referencia no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._RutReferencia = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// The order of checks differs from the other dates: empty text throws before DBNull.Value
        /// or "null" is looked at. Null, DBNull.Value and "null" still clear the value.
        /// DBNull.Value.Equals("") is false, so DBNull.Value never reaches the throw.
        /// </summary>
        public object FechaDocReferencia
        {
            get { if (this._FechaDocReferencia == null) return System.DBNull.Value; else return this._FechaDocReferencia; }
            set
            {
                if (value == null) this._FechaDocReferencia = System.DBNull.Value;
                else
                {
                    if (value.Equals("")) throw new Util.S_Excepcion("E", "La fecha del documento de referencia no puede estar vacío.");
                    if (value == System.DBNull.Value | value.Equals("null")) this._FechaDocReferencia = System.DBNull.Value;
                    else
                    {
                        try
                        {
                            this._FechaDocReferencia = DateTime.Parse(value.ToString());
                        }
                        catch
                        {
                            throw new Util.S_Excepcion("E", "La fecha del documento de referencia debe estar en formato dd-mm-aaaa");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Required code of at most five characters, parsed as a short and stored as a boxed int,
        /// as in TipoDT. "40000" passes the length test but fails the parse.
        /// </summary>
        public object CodigoReferencia
        {
            get { if (this._CodigoReferencia == null) return System.DBNull.Value; else return this._CodigoReferencia; }
            set
            {
                int int_cantMaxDigitos = 5;

                if (value == null) this._CodigoReferencia = System.DBNull.Value;
                else if (value.ToString().Equals("null")) this._CodigoReferencia = System.DBNull.Value;
                else
                {
                    if (value.ToString().Equals("")) throw new Util.S_Excepcion("E", "El código de referencia no puede estar vacío.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "El código de referencia no puede tener más de " + int_cantMaxDigitos.ToString() + " dígitos.");

                    try
                    {
                        int valor = short.Parse(value.ToString());

                        if (valor < 0) throw new Util.S_Excepcion("E", "El código de referencia no debe ser menor que cero.");

                        this._CodigoReferencia = valor;
                    }
                    catch
                    {
                        throw new Util.S_Excepcion("E", "El código de referencia debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }

        /// <summary>
        /// Required text of at most 100 characters with DescripcionItem's rules. Empty text throws,
        /// while null, "null" and DBNull.Value clear it.
        /// </summary>
        public object RazonReferencia
        {
            get { if (this._RazonReferencia == null) return System.DBNull.Value; else return this._RazonReferencia; }
            set
            {
                int int_cantMaxDigitos = 100;

                if (value == null) this._RazonReferencia = System.DBNull.Value;
                else if (value.Equals("null") | value == System.DBNull.Value) this._RazonReferencia = System.DBNull.Value;
                else
                {
                    if (value.Equals("")) throw new Util.S_Excepcion("E", "La razón de referencia no puede estar vacía.");
                    if (value.ToString().Length > int_cantMaxDigitos) throw new Util.S_Excepcion("E", "La razón de referencia no puede tener más de " + int_cantMaxDigitos.ToString() + " carácteres");

                    this._RazonReferencia = value.ToString().Trim();
                }
            }
        }

        #endregion

        #region "Atributos extra"

        /// <summary>
        /// A field initializer, so it runs when the object is built, before any setter, and is not
        /// read again. The decimal setters rewrite input with it, while decimal.Parse reads the
        /// culture at call time. If the culture changes from ',' to '.', then "12.5" becomes "12,5"
        /// and parses as 125, with ',' taken as a group separator.
        /// </summary>
        string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;


        #endregion

    }
}
