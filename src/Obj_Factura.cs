using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Globalization;
using System.Text.RegularExpressions;
using Util;

namespace Obj_Compras
{
	public class Obj_Factura
	{
		#region Atributos
		private Object _CodFactura;
		private Object _Descuento;
		private Object _OtrosImpuestos;
		private Object _Total;
		private Object _Observacion;
		private Object _FechaFactura;
		private Object _FechaRecepcion;
		private Object _Contenedor;
		private Object _NumeroFactura;
		private Object _FechaPagoComprometida;
		private Object _MesContable;
		private Object _AnioContable;
		private Object _FacturaElectronica;
		private Object _Anulada;
		private Object _Exenta;
		private Object _Pagada;
		private Object _DTE;
		private Object _TipoDT;
		private Object _Neto;
		private Object _OtrosImpuestosRecuperables;
		private Object _TotalExento;
		private Object _IVARetenido;
		private Object _Cantidad;
		private Object _DescripcionItem;
		private Object _DescripcionAdicionalItem;
		private Object _PrecioUnitarioItem;
		private Object _DescuentoPorcentaje;
		private Object _DescuentoValor;
		private Object _RecargoPorcentaje;
		private Object _RecargoValor;
		private Object _ExentoItem;
		private Object _CodEnvioDTE;
		private Object _ID_DTE;
        private Obj_Recibos _ReciboMercaderias;
        private Object _UnidadMedida;
        private Object _CantidadReferencia;
        private Object _UnidadMedidaReferencia;
        private Object _PrecioReferencia;
        private Object _FechaVencimiento;
        private Object _FechaElaboracion;
        private Object _TotalUnitario;
        private Object _CodProducto;
        private Object _CantidadGranel;
        private Object _PrecioGranel;
        private Object _TamañoProducto;
        private Object _IVA;
		#endregion

