/*
 * Gathers destination, requester, driver and date-range values as loosely typed fields, validating
 * each on assignment and storing trimmed strings, hyphenated RUT text, boxed DateTimes or
 * DBNull.Value. Getters turn a never-assigned field into DBNull.Value, so a read never yields
 * null. The constructor flag decides whether the required fields (destinatario, dirección, comuna,
 * solicitante, rut del destinatario and both dates) store empty text as DBNull.Value or reject it;
 * the driver fields always accept it. The two Validar methods check the stored RUTs through S_Rut
 * and are called separately after the setters.
 */
using System;
using Util;

namespace Obj_Compras
{
	/// <summary>
	/// Summary description for Obj_Mercaderia.
	/// </summary>
	public class Obj_Mercaderia
	{
		private object _Destinatario;
		private object _DireccionDestinatario;
		private object _ComunaDestinatario;
		private object _NombreSolicitante;
		private object _Chofer;
		private object _RutChofer;
		private object _RutDestinatario;
		private object _PatenteChofer;
		private object _FechaDesde;
		private object _FechaHasta;
		/// <summary>
		/// False unless the second constructor sets it, so the parameterless constructor makes
		/// every required field reject empty text.
		/// </summary>
		private bool permitirValoresVacios = false;
 
		public Obj_Mercaderia(){}

		public Obj_Mercaderia(bool permitirValoresVacios)
		{
			this.permitirValoresVacios = permitirValoresVacios;
		}

		public object Destinatario
		{
			get
			{
				if (this._Destinatario == null) this._Destinatario = DBNull.Value; 
				return _Destinatario;
			}
			set
			{
				int intTamano = 100;
				//Permitir que venga vacío
				if (value == null) this._Destinatario = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._Destinatario = DBNull.Value;
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._Destinatario = DBNull.Value;
				else
				{
					// Reached only when empties are disallowed, since the flag case was handled
					// above.
					if (value.ToString() == string.Empty) throw new Exception("El establecimiento o nombre del destinatario no puede estar vacío.");
					// The limit is measured before trimming; text of only spaces passes every
					// check and is stored as an empty string.
					if (value.ToString().Length > intTamano) throw new Exception("El establecimiento o nombre del destinatario no puede tener más de " + intTamano.ToString() + " carácteres");
					this._Destinatario = value.ToString().Trim();
				}
			}
		}

		public object DireccionDestinatario
		{
			get
			{
				if (this._DireccionDestinatario == null) this._DireccionDestinatario = DBNull.Value; 
				return _DireccionDestinatario;
			}
			set
			{
				int intTamano = 100;
				//Permitir que venga vacío
				if (value == null) this._DireccionDestinatario = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._DireccionDestinatario = DBNull.Value;
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._DireccionDestinatario = DBNull.Value;
				else
				{
					if (value.ToString() == string.Empty) throw new Exception("La dirección del establecimiento o destinatario no puede estar vacía.");
					if (value.ToString().Length > intTamano) throw new Exception("La dirección del establecimiento o destinatario no puede tener más de " + intTamano.ToString() + " carácteres");
					this._DireccionDestinatario = value.ToString().Trim();
				}
			}
		}

		public object ComunaDestinatario
		{
			get
			{
				if (this._ComunaDestinatario == null) this._ComunaDestinatario = DBNull.Value; 
				return _ComunaDestinatario;
			}
			set
			{
				int intTamano = 50;
				//Permitir que venga vacío
				if (value == null) this._ComunaDestinatario = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._ComunaDestinatario = DBNull.Value;
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._ComunaDestinatario = DBNull.Value;
				else
				{
					if (value.ToString() == string.Empty) throw new Exception("La comuna del establecimiento o destinatario no puede estar vacía.");
					if (value.ToString().Length > intTamano) throw new Exception("La comuna del establecimiento o destinatario no puede tener más de " + intTamano.ToString() + " carácteres");
					this._ComunaDestinatario = value.ToString().Trim();
				}
			}
		}

		public object NombreSolicitante
		{
			get
			{
				if (this._NombreSolicitante == null) this._NombreSolicitante = DBNull.Value; 
				return _NombreSolicitante;
			}
			set
			{
				int intTamano = 100;
				//Permitir que venga vacío
				if (value == null) this._NombreSolicitante = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._NombreSolicitante = DBNull.Value;
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._NombreSolicitante = DBNull.Value;
				else
				{
					if (value.ToString() == string.Empty) throw new Exception("El nombre de quien solicita no puede estar vacío.");
					if (value.ToString().Length > intTamano) throw new Exception("El nombre de quien solicita no puede tener más de " + intTamano.ToString() + " carácteres");
					this._NombreSolicitante = value.ToString().Trim();
				}
			}
		}		

		public object Chofer
		{
			get
			{
				if (this._Chofer == null) this._Chofer = DBNull.Value; 
				return _Chofer;
			}
			set
			{
				// Optional whatever the flag: empty text, like null and DBNull.Value, is stored as
				// DBNull.Value.
				int intTamano = 100;
				//Permitir que venga vacío
				if (value == null) this._Chofer = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._Chofer = DBNull.Value;
				else if (value.ToString() == string.Empty) this._Chofer = DBNull.Value;
				else
				{
					if (value.ToString().Length > intTamano) throw new Exception("El nombre del chofer no puede tener más de " + intTamano.ToString() + " carácteres");
					this._Chofer = value.ToString().Trim();
				}
			}
		}

		public object RutChofer
		{
			get
			{
				if (this._RutChofer == null) this._RutChofer = DBNull.Value; 
				return _RutChofer;
			}
			set
			{
				// The 10-character cap is applied to the raw text before separators are stripped,
				// so "12345678-5" passes but "12.345.678-5" (12 characters) is rejected.
				int intTamano = 10;
				//Permitir que venga vacío
				if (value == null) this._RutChofer = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._RutChofer = DBNull.Value;
				else if (value.ToString() == string.Empty) this._RutChofer = DBNull.Value;
				else
				{
					if (value.ToString().Length > intTamano) throw new Exception("El rut del chofer no puede tener más de " + intTamano.ToString() + " carácteres");
					// Any hyphen already present is discarded here and rebuilt below, so
					// "12345678-5" and "123456785" are stored the same way.
					value = value.ToString().Replace(".","").Replace(",","").Replace("-","").Replace("_","").Replace(" ","").Trim();
					// A '-' is inserted before the last character, for example "123456785" becomes
					// "12345678-5". Input made only of the removed separator characters is left empty.
					if (value.ToString() == string.Empty) this._RutChofer = DBNull.Value;
					else this._RutChofer = value.ToString().Insert(value.ToString().Length-1,"-");
				}
			}
		}

		public object RutDestinatario
		{
			get
			{
				if (this._RutDestinatario == null) this._RutDestinatario = DBNull.Value; 
				return _RutDestinatario;
			}
			set
			{
				// Same cap and cleanup as RutChofer, but required unless the constructor flag is
				// set.
				int intTamano = 10;
				//Permitir que venga vacío
				if (value == null) this._RutDestinatario = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._RutDestinatario = DBNull.Value;
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._RutDestinatario = DBNull.Value;
				else
				{
					if (value.ToString() == string.Empty) throw new Exception("El rut del destinatario no puede estar vacío.");
					if (value.ToString().Length > intTamano) throw new Exception("El rut del destinatario no puede tener más de " + intTamano.ToString() + " carácteres");
					value = value.ToString().Replace(".","").Replace(",","").Replace("-","").Replace("_","").Replace(" ","").Trim();
					// Text such as "--" passes the first emptiness checks but is empty once
					// stripped, so the flag is consulted a second time.
					if (this.permitirValoresVacios & value.ToString() == string.Empty) this._RutDestinatario = DBNull.Value;
					else if (value.ToString() == string.Empty) throw new Exception("El rut del destinatario no puede estar vacío.");
					else this._RutDestinatario = value.ToString().Insert(value.ToString().Length-1,"-");
				}
			}
		}
		/// <summary>
		/// Valida Rut del destinatario
		/// </summary>
		public void ValidarRutDestinatario()
		{

			// An unset RUT reads as DBNull.Value, whose ToString is empty, so validation is
			// skipped; otherwise S_Rut.Validar receives the hyphenated form such as "12345678-5",
			// unlike Obj_GuiaDespacho.Validar_Rut, which passes digits and check character without
			// a hyphen.
			if(!this.RutDestinatario.ToString().Equals(string.Empty))
			{
				S_Rut svRut =new S_Rut();
				if (!svRut.Validar(this.RutDestinatario.ToString()))  throw new S_ComprasExcepcion("E", "El Rut del destinatario es incorrecto");
			}
		}
		/// <summary>
		/// Valida Rut del chofer
		/// </summary>
		public void  ValidarRutChofer()
		{
			// Skipped when no driver RUT was given, which the setter always allows; call after
			// RutChofer is set.
			if(!this.RutChofer.ToString().Equals(string.Empty))
			{
				S_Rut svRut =new S_Rut();
				if (!svRut.Validar(this.RutChofer.ToString()))  throw new S_ComprasExcepcion("E", "El Rut del chofer es incorrecto");
			}
		}