		#region Propiedades
		/// <summary>
		/// The invoice code is stored as a long. The literal text "null" is accepted as DBNull, but
		/// an empty string is rejected.
		/// </summary>
		public Object Cod_Factura
		{
			get
            {
                if (this._CodFactura == null) return DBNull.Value;
                else return this._CodFactura;
            }
			set
			{
				// Eighteen characters fit in a long, whose maximum has 19 digits. The length check
				// runs on the raw text before parsing, so a sign or spaces count toward the limit.
				int Largo_Numeros = 18;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._CodFactura = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null"))
				{
					this._CodFactura = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString().Equals(""))
					throw new S_Excepcion("E", "El código de la factura no puede estar vacío.");
				//
				//Verifica que el tamaño
				if (value.ToString().Length > Largo_Numeros)
					throw new S_Excepcion("E", "El código de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se verifica que sea numérico
				try
				{
					// Any parse failure or out-of-range value ends in the catch below with the
					// "numeric and integer" message.
					long IntCodFactura = long.Parse(value.ToString());
					//
					//Se verifica que no sea menor que cero
					if (IntCodFactura < 0)
						throw new S_Excepcion("E", "El código de la factura no debe ser menor que cero.");
					//
					this._CodFactura = IntCodFactura;
				}
				catch (S_Excepcion)
				{
					throw;
				}
				catch
				{
					throw new S_Excepcion("E", "El código de la factura debe ser numérico y entero.");
				}
			}
		}
		/// <summary>
		/// The invoice number is stored as an int of at most nine characters. The empty string is
		/// rejected and "null" clears the value.
		/// </summary>
		public Object Numero_Factura
		{
			get
            {
                if (this._NumeroFactura == null) return DBNull.Value;
                else return this._NumeroFactura;
            }
			set
			{
				//Se hace la declaración de variables con parámetros
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._NumeroFactura = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null"))
				{
					this._NumeroFactura = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString().Equals(""))
					throw new S_Excepcion("E", "El número de la factura no puede estar vacío.");
				//
				//Verifica que el tamaño
				if (value.ToString().Length > Largo_Numeros)
					throw new S_Excepcion("E", "El número de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se verifica que sea numérico
				try
				{
					// Nine characters keep the text below int's range, so int.Parse overflows only
					// on inputs the length check already rejects.
					int iNumeroFactura = int.Parse(value.ToString());
					//
					//Se verifica que no sea menor que cero
					if (iNumeroFactura < 0)
						throw new S_Excepcion("E", "El número de la factura no debe ser menor que cero.");
					//
					this._NumeroFactura = iNumeroFactura;
				}
				catch
				{
					throw new S_Excepcion("E", "El número de la factura debe ser numérico, entero y menor a 2147 millones");
				}
			}
		}
		/// <summary>
		/// Null, DBNull, "null" and the empty string all clear the value. Only text that parses as
		/// a non-negative int is stored.
		/// </summary>
		public Object Neto
		{
			get
            {
                if (this._Neto == null) this._Neto = DBNull.Value;
                return this._Neto;
            }
			set
			{
				//Validaciones
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					_Neto = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null") || value == DBNull.Value)
				{
					_Neto = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString() == string.Empty)
				{
					_Neto = DBNull.Value;
					return;
				}
				//
				//Se verifica que sea numérico, entero y menor a 2147 millones (capacidad del tipo de dato de la BD)
				int iNeto = 0;
				// Surrounding spaces are trimmed before parsing. The digit limit is checked on the
				// parsed value, so leading zeros do not count. Example: "000123" passes as 123.
				if (!int.TryParse(value.ToString().Trim(), out iNeto))
					throw new Exception("El valor neto de la factura debe ser numérico, entero y menor a 2147 millones");
				//
				//Se verifica que no sea menor que cero
				if (iNeto < 0)
					throw new Exception("El valor neto de la factura no debe ser menor que cero.");
				//
				//Largo de este campo
				if (iNeto.ToString().Length > Largo_Numeros)
					throw new Exception("El valor neto de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se asigna el valor convertido
				this._Neto = iNeto;
			}
		}
		/// <summary>
		/// Uses the same rules as Neto: integer only, non-negative, at most nine digits, with empty
		/// input giving DBNull.
		/// </summary>
		public Object TotalExento
		{
			get
            {
                if (this._TotalExento == null) this._TotalExento = DBNull.Value;
                return this._TotalExento;
            }
			set
			{
				//Validaciones
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					_TotalExento = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null") || value == DBNull.Value)
				{
					_TotalExento = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString() == string.Empty)
				{
					_TotalExento = DBNull.Value;
					return;
				}
				//
				//Se verifica que sea numérico, entero y menor a 2147 millones (capacidad del tipo de dato de la BD)
				int iTotalExento = 0;
				if (!int.TryParse(value.ToString().Trim(), out iTotalExento))
					throw new Exception("El total exento debe ser numérico, entero y menor a 2147 millones");
				//
				//Se verifica que no sea menor que cero
				if (iTotalExento < 0)
					throw new Exception("El total exento no debe ser menor que cero.");
				//
				//Largo de este campo
				if (iTotalExento.ToString().Length > Largo_Numeros)
					throw new Exception("El total exento no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se asigna el valor convertido
				this._TotalExento = iTotalExento;
			}
		}
		/// <summary>
		/// Unlike the other invoice totals, the discount accepts decimal input and drops the
		/// fractional part instead of rejecting it.
		/// </summary>
		public Object Descuento
		{
			get
            {
                if (this._Descuento == null) this._Descuento = DBNull.Value;
                return this._Descuento;
            }
			set
			{
				//Validaciones
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					_Descuento = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null") || value == DBNull.Value)
				{
					_Descuento = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString() == string.Empty)
				{
					_Descuento = DBNull.Value;
					return;
				}
				//
				decimal dMontoDescuento = 0;
				//
				//Se verifica que sea decimal, luego se trunca
				if (decimal.TryParse(value.ToString().Trim(), out dMontoDescuento))
					dMontoDescuento = Math.Truncate(dMontoDescuento);
				else
					throw new Exception("El descuento de la factura debe ser numérico, entero y menor a 2147 millones");
				//
				//Se verifica que sea numérico, entero y menor a 2147 millones (capacidad del tipo de dato de la BD)
				int iMontoDescuento = 0;
				// The truncated decimal is parsed again as int, so the value must also fit within
				// int range. Example: "1500.75" becomes 1500, then 1500 is stored. Anything at or
				// above 2147483648 is rejected.
				if (!int.TryParse(dMontoDescuento.ToString().Trim(), out iMontoDescuento))
					throw new Exception("El descuento de la factura debe ser numérico, entero y menor a 2147 millones");
				//
				//Se verifica que no sea menor que cero
				if (iMontoDescuento < 0)
					throw new Exception("El descuento de la factura no debe ser menor que cero.");
				//
				//Largo de este campo
				if (iMontoDescuento.ToString().Length > Largo_Numeros)
					throw new Exception("El descuento de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se asigna el valor convertido
				this._Descuento = iMontoDescuento;
			}
		}
        /// <summary>
        /// Uses the same rules as Neto. Decimal input such as "19.5" fails int parsing and is
        /// rejected, not truncated.
        /// </summary>
        public Object IVA
        {
            get
            {
                if (this._IVA == null) this._IVA = DBNull.Value;
                return this._IVA;
            }
            set
            {
                //Validaciones
                int Largo_Numeros = 9;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    _IVA = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null") || value == DBNull.Value)
                {
                    _IVA = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString() == string.Empty)
                {
                    _IVA = DBNull.Value;
                    return;
                }
                //
                //Se verifica que sea numérico, entero y menor a 2147 millones (capacidad del tipo de dato de la BD)
                int iMontoIVA = 0;
                if (!int.TryParse(value.ToString().Trim(), out iMontoIVA))
                    throw new Exception("El I.V.A. de la factura debe ser numérico, entero y menor a 2147 millones");
                //
                //Se verifica que no sea menor que cero
                if (iMontoIVA < 0)
                    throw new Exception("El I.V.A. de la factura no debe ser menor que cero.");
                //
                //Largo de este campo
                if (iMontoIVA.ToString().Length > Largo_Numeros)
                    throw new Exception("El I.V.A. de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se asigna el valor convertido
                this._IVA = iMontoIVA;
            }
        }
        /// <summary>
        /// The length limit applies to the raw text before parsing, so " 123" counts four
        /// characters.
        /// </summary>
        public Object IVARetenido
        {
            get
            {
                if (this._IVARetenido == null) return DBNull.Value;
                else return this._IVARetenido;
            }
            set
            {
                //Se hace la declaración de variables con parámetros
                int Largo_Numeros = 9;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._IVARetenido = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._IVARetenido = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._IVARetenido = DBNull.Value;
                    return;
                }
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Numeros)
                    throw new S_Excepcion("E", "El IVA retenido de la factura de compra no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se verifica que sea numérico
                try
                {
                    int iIVARetenido = int.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (iIVARetenido < 0)
                        throw new S_Excepcion("E", "El IVA retenido de la factura de compra no debe ser menor que cero.");
                    this._IVARetenido = iIVARetenido;
                }
                catch
                {
                    throw new S_Excepcion("E", "El IVA retenido de la factura de compra debe ser numérico, entero y menor a 2147 millones");
                }
            }
        }
        /// <summary>
        /// Empty text, null and "null" all clear the value. Otherwise the text must parse as a
        /// non-negative int of at most nine characters.
        /// </summary>
        public Object Otros_Impuestos
		{
			get 
            {
                if (this._OtrosImpuestos == null) return DBNull.Value;
                else return this._OtrosImpuestos;
            }
			set 
			{
				//
				//Se hace la declaración de variables con parámetros
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._OtrosImpuestos = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null"))
				{
					this._OtrosImpuestos = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString().Equals(""))
				{
					this._OtrosImpuestos = DBNull.Value;
					return;
				}
				//
				//Verifica que el tamaño
				if (value.ToString().Length > Largo_Numeros)
					throw new S_Excepcion("E", "Otros impuestos de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se verifica que sea numérico
				try
				{
					int iOtrosImpuestos = int.Parse(value.ToString());
					//
					//Se verifica que no sea menor que cero
					if (iOtrosImpuestos < 0)
						throw new S_Excepcion("E", "Otros impuestos de la factura no debe ser menor que cero.");
					this._OtrosImpuestos = iOtrosImpuestos;
				}
				catch
				{
					throw new S_Excepcion("E", "Otros impuestos de la factura debe ser numérico, entero y menor a 2147 millones");
				}
			}
		}
        /// <summary>
        /// Follows the same rules as Otros_Impuestos: empty input clears the value, and anything
        /// else must be a non-negative int of at most nine characters.
        /// </summary>
        public Object Otros_Impuestos_Recuperables
        {
            get 
            {
                if (this._OtrosImpuestosRecuperables == null) return DBNull.Value;
                else return this._OtrosImpuestosRecuperables;
            }
            set 
			{
				//
				//Se hace la declaración de variables con parámetros
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._OtrosImpuestosRecuperables = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null"))
				{
					this._OtrosImpuestosRecuperables = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString().Equals(""))
				{
					this._OtrosImpuestosRecuperables = DBNull.Value;
					return;
				}
				//
				//Verifica que el tamaño
                if (value.ToString().Length > Largo_Numeros)
                    throw new S_Excepcion("E", "Otros impuestos recuperables de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se verifica que sea numérico
				try
				{
					int iOtrosImpuestosRecuperables = int.Parse(value.ToString());
					//
					//Se verifica que no sea menor que cero
					if (iOtrosImpuestosRecuperables < 0)
						throw new S_Excepcion("E", "Otros impuestos recuperables de la factura no debe ser menor que cero.");
					this._OtrosImpuestosRecuperables = iOtrosImpuestosRecuperables;
				}
				catch
				{
					throw new S_Excepcion("E", "Otros impuestos recuperables de la factura debe ser numérico, entero y menor a 2147 millones");
				}
			}
		}
		/// <summary>
		/// The total accepts only integers. Surrounding spaces are trimmed before parsing, and the
		/// value must be non-negative and at most nine digits.
		/// </summary>
		public Object Total
		{
			get
            {
                if (this._Total == null) this._Total = DBNull.Value;
                return this._Total;
            }
			set 
			{
				//Validaciones
				int Largo_Numeros = 9;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					_Total = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.ToString().Equals("null") || value == DBNull.Value)
				{
					_Total = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.ToString() == string.Empty)
				{
					_Total = DBNull.Value;
					return;
				}
				//
				//Se verifica que sea numérico, entero y menor a 2147 millones (capacidad del tipo de dato de la BD)
				int iMontoTotal = 0;
				if (!int.TryParse(value.ToString().Trim(), out iMontoTotal))
					throw new Exception("El total de la factura debe ser numérico, entero y menor a 2147 millones");
				//
				//Se verifica que no sea menor que cero
				if (iMontoTotal < 0)
					throw new Exception("El total de la factura no debe ser menor que cero.");
				//
				//Largo de este campo
				if (iMontoTotal.ToString().Length > Largo_Numeros)
					throw new Exception("El total de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
				//
				//Se asigna el valor convertido
				this._Total = iMontoTotal;
			}
		}
		/// <summary>
		/// The 200-character limit is checked before trimming, so leading or trailing spaces count
		/// toward it. The stored text is trimmed.
		/// </summary>
		public Object Observacion
		{
			get 
            {
                if (this._Observacion == null) return DBNull.Value;
                else return this._Observacion;
            }
			set 
			{
				//
				//Se hace la declaración de variables con parámetros
				int Largo_Texto = 200;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._Observacion = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.Equals("null") || value == DBNull.Value)
				{
					this._Observacion = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.Equals(""))
				{
					this._Observacion = DBNull.Value;
					return;
				}
				//
				//Verifica que el tamaño
				if (value.ToString().Length > Largo_Texto)
					throw new S_Excepcion("E", "La observación de la factura no puede tener más de " + Largo_Texto + " carácteres");
				//
				this._Observacion = value.ToString().Trim();
			}
		}
		/// <summary>
		/// Null, DBNull and "null" clear the date, but an empty string is rejected. DateTime.Parse
		/// follows the current culture, so "03-04-2024" may read as day-month or month-day
		/// depending on the machine.
		/// </summary>
		public Object Fecha_Factura
		{
			get
            {
                if (this._FechaFactura == null) return DBNull.Value;
                else return this._FechaFactura;
            }
			set
			{
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._FechaFactura = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.Equals(""))
					throw new S_Excepcion("E", "La fecha de la factura no puede estar vacía.");
				//
				//Si viene en nulo
				if (value == DBNull.Value || value.Equals("null"))
				{
					this._FechaFactura = DBNull.Value;
					return;
				}
				//
				//Se verifica que sea del tipo fecha
				try
				{
					this._FechaFactura = DateTime.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "La fecha de la factura debe estar en formato dd-mm-aaaa");
				}
			}
		}
		/// <summary>
		/// Follows the same rules as Fecha_Factura: empty text throws, DBNull or "null" clears the
		/// value, and parsing follows the current culture.
		/// </summary>
		public Object Fecha_Recepcion
		{
			get
            {
                if (this._FechaRecepcion == null) return DBNull.Value;
                else return this._FechaRecepcion;
            }
			set
			{
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._FechaRecepcion = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.Equals(""))
					throw new S_Excepcion("E", "La fecha de recepción no puede estar vacía.");
				//
				//Si viene en nulo
				if (value == DBNull.Value || value.Equals("null"))
				{
					this._FechaRecepcion = DBNull.Value;
					return;
				}
				//
				//Se verifica que sea del tipo fecha
				try
				{
					this._FechaRecepcion = DateTime.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "La fecha de recepción debe estar en formato dd-mm-aaaa");
				}
			}
		}
		/// <summary>
		/// Empty text is stored as DBNull. The 50-character limit is checked before trimming.
		/// </summary>
		public Object Contenedor
		{
			get 
            {
                if (this._Contenedor == null) return DBNull.Value;
                else return this._Contenedor;
            }
			set 
			{
				int Largo_Contenedor = 50;
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._Contenedor = DBNull.Value;
					return;
				}
				//
				//Si viene en nulo
				if (value.Equals("null") || value == DBNull.Value)
				{
					this._Contenedor = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.Equals(""))
				{
					this._Contenedor = DBNull.Value;
					return;
				}
				//
				//Verifica que el tamaño
				if (value.ToString().Length > Largo_Contenedor)
					throw new S_Excepcion("E", "El contenedor no puede tener más de " + Largo_Contenedor + " carácteres");
				//
				this._Contenedor = value.ToString().Trim();
			}
		}
		/// <summary>
		/// bool.Parse accepts only "True" or "False" in any letter case, with surrounding spaces
		/// allowed. Values like "1", "S" or DBNull are rejected.
		/// </summary>
		public Object Factura_Electronica
		{
			get
            {
                if (this._FacturaElectronica == null) return DBNull.Value;
                else return this._FacturaElectronica;
            }
			set
			{
				//Si viene vacío
				if (value == null)
				{
					this._FacturaElectronica = DBNull.Value;
					return;
				}
				//
				//Intento el parceo
				try
				{
					this._FacturaElectronica = bool.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "El formato de el indicador electrónico de la factura es incorrecto.");
				}
			}
		}
		/// <summary>
		/// Follows the same parsing rules as Factura_Electronica: "True" or "False" in any case. A
		/// null value gives DBNull.
		/// </summary>
		public Object Anulada
		{
			get
            {
                if (this._Anulada == null) return DBNull.Value;
                else return this._Anulada;
            }
			set 
			{
				//Si viene vacío
				if (value == null)
				{
					this._Anulada = DBNull.Value;
					return;
				}
				//
				//Intento el parceo
				try
				{
					this._Anulada = bool.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "El formato de el indicador de factura anulada es incorrecto.");
				}
			}
		}
		/// <summary>
		/// Follows the same parsing rules as Factura_Electronica. A null value gives DBNull.
		/// </summary>
		public Object Exenta
		{
			get
            {
                if (this._Exenta == null) return DBNull.Value;
                else return this._Exenta;
            }
			set
			{
				//Si viene vacío
				if (value == null)
				{
					this._Exenta = DBNull.Value;
					return;
				}
				//
				//Intento el parceo
				try
				{
					this._Exenta = bool.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "El formato de el indicador de factura exenta es incorrecto.");
				}
			}
		}
		/// <summary>
		/// Unlike the other flags, this one defaults to false, not DBNull. The getter stores false
		/// on first read, so it always returns a bool.
		/// </summary>
		public Object Pagada
		{
			get
            {
                if (this._Pagada == null) this._Pagada = false;
                return this._Pagada;
            }
			set
			{
				//Si viene vacío
				if (value == null)
				{
					this._Pagada = false;
					return;
				}
				//
				//Si viene en DBNull o con nulo
				if (value.ToString() == string.Empty)
				{
					this._Pagada = false;
					return;
				}
				//
				//Intento el parceo
				try
				{
					this._Pagada = bool.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "El formato de el indicador de factura pagada es incorrecto.");
				}
			}
		}
		/// <summary>
		/// Empty text throws, while null, DBNull or "null" clear the value. Parsing follows the
		/// current culture.
		/// </summary>
		public Object Fecha_Comprometida_Pago
		{
			get
            {
                if (this._FechaPagoComprometida == null) return DBNull.Value;
                else return this._FechaPagoComprometida;
            }
			set
			{
				//
				//Si tiene valor vacío
				if (value == null)
				{
					this._FechaPagoComprometida = DBNull.Value;
					return;
				}
				//
				//Si tiene valor en vacío
				if (value.Equals(""))
					throw new S_Excepcion("E", "La fecha de pago comprometida de la factura no puede estar vacía.");
				//
				//Si viene en nulo
				if (value == DBNull.Value || value.Equals("null"))
				{
					this._FechaPagoComprometida = DBNull.Value;
					return;
				}
				//
				//Se verifica que sea del tipo fecha
				try
				{
					this._FechaPagoComprometida = DateTime.Parse(value.ToString());
				}
				catch
				{
					throw new S_Excepcion("E", "La fecha de pago comprometida de la factura debe estar en formato dd-mm-aaaa");
				}
			}
		}

        /// <summary>
        /// Mes contable en que se anota la factura.
        /// </summary>
		public Object Mes_Contable
        {
            get
            {
                if (this._MesContable == null) return DBNull.Value;
                else return this._MesContable;
            }
            // At most two characters, parsed as a short and required to be non-negative. The value
            // is stored as an int, and 0 or 13 to 99 are not rejected here.
            set
            {
                //Se hace la declaración de variables con parámetros
                int Largo_Numeros = 2;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._MesContable = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._MesContable = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                    throw new S_Excepcion("E", "El mes contable de la factura no puede estar vacío.");
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Numeros)
                    throw new S_Excepcion("E", "El mes contable de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se verifica que sea numérico
                try
                {
                    int iMesContable = short.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (iMesContable < 0)
                        throw new S_Excepcion("E", "El mes contable de la factura no debe ser menor que cero.");
                    //
                    this._MesContable = iMesContable;
                }
                catch
                {
                    throw new S_Excepcion("E", "El mes contable de la factura debe ser numérico, entero y menor a 32000");
                }
            }
        }

        /// <summary>
        /// Año contable en que se anota la factura.
        /// </summary>
		public Object Anio_Contable
        {
            get
            {
                if (this._AnioContable == null) return DBNull.Value;
                else return this._AnioContable;
            }
            // At most four characters, parsed as a short, so the largest year accepted is 9999.
            // The value is stored as an int.
            set
            {
                //Se hace la declaración de variables con parámetros
                int Largo_Numeros = 4;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._AnioContable = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._AnioContable = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                    throw new S_Excepcion("E", "El año contable de la factura no puede estar vacío.");
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Numeros)
                    throw new S_Excepcion("E", "El año contable de la factura no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se verifica que sea numérico
                try
                {
                    int iAnioContable = short.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (iAnioContable < 0)
                        throw new S_Excepcion("E", "El año contable de la factura no debe ser menor que cero.");
                    //
                    this._AnioContable = iAnioContable;
                }
                catch
                {
                    throw new S_Excepcion("E", "El año contable de la factura debe ser numérico, entero y menor a 9999");
                }
            }
        }
        public Object CodEnvioDTE
        {
            get
            {
                if (this._CodEnvioDTE == null) this._CodEnvioDTE = DBNull.Value;
                return this._CodEnvioDTE;
            }
            // A null value makes ToString throw here. An empty string leaves the current code
            // unchanged, whereas the other setters clear to DBNull.
            set
            {
                if(value.ToString() != string.Empty)
                {
                    // Validation and conversion are left to Obj_EnvioDTE. Whatever that object's
                    // getter returns is what gets stored.
                    Obj_EnvioDTE Obj_EnvDTE = new Obj_EnvioDTE();
                    Obj_EnvDTE.CodEnvioDTE = value;
                    this._CodEnvioDTE = Obj_EnvDTE.CodEnvioDTE;
                }
            }
        }
        /// <summary>
        /// Returns the same text as DTE but with the ISO-8859-1 declaration removed and the result
        /// trimmed. It never changes the stored field.
        /// </summary>
        public Object DTE_SinDeclaracion
        {
            get
            {
                if (this._DTE == null)
                    return DBNull.Value;
                else
                    return this._DTE.ToString().Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "").Trim();
            }
        }
        /// <summary>
        /// The getter rewrites the stored field to include the ISO-8859-1 XML declaration the first
        /// time it is read. After that first read, the field and every later read carry the
        /// declaration.
        /// </summary>
        public Object DTE
        {
            get
            {
                if (this._DTE == null)
                    return DBNull.Value;
                else if (this._DTE == DBNull.Value)
                    return this._DTE;
                else
                {
                    // A document that already has a declaration of its own keeps it.
                    if (!this._DTE.ToString().Contains("<?xml "))
                        this._DTE = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + this._DTE.ToString();
                    return this._DTE;
                }
            }
            set
            {
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._DTE = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.Equals("null") || value == DBNull.Value)
                {
                    this._DTE = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                {
                    this._DTE = DBNull.Value;
                    return;
                }
                //
                //Se lee el documento para ver que tenga el formato correcto
                XmlDocument Doc_XML = new XmlDocument();
                // Whitespace is kept so that OuterXml gives back the document without reformatting
                // its content.
                Doc_XML.PreserveWhitespace = true;
                // With a null resolver, no external DTDs or entities are fetched while the text is
                // loaded.
                Doc_XML.XmlResolver = null;
				//
				//Se carga el xml
				if(value.GetType() == typeof(XmlDocument))
					Doc_XML = (XmlDocument)value;
				else
					Doc_XML.LoadXml(value.ToString());
                //
                //Se lee el DTE al campo
                this._DTE = Doc_XML.OuterXml;
                 
                //Se lee el ID del DTE a un campo independiente
                this._ID_DTE = Doc_XML.SelectNodes("/*")[0]["Documento"].Attributes["ID"].Value;
            }
        }
        /// <summary>
        /// Read-only. It is filled only as a side effect of setting DTE and is DBNull until then.
        /// </summary>
        public Object ID_DTE
        {
            get
            {
                if (this._ID_DTE == null)
                    return DBNull.Value;
                else
                    return this._ID_DTE;
            }
        }
        public Object TipoDT
        {
            get
            {
                if (this._TipoDT == null) return DBNull.Value;
                else return this._TipoDT;
            }
            // At most five characters, parsed as a short. Values from 32768 to 99999 fail parsing
            // and get the format message.
            set
            {
                //Se hace la declaración de variables con parámetros
                int Largo_Numeros = 5;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._TipoDT = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._TipoDT = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                    throw new S_Excepcion("E", "El tipo de documento no puede estar vacío.");
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Numeros)
                    throw new S_Excepcion("E", "El tipo de documento no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se verifica que sea numérico
                try
                {
                    int iTipoDT = short.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (iTipoDT < 0)
                        throw new S_Excepcion("E", "El tipo de documento no debe ser menor que cero.");
                    //
                    this._TipoDT = iTipoDT;
                }
                catch
                {
                    throw new S_Excepcion("E", "El tipo de documento debe ser numérico, entero y menor a 32000");
                }
            }
        }
        /// <summary>
        /// Document types, as strings, that require a goods-receipt acknowledgement. When this is
        /// null, no receipt check runs.
        /// </summary>
        public List<string> ListadoTipoDTReciboObligatorio { get; set; }
        /// <summary>
        /// The getter never returns null. It creates an empty Obj_Recibos the first time it is
        /// read.
        /// </summary>
        public Obj_Recibos ReciboMercaderias
        {
            get
            {
                if (this._ReciboMercaderias == null)
                    this._ReciboMercaderias = new Obj_Recibos();
                return this._ReciboMercaderias;
            }
            // The outcome depends on TipoDT, Pagada and ListadoTipoDTReciboObligatorio as they
            // stand when this runs, so set those first. A null value is replaced by an empty
            // Obj_Recibos.
            set
            {
                //
                //Si no viene la persona de recibo, se inicia el contenedor
                Obj_Recibos Obj_Recibo = value;
                if (Obj_Recibo == null)
                    Obj_Recibo = new Obj_Recibos();
                //
                //Validación de recibo obligatorio
                if (this.ListadoTipoDTReciboObligatorio != null)
                    if (this.ListadoTipoDTReciboObligatorio.Contains(this.TipoDT.ToString()))
                    {
                        // A receipt with no signer RUT or no premises counts as incomplete.
                        // Reading these members assumes Obj_Recibos always returns non-null
                        // values.
                        if (Obj_Recibo.RutFirmante.ToString() == string.Empty || Obj_Recibo.RecintoRecibo.ToString() == string.Empty)
                        {
                            // For a listed document type, a paid invoice with an incomplete
                            // receipt is rejected. Pagada returns false when it was never set, so
                            // the cast is always valid.
                            if ((bool)this.Pagada)
                                throw new S_Excepcion("E", "Los documentos pagados deben tener acuse de recibo de las mercaderias." +
                                                            "\nDebe ingresar nombre, rut y recinto del recibo.");
                            else
                                Obj_Recibo = new Obj_Recibos();
                        }
                        else
                            if (Obj_Recibo.RutFirmante.ToString() == string.Empty || Obj_Recibo.RecintoRecibo.ToString() == string.Empty)
                            throw new S_Excepcion("E", "El tipo de documento requiere que se genere un acuse de" +
                                                        "\nrecibo de las mercaderias entregadas o servicios prestados." +
                                                        "\n\nDebe ingresar el rut y recinto del recibo.");
                    }
                //
                //Se lee el contenedor del recibo de buenas mercaderias
                this._ReciboMercaderias = Obj_Recibo;
            }
        }
        #region Funciones asociadas a verificar fechas
        /// <summary>
		/// Verifica que el periodo contable no sea anterior al de la factura.
		/// Genera excepciones en caso de rechazar y mensajes en caso de aceptar con advertencia.
		/// </summary>
		public void verificaPeriodo()
		{
			// The accounting period is turned into the first day of that month by parsing
			// "01-<mes>-<año>" with the current culture's date rules. It must not fall before the
			// first day of the invoice month. Example: an invoice dated on day 15 of month 3 with
			// period 2 of the same year is rejected, while period 3 or later passes. Mes_Contable,
			// Anio_Contable and Fecha_Factura must all be set before this is called.
			if (DateTime.Parse("01-" + this._MesContable?.ToString() + "-" + this._AnioContable?.ToString()) 
                < Utilidades.getPrimerDiadelMes(DateTime.Parse(this._FechaFactura.ToString())))
				throw new S_Excepcion("E","El periodo contable no puede ser anterior a la fecha de la factura.");

			// This compares the period's first day with the invoice month's first day plus two
			// months. Example: for an invoice in month 3, a period of month 6 or later meets the
			// condition and builds the warning with severity "A".
			if (Utilidades.getPrimerDiadelMes(DateTime.Parse("01-" + this._MesContable?.ToString() + "-" + this._AnioContable?.ToString()))
                >Utilidades.getPrimerDiadelMes(
                    DateTime.Parse(this._FechaFactura.ToString())).AddMonths(2))
				new S_Excepcion("A","Esta factura es antigua, el IVA no se podrá usar en el periodo contable especificado.");
		}
		public void verificaPeriodoAnterior()
		{
		}
		#endregion
        #endregion

		#region Detalle Factura

        public DataTable DetalleFactura { get; set; }

        /// <summary>
        /// Builds an empty table whose columns all have string type, in the order the detail grid
        /// shows them. Column names are matched by text, so renaming one breaks any code that looks
        /// it up by name.
        /// </summary>
        public DataTable getDTDetalleFactura()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Código Producto");
            dt.Columns.Add("Cantidad");
            dt.Columns.Add("Tamaño");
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
            dt.Columns.Add("Cantidad Granel");
            dt.Columns.Add("Precio Granel");
            return dt;
        }

        /// <summary>
        /// The product code must be a non-negative int. Because int's largest value has ten digits,
        /// the ten-digit limit never rejects a parsed value.
        /// </summary>
        public Object CodProducto
        {
            get
            {
                if (this._CodProducto == null) this._CodProducto = DBNull.Value;
                return this._CodProducto;
            }
            set
            {
                //Validaciones
                int Largo_Numeros = 10;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    _CodProducto = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null") || value == DBNull.Value)
                {
                    _CodProducto = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString() == string.Empty)
                {
                    _CodProducto = DBNull.Value;
                    return;
                }
                //
                //Se verifica que sea numérico, entero y menor a 2147 millones (capacidad del tipo de dato de la BD)
                int iCodProducto = 0;
                if (!int.TryParse(value.ToString().Trim(), out iCodProducto))
                    throw new Exception("El código del producto debe ser numérico, entero y menor a 2147 millones");
                //
                //Se verifica que no sea menor que cero
                if (iCodProducto < 0)
                    throw new Exception("El código del producto no debe ser menor que cero.");
                //
                //Largo de este campo
                if (iCodProducto.ToString().Length > Largo_Numeros)
                    throw new Exception("El código del producto no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se asigna el valor convertido
                this._CodProducto = iCodProducto;
            }
        }
        /// <summary>
        /// Empty text defaults the quantity to 1, while null or "null" give DBNull. The value is
        /// stored as a decimal.
        /// </summary>
        public Object Cantidad
        {
            get
            {
                if (this._Cantidad == null)
                    return DBNull.Value;
                else
                    return this._Cantidad;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 12;
                int iMaximaLargoParteDecimal = 6;

                string MsjLargoParteEntera = "La cantidad del ítem de la factura no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "La cantidad del ítem de la factura no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "La cantidad del ítem de la factura debe ser numérica.";
                string MsjMenorQueCero = "La cantidad del ítem de la factura no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._Cantidad = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._Cantidad = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío quedará uno por defecto
                if (value.ToString().Equals(""))
                {
                    this._Cantidad = 1m;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                // Only the first two parts are measured. A grouping separator that equals the
                // decimal separator splits the number further, and those extra parts are not
                // length-checked.
                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    // An S_Excepcion thrown for a negative value is not a FormatException, so it
                    // passes through the catch unchanged. An OverflowException also passes through
                    // as it is.
                    decimal dCantidad = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dCantidad < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._Cantidad = dCantidad;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// At most ten characters before trimming. Empty text, null or "null" give DBNull.
        /// </summary>
        public Object UnidadMedida
        {
            get
            {
                if (this._UnidadMedida == null) return DBNull.Value;
                else return this._UnidadMedida;
            }
            set
            {
                //
                //Se hace la declaración de variables con parámetros
                int Largo_Texto = 10;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._UnidadMedida = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.Equals("null") || value == DBNull.Value)
                {
                    this._UnidadMedida = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                {
                    this._UnidadMedida = DBNull.Value;
                    return;
                }
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Texto)
                    throw new S_Excepcion("E", "La unidad de medida no puede tener más de " + Largo_Texto + " carácteres");
                //
                this._UnidadMedida = value.ToString().Trim();
            }
        }
        /// <summary>
        /// The item description is required: empty text throws, but null or "null" give DBNull. At
        /// most 100 characters before trimming.
        /// </summary>
        public Object DescripcionItem
        {
            get
            {
                if (this._DescripcionItem == null) return DBNull.Value;
                else return this._DescripcionItem;
            }
            set
            {
                //
                //Se hace la declaración de variables con parámetros
                int Largo_Texto = 100;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._DescripcionItem = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.Equals("null") || value == DBNull.Value)
                {
                    this._DescripcionItem = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                    throw new S_Excepcion("E", "La descripción del ítem de la factura no puede estar vacía.");
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Texto)
                    throw new S_Excepcion("E", "La descripción del ítem de la factura no puede tener más de " + Largo_Texto + " carácteres");
                //
                this._DescripcionItem = value.ToString().Trim();
            }
        }
        /// <summary>
        /// Optional text of up to 1000 characters before trimming. Empty text gives DBNull.
        /// </summary>
        public Object DescripcionAdicionalItem
        {
            get
            {
                if (this._DescripcionAdicionalItem == null) return DBNull.Value;
                else return this._DescripcionAdicionalItem;
            }
            set
            {
                //
                //Se hace la declaración de variables con parámetros
                int Largo_Texto = 1000;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._DescripcionAdicionalItem = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.Equals("null") || value == DBNull.Value)
                {
                    this._DescripcionAdicionalItem = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                {
                    this._DescripcionAdicionalItem = DBNull.Value;
                    return;
                }
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Texto)
                    throw new S_Excepcion("E", "La descripción adicional del ítem de la factura no puede tener más de " + Largo_Texto + " carácteres");
                //
                this._DescripcionAdicionalItem = value.ToString().Trim();
            }
        }
        /// <summary>
        /// Empty text gives a price of 0, not DBNull. Splitting and parsing follow the same rules
        /// as Cantidad: at most 12 integer and 6 decimal digits.
        /// </summary>
        public Object PrecioUnitarioItem
        {
            get
            {
                if (this._PrecioUnitarioItem == null)
                    return DBNull.Value;
                else
                    return this._PrecioUnitarioItem;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 12;
                int iMaximaLargoParteDecimal = 6;

                string MsjLargoParteEntera = "El precio unitario del ítem de la factura no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El precio unitario del ítem de la factura no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El precio unitario del ítem de la factura debe ser numérico.";
                string MsjMenorQueCero = "El precio unitario del ítem de la factura no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._PrecioUnitarioItem = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._PrecioUnitarioItem = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío quedará en cero por defecto.
                if (value.ToString().Equals(""))
                {
                    this._PrecioUnitarioItem = 0m;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dPrecioUnitario = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dPrecioUnitario < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._PrecioUnitarioItem = dPrecioUnitario;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// At most 3 integer and 2 decimal digits. Example: "100.00" passes and "1000" fails. Only
        /// negatives are rejected, so 999.99 is accepted.
        /// </summary>
        public Object DescuentoPorcentaje
        {
            get
            {
                if (this._DescuentoPorcentaje == null) return DBNull.Value;
                else return this._DescuentoPorcentaje;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 3;
                int iMaximaLargoParteDecimal = 2;

                string MsjLargoParteEntera = "El porcentaje de descuento no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El porcentaje de descuento no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El porcentaje de descuento debe ser numérico.";
                string MsjMenorQueCero = "El porcentaje de descuento no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._DescuentoPorcentaje = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._DescuentoPorcentaje = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._DescuentoPorcentaje = DBNull.Value;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dDescuento = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dDescuento < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._DescuentoPorcentaje = dDescuento;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// At most 12 integer and 2 decimal digits. Empty text gives DBNull.
        /// </summary>
        public Object DescuentoValor
        {
            get
            {
                if (this._DescuentoValor == null) return DBNull.Value;
                else return this._DescuentoValor;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 12;
                int iMaximaLargoParteDecimal = 2;

                string MsjLargoParteEntera = "El valor del descuento no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El valor del descuento no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El valor del descuento debe ser numérico.";
                string MsjMenorQueCero = "El valor del descuento no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._DescuentoValor = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._DescuentoValor = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._DescuentoValor = DBNull.Value;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dDescuento = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dDescuento < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._DescuentoValor = dDescuento;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// Follows the same digit limits as DescuentoPorcentaje: 3 integer and 2 decimal digits,
        /// non-negative.
        /// </summary>
        public Object RecargoPorcentaje
        {
            get
            {
                if (this._RecargoPorcentaje == null) return DBNull.Value;
                else return this._RecargoPorcentaje;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 3;
                int iMaximaLargoParteDecimal = 2;

                string MsjLargoParteEntera = "El porcentaje de recargo no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El porcentaje de recargo no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El porcentaje de recargo debe ser numérico.";
                string MsjMenorQueCero = "El porcentaje de recargo no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._RecargoPorcentaje = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._RecargoPorcentaje = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._RecargoPorcentaje = DBNull.Value;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dRecargoPorcentaje = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dRecargoPorcentaje < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._RecargoPorcentaje = dRecargoPorcentaje;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// At most 12 integer and 6 decimal digits. The decimal limit here is wider than
        /// DescuentoValor's 2.
        /// </summary>
        public Object RecargoValor
        {
            get
            {
                if (this._RecargoValor == null) return DBNull.Value;
                else return this._RecargoValor;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 12;
                int iMaximaLargoParteDecimal = 6;

                string MsjLargoParteEntera = "El valor del recargo no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El valor del recargo no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El valor del recargo debe ser numérico.";
                string MsjMenorQueCero = "El valor del recargo no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._RecargoValor = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._RecargoValor = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._RecargoValor = DBNull.Value;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dValorRecargo = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dValorRecargo < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._RecargoValor = dValorRecargo;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// Follows the same limits as Cantidad, but empty text gives DBNull instead of 1.
        /// </summary>
        public Object CantidadReferencia
        {
            get
            {
                if (this._CantidadReferencia == null) return DBNull.Value;
                else return this._CantidadReferencia;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 12;
                int iMaximaLargoParteDecimal = 6;

                string MsjLargoParteEntera = "La cantidad de referencia no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "La cantidad de referencia no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "La cantidad de referencia debe ser numérica.";
                string MsjMenorQueCero = "La cantidad de referencia no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._CantidadReferencia = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._CantidadReferencia = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._CantidadReferencia = DBNull.Value;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dCantidadRef = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dCantidadRef < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._CantidadReferencia = dCantidadRef;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// At most ten characters before trimming. Empty text gives DBNull.
        /// </summary>
        public Object UnidadMedidaReferencia
        {
            get
            {
                if (this._UnidadMedidaReferencia == null) return DBNull.Value;
                else return this._UnidadMedidaReferencia;
            }
            set
            {
                //
                //Se hace la declaración de variables con parámetros
                int Largo_Texto = 10;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._UnidadMedidaReferencia = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.Equals("null") || value == DBNull.Value)
                {
                    this._UnidadMedidaReferencia = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                {
                    this._UnidadMedidaReferencia = DBNull.Value;
                    return;
                }
                //
                //Verifica que el tamaño
                if (value.ToString().Length > Largo_Texto)
                    throw new S_Excepcion("E", "La unidad de medida de referencia no puede tener más de " + Largo_Texto + " carácteres");
                //
                this._UnidadMedidaReferencia = value.ToString().Trim();
            }
        }
        /// <summary>
        /// At most 12 integer and 6 decimal digits. Empty text gives DBNull.
        /// </summary>
        public Object PrecioReferencia
        {
            get
            {
                if (this._PrecioReferencia == null) return DBNull.Value;
                else return this._PrecioReferencia;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 12;
                int iMaximaLargoParteDecimal = 6;

                string MsjLargoParteEntera = "El precio de referencia no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El precio de referencia no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El precio de referencia debe ser numérico.";
                string MsjMenorQueCero = "El precio de referencia no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._PrecioReferencia = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    this._PrecioReferencia = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    this._PrecioReferencia = DBNull.Value;
                    return;
                }
                //Se reemplaza el punto por el separador decimal
                value = value.ToString().Replace(".", this.separador).Replace(",", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new S_Excepcion("E", MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new S_Excepcion("E", MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dPrecioReferencia = decimal.Parse(value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dPrecioReferencia < 0)
                        throw new S_Excepcion("E", MsjMenorQueCero);

                    this._PrecioReferencia = dPrecioReferencia;
                }
                catch (System.FormatException)
                {
                    throw new S_Excepcion("E", MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// Unlike the invoice dates, empty text here clears the value instead of throwing. Parsing
        /// follows the current culture.
        /// </summary>
        public Object FechaVencimiento
        {
            get
            {
                if (this._FechaVencimiento == null) return DBNull.Value;
                else return this._FechaVencimiento;
            }
            set
            {
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._FechaVencimiento = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                {
                    this._FechaVencimiento = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value == DBNull.Value || value.Equals("null"))
                {
                    this._FechaVencimiento = DBNull.Value;
                    return;
                }
                //
                //Se verifica que sea del tipo fecha
                try
                {
                    this._FechaVencimiento = DateTime.Parse(value.ToString());
                }
                catch
                {
                    throw new S_Excepcion("E", "La fecha de vencimiento debe estar en formato dd-mm-aaaa");
                }
            }
        }
        /// <summary>
        /// Empty text clears the value. Parsing follows the current culture.
        /// </summary>
        public Object FechaElaboracion
        {
            get
            {
                if (this._FechaElaboracion == null) return DBNull.Value;
                else return this._FechaElaboracion;
            }
            set
            {
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._FechaElaboracion = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.Equals(""))
                {
                    this._FechaElaboracion = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value == DBNull.Value || value.Equals("null"))
                {
                    this._FechaElaboracion = DBNull.Value;
                    return;
                }
                //
                //Se verifica que sea del tipo fecha
                try
                {
                    this._FechaElaboracion = DateTime.Parse(value.ToString());
                }
                catch
                {
                    throw new S_Excepcion("E", "La fecha de elaboración debe estar en formato dd-mm-aaaa");
                }
            }
        }
        /// <summary>
        /// The setter turns null and empty text into false, but the getter returns DBNull when the
        /// setter was never called.
        /// </summary>
        public Object ExentoItem
        {
            get
            {
                if (this._ExentoItem == null) return DBNull.Value;
                else return this._ExentoItem;
            }
            set
            {
                //Si viene vacío
                if (value == null)
                {
                    this._ExentoItem = false;
                    return;
                }
                //
                //Si viene en DBNull o con nulo
                if (value.ToString() == string.Empty)
                {
                    this._ExentoItem = false;
                    return;
                }
                //
                //Intento el parceo
                try
                {
					// Text that is not "true" or "false" reaches the catch.
					this._ExentoItem = bool.Parse(value.ToString());
                }
                catch
                {
                    throw new S_Excepcion("E", "El formato de El indicador de ítem exento es incorrecto.");
                }
            }
        }
        /// <summary>
        /// Integer only, stored as a long. Decimal text such as "10.5" fails TryParse and is
        /// rejected.
        /// </summary>
        public Object TotalUnitario
        {
            get
            {
                if (this._TotalUnitario == null) return DBNull.Value;
                else return this._TotalUnitario;
            }
            set
            {
                //Validaciones
                int Largo_Numeros = 18;
                //
                //Si tiene valor vacío
                if (value == null)
                {
                    _TotalUnitario = DBNull.Value;
                    return;
                }
                //
                //Si viene en nulo
                if (value.ToString().Equals("null"))
                {
                    _TotalUnitario = DBNull.Value;
                    return;
                }
                //
                //Si tiene valor en vacío
                if (value.ToString().Equals(""))
                {
                    _TotalUnitario = DBNull.Value;
                    return;
                }
                //
                //Se verifica que sea numérico y entero
                long iPUnitario = 0;
                // Surrounding spaces are trimmed first. The 18-digit limit applies to the parsed
                // value, so leading zeros do not count.
                if (!long.TryParse(value.ToString().Trim(), out iPUnitario))
                    throw new S_Excepcion("E", "El total unitario debe ser numérico y entero.");
                //
                //Se verifica que no sea menor que cero
                if (iPUnitario < 0)
                    throw new S_Excepcion("E", "El total unitario no debe ser menor que cero.");
                //
                //Largo de este campo
                if (iPUnitario.ToString().Length > Largo_Numeros)
                    throw new S_Excepcion("E", "El total unitario no puede tener más de " + Largo_Numeros + " dígitos.");
                //
                //Se asigna el valor convertido
                this._TotalUnitario = iPUnitario;
            }
        }
        public Object CantidadGranel
        {
            get
            {
                if (this._CantidadGranel == null) this._CantidadGranel = DBNull.Value;
                return this._CantidadGranel;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 8;
                int iMaximaLargoParteDecimal = 2;

                string MsjLargoParteEntera = "La cantidad granel del detalle de la factura no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "La cantidad granel del detalle de la factura no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "La cantidad granel del detalle de la factura debe ser numérica.";
                string MsjMenorQueCero = "La cantidad granel del detalle de la factura no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._CantidadGranel = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null") || value == DBNull.Value)
                {
                    this._CantidadGranel = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString() == string.Empty)
                {
                    this._CantidadGranel = DBNull.Value;
                    return;
                }

                value = value.ToString().Trim();
                //
                //Si posee el símbolo de negativo
                string SimboloNegativo = string.Empty;
                // Every "-" is removed, not just the leading one. The sign is kept separately and
                // put back for parsing, so the digit counts ignore it.
                if (value.ToString().StartsWith("-"))
                {
                    value = value.ToString().Replace("-", "");
                    SimboloNegativo = "-";
                }

                //
                //Se reemplazan otros posibles formatos ingresados por el usuario
                value = Regex.Replace(value.ToString(), @"\D", this.separador);

                // Only the first two parts are measured. "1.234,5" becomes three parts, and the
                // third one is not length-checked.
                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new Exception(MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new Exception(MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    // The negative check that follows rejects any restored sign, so this quantity
                    // always ends up at zero or above.
                    decimal dCantidadGranel = decimal.Parse(SimboloNegativo + value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dCantidadGranel < 0)
                        throw new Exception(MsjMenorQueCero);

                    this._CantidadGranel = dCantidadGranel;
                }
                catch (System.FormatException)
                {
                    throw new Exception(MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// Unlike CantidadGranel, this setter has no below-zero check, so a leading "-" produces a
        /// negative price that is stored.
        /// </summary>
        public Object PrecioGranel
        {
            get
            {
                if (this._PrecioGranel == null) this._PrecioGranel = DBNull.Value;
                return this._PrecioGranel;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 8;
                int iMaximaLargoParteDecimal = 2;

                string MsjLargoParteEntera = "El precio granel del detalle de la factura no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El precio granel del detalle de la factura no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El precio granel del detalle de la factura debe ser numérico.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    _PrecioGranel = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null") || value == DBNull.Value)
                {
                    _PrecioGranel = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString() == string.Empty)
                {
                    _PrecioGranel = DBNull.Value;
                    return;
                }

                value = value.ToString().Trim();
                //
                //Si posee el símbolo de negativo
                string SimboloNegativo = string.Empty;
                if (value.ToString().StartsWith("-"))
                {
                    value = value.ToString().Replace("-", "");
                    SimboloNegativo = "-";
                }

                //
                //Se reemplazan otros posibles formatos ingresados por el usuario
                value = Regex.Replace(value.ToString(), @"\D", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new Exception(MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new Exception(MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    // The sign removed above is put back here. Example: "-4.5" is parsed as -4.5
                    // (with the culture's separator) and stored.
                    decimal dPrecioGranel = decimal.Parse(SimboloNegativo + value.ToString());
                    this._PrecioGranel = dPrecioGranel;
                }
                catch (System.FormatException)
                {
                    throw new Exception(MsjFalloFormato);
                }
            }
        }
        /// <summary>
        /// At most 6 integer and 4 decimal digits. Input is normalised the same way as
        /// CantidadGranel.
        /// </summary>
        public Object TamañoProducto
        {
            get
            {
                if (this._TamañoProducto == null) this._TamañoProducto = DBNull.Value;
                return this._TamañoProducto;
            }
            set
            {
                int iLargoParteEntera = 0;
                int iLargoParteDecimal = 0;
                int iMaximaLargoParteEntera = 6;
                int iMaximaLargoParteDecimal = 4;

                string MsjLargoParteEntera = "El tamaño del producto del detalle de la factura no puede tener más de " +
                                            iMaximaLargoParteEntera.ToString() + " enteros.";
                string MsjLargoParteDecimal = "El tamaño del producto del detalle de la factura no puede tener más de " +
                                            iMaximaLargoParteDecimal.ToString() + " decimales";
                string MsjFalloFormato = "El tamaño del producto del detalle de la factura debe ser numérico.";
                string MsjMenorQueCero = "El tamaño del producto del detalle de la factura no puede ser menor que cero.";

                //
                //Si tiene valor vacío
                if (value == null)
                {
                    this._TamañoProducto = DBNull.Value;
                    return;
                }

                //
                //Si viene en nulo
                if (value.ToString().Equals("null") || value == DBNull.Value)
                {
                    this._TamañoProducto = DBNull.Value;
                    return;
                }

                //
                //Si tiene valor en vacío
                if (value.ToString() == string.Empty)
                {
                    this._TamañoProducto = DBNull.Value;
                    return;
                }

                value = value.ToString().Trim();
                //
                //Si posee el símbolo de negativo
                string SimboloNegativo = string.Empty;
                if (value.ToString().StartsWith("-"))
                {
                    value = value.ToString().Replace("-", "");
                    SimboloNegativo = "-";
                }

                //
                //Se reemplazan otros posibles formatos ingresados por el usuario
                value = Regex.Replace(value.ToString(), @"\D", this.separador);

                string[] arrMon = value.ToString().Split(this.separador.ToCharArray());
                //
                //Se revisa el tamaño de cada parte.
                if (arrMon.GetLength(0) > 0)
                    iLargoParteEntera = arrMon[0].Length;
                //
                if (arrMon.GetLength(0) > 1)
                    iLargoParteDecimal = arrMon[1].Length;
                //
                if (iLargoParteEntera > iMaximaLargoParteEntera)
                    throw new Exception(MsjLargoParteEntera);
                //
                if (iLargoParteDecimal > iMaximaLargoParteDecimal)
                    throw new Exception(MsjLargoParteDecimal);

                //
                //Se intenta convertir y verifica que sea del tipo decimal
                try
                {
                    decimal dTamañoProducto = decimal.Parse(SimboloNegativo + value.ToString());
                    //
                    //Se verifica que no sea menor que cero
                    if (dTamañoProducto < 0)
                        throw new Exception(MsjMenorQueCero);

                    this._TamañoProducto = dTamañoProducto;
                }
                catch (System.FormatException)
                {
                    throw new Exception(MsjFalloFormato);
                }
            }
        }
        #endregion

        /// <summary>
        /// The separator is read from the current culture when the object is created. A culture
        /// change made afterwards does not affect this instance.
        /// </summary>
        private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
    }
}