		public object PatenteChofer
		{
			get
			{
				if (this._PatenteChofer == null) this._PatenteChofer = DBNull.Value; 
				return _PatenteChofer;
			}
			set
			{
				// Optional, at most 20 characters counted before trimming.
				int intTamano = 20;
				//Permitir que venga vacío
				if (value == null) this._PatenteChofer = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._PatenteChofer = DBNull.Value;
				else if (value.ToString() == string.Empty) this._PatenteChofer = DBNull.Value;
				else
				{
					if (value.ToString().Length > intTamano) throw new Exception("La patente del chofer no puede tener más de " + intTamano.ToString() + " carácteres");
					this._PatenteChofer = value.ToString().Trim();
				}
			}
		}

		public object FechaDesde
		{
			get
			{
				if (this._FechaDesde == null) this._FechaDesde = DBNull.Value; 
				return _FechaDesde;
			}
			// The empty test runs before the "null"/DBNull test, and DBNull.Value.ToString() is
			// empty, so with the flag off assigning DBNull.Value throws "no puede estar vacía"
			// instead of storing DBNull.Value, while the text "null" is still stored as
			// DBNull.Value.
			set
			{
				//Permitir que venga vacío
				if (value == null) this._FechaDesde = DBNull.Value; 
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._FechaDesde = DBNull.Value; 
				else
				{
					if (value.ToString() == string.Empty) 
						throw new Exception("La fecha desde no puede estar vacía.");

					if (value.ToString().Equals("null") | value == DBNull.Value) 
						this._FechaDesde = DBNull.Value; 
					else
					{
						try
						{
							// DateTime.Parse follows the current culture's date formats rather
							// than the dd-mm-aaaa pattern in the message; any failure is rethrown
							// with that message, and a success is stored as a boxed DateTime.
							this._FechaDesde = DateTime.Parse(value.ToString());
						}
						catch
						{
							throw new Exception("La fecha desde debe estar en formato dd-mm-aaaa");
						}
					}
				}
			}
		}		

		public object FechaHasta
		{
			get
			{
				if (this._FechaHasta == null) this._FechaHasta = DBNull.Value; 
				return _FechaHasta;
			}
			// Same rules and check order as FechaDesde.
			set
			{
				//Permitir que venga vacío
				if (value == null) this._FechaHasta = DBNull.Value; 
				else if (this.permitirValoresVacios & value.ToString() == string.Empty) this._FechaHasta = DBNull.Value; 
				else
				{
					if (value.ToString() == string.Empty) 
						throw new Exception("La fecha hasta no puede estar vacía.");

					if (value.ToString().Equals("null") | value == DBNull.Value) 
						this._FechaHasta = DBNull.Value; 
					else
					{
						try
						{
							this._FechaHasta = DateTime.Parse(value.ToString());
						}
						catch
						{
							throw new Exception("La fecha hasta debe estar en formato dd-mm-aaaa");
						}
					}
				}
			}
		}		
	}
}
