/*
 * Holds one food group and one of its subgroups as loosely typed fields, validating and
 * normalising each value as it is assigned. Setters turn null, DBNull.Value and the text "null"
 * into DBNull.Value, and getters replace a never-assigned field with DBNull.Value or false, so a
 * read never yields null. The constructor flag decides whether an empty group code, subgroup code
 * or group description is stored as DBNull.Value or rejected; the other text fields accept empty
 * text whatever the flag. Rejected input raises a plain Exception carrying a Spanish message.
 */
using System;
using System.Text.RegularExpressions;

namespace Obj_Compras
{
	/// <summary>
	/// Summary description for Obj_GrupoAlimenticio.
	/// </summary>
	public class Obj_GrupoAlimenticio
	{
		/// <summary>
		/// Read only by CodGrupo, Grupo and CodSubgrupo: when true an empty string is stored as
		/// DBNull.Value, when false it raises the "vacío" error.
		/// </summary>
		private bool permiteValoresVacios;
		/// <summary>
		/// Decimal separator of the culture current when the object is created; the code setters
		/// turn every non-digit into it and then split on it to count integer and decimal digits.
		/// </summary>
		private string separador = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

		public Obj_GrupoAlimenticio(bool permitirValoresVacios)
		{
			this.permiteValoresVacios = permitirValoresVacios;
		}

		private object _CodGrupo;
		/// <summary>
		/// Reads DBNull.Value until a code is set, then a boxed decimal.
		/// </summary>
		public object CodGrupo
		{
			get
			{
				if (this._CodGrupo == null) this._CodGrupo = DBNull.Value;
				return _CodGrupo;
			}
			set
			{
				// At most 4 integer digits and none after the separator, so accepted codes run
				// from 0 to 9999.
				int intEnteros = 0, intDecimales = 0, intMaxEnteros = 4, intMaxDecimales = 0;
				string msgVacio = "El código de grupo no puede estar vacío.";
				string msgMaxEnteros = "El código de grupo no puede tener más de " + intMaxEnteros.ToString() + " enteros.";
				string msgMaxDecimales = "El código de grupo no puede tener más de " + intMaxDecimales.ToString() + " decimales";
				string msgFormatoErr = "El código de grupo debe ser numérico.";
				string msgNegativo = "El código de grupo no puede ser menor que cero.";

				//Permitir que venga vacío
				if (value == null) _CodGrupo = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) _CodGrupo = DBNull.Value;
				else if (this.permiteValoresVacios & value.ToString() == string.Empty) _CodGrupo = DBNull.Value;
				else
				{
					//Si viene vacío es un problema
					if (!this.permiteValoresVacios & value.ToString() == string.Empty) throw new Exception(msgVacio);
					// The emptiness checks above ran on the untrimmed text, so "   " gets here, is
					// trimmed to "", and fails decimal.Parse with the "numérico" error.
					value = value.ToString().Trim();
					//Chequeo si es negativo
					string negativo = string.Empty;
					// A leading minus removes every '-' in the text and is re-attached only for
					// parsing, so it never counts as a digit.
					if (value.ToString().StartsWith("-"))
					{
						value = value.ToString().Replace("-", "");
						negativo = "-";
					}
					//Quita los caracteres extraños
					value = Regex.Replace(value.ToString(), @"\D", this.separador);
					//Chequea la máxima cantidad de enteros y decimales
					string[] val = value.ToString().Split(this.separador.ToCharArray());
					// Because every non-digit became the separator, letters, spaces or a decimal
					// point show up as a second part: with "." as separator, "12a3" becomes
					// "12.3", splits into "12" and "3", and fails the zero-decimal limit, while
					// "12345" fails the 4-digit limit.
					if (val.GetLength(0) > 0) intEnteros = val[0].Length;
					if (val.GetLength(0) > 1) intDecimales = val[1].Length;
					if (intEnteros > intMaxEnteros) throw new Exception(msgMaxEnteros);
					if (intDecimales > intMaxDecimales) throw new Exception(msgMaxDecimales);
					try
					{
						// The sign is rejoined here, so "-5" parses to -5 and is refused below,
						// while "-0" parses to 0 and is stored.
						decimal decVal = decimal.Parse(negativo + value.ToString());
						// This is not a FormatException, so the catch below lets it through with
						// its own message.
						if (decVal < 0) throw new Exception(msgNegativo);
						this._CodGrupo = decVal;
					}
					catch (FormatException)
					{
						throw new Exception(msgFormatoErr);
					}
				}
			}
		}

		private object _Grupo;
		public object Grupo
		{
			get
			{
				if (this._Grupo == null) this._Grupo = DBNull.Value;
				return _Grupo;
			}
			set
			{
				// The 200-character limit is measured before trimming, so padding counts against
				// it.
				int intTamano = 200;
				string msgVacio = "La descripción del grupo alimenticio no puede estar vacía.";
				string msgTamano = "La descripción del grupo alimenticio no puede tener más de " + intTamano.ToString() + " carácteres";

				//Permitir que venga vacío
				if (value == null) this._Grupo = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._Grupo = DBNull.Value;
				else if (this.permiteValoresVacios & value.ToString() == string.Empty) this._Grupo = DBNull.Value;
				else
				{
					//Si viene vacío es un problema
					if (!this.permiteValoresVacios & value.ToString() == string.Empty) throw new Exception(msgVacio);
					//Chequea la máxima cantidad de carácteres
					if (value.ToString().Length > intTamano) throw new Exception(msgTamano);
					// With empties disallowed, text of only spaces passes the checks and is stored
					// as an empty string.
					this._Grupo = value.ToString().Trim();
				}
			}
		}		

		private object _Inclusiones;
		public object Inclusiones
		{
			get
			{
				if (this._Inclusiones == null) this._Inclusiones = DBNull.Value;
				return _Inclusiones;
			}
			set
			{
				// Unlike Grupo, empty text always becomes DBNull.Value whatever the flag; at most
				// 2000 characters, counted before trimming.
				int intTamano = 2000;
				string msgTamano = "Las inclusiones del grupo no puede tener más de " + intTamano.ToString() + " carácteres";

				//Permitir que venga vacío
				if (value == null) this._Inclusiones = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._Inclusiones = DBNull.Value;
				else if (value.ToString() == string.Empty) this._Inclusiones = DBNull.Value;
				else
				{
					//Chequea la máxima cantidad de carácteres
					if (value.ToString().Length > intTamano) throw new Exception(msgTamano);
					this._Inclusiones = value.ToString().Trim();
				}
			}
		}

		private object _Exclusiones;
		public object Exclusiones
		{
			get
			{
				if (this._Exclusiones == null) this._Exclusiones = DBNull.Value;
				return _Exclusiones;
			}
			set
			{
				// Same rules as Inclusiones: empty becomes DBNull.Value, at most 2000 characters
				// before trimming.
				int intTamano = 2000;
				string msgTamano = "Las exclusiones del grupo no puede tener más de " + intTamano.ToString() + " carácteres";

				//Permitir que venga vacío
				if (value == null) this._Exclusiones = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._Exclusiones = DBNull.Value;
				else if (value.ToString() == string.Empty) this._Exclusiones = DBNull.Value;
				else
				{
					//Chequea la máxima cantidad de carácteres
					if (value.ToString().Length > intTamano) throw new Exception(msgTamano);
					this._Exclusiones = value.ToString().Trim();
				}
			}
		}

		private object _Vigente;
		public object Vigente
		{
			get
			{
				// Defaults to false rather than DBNull.Value, so an unassigned value reads as
				// false.
				if (this._Vigente == null) this._Vigente = false;
				return _Vigente;
			}
			// DBNull.Value converts to an empty string and so also gives false; anything else goes
			// through bool.Parse, which accepts "True" or "false" in any letter case, so a boxed
			// bool round-trips, while the text "null" or "1" raises the format error.
			set
			{
				//Permitir que venga vacío
				if (value == null) this._Vigente = false;
				else if (value.ToString() == string.Empty) this._Vigente = false;
				else
				{
					try
					{
						this._Vigente = bool.Parse(value.ToString());
					}
					catch
					{
						throw new Exception("El formato de La vigencia del grupo alimenticio es incorrecto.");
					}
				}
			}
		}

		private object _CodSubgrupo;
		public object CodSubgrupo
		{
			get
			{
				if (this._CodSubgrupo == null) this._CodSubgrupo = DBNull.Value;
				return _CodSubgrupo;
			}
			set
			{
				// Same parsing as CodGrupo but allows 5 integer digits, 0 to 99999; empty text
				// follows the constructor flag.
				int intEnteros = 0, intDecimales = 0, intMaxEnteros = 5, intMaxDecimales = 0;
				string msgVacio = "El código del subgrupo no puede estar vacío.";
				string msgMaxEnteros = "El código del subgrupo no puede tener más de " + intMaxEnteros.ToString() + " enteros.";
				string msgMaxDecimales = "El código del subgrupo no puede tener más de " + intMaxDecimales.ToString() + " decimales";
				string msgFormatoErr = "El código del subgrupo debe ser numérico.";
				string msgNegativo = "El código del subgrupo no puede ser menor que cero.";

				//Permitir que venga vacío
				if (value == null) this._CodSubgrupo = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._CodSubgrupo = DBNull.Value;
				else if (this.permiteValoresVacios & value.ToString() == string.Empty) this._CodSubgrupo = DBNull.Value;
				else
				{
					//Si viene vacío es un problema
					if (!this.permiteValoresVacios & value.ToString() == string.Empty) throw new Exception(msgVacio);
					value = value.ToString().Trim();
					//Chequeo si es negativo
					string negativo = string.Empty;
					if (value.ToString().StartsWith("-"))
					{
						value = value.ToString().Replace("-", "");
						negativo = "-";
					}
					//Quita los caracteres extraños
					value = Regex.Replace(value.ToString(), @"\D", this.separador);
					//Chequea la máxima cantidad de enteros y decimales
					string[] val = value.ToString().Split(this.separador.ToCharArray());
					if (val.GetLength(0) > 0) intEnteros = val[0].Length;
					if (val.GetLength(0) > 1) intDecimales = val[1].Length;
					if (intEnteros > intMaxEnteros) throw new Exception(msgMaxEnteros);
					if (intDecimales > intMaxDecimales) throw new Exception(msgMaxDecimales);
					try
					{
						decimal decVal = decimal.Parse(negativo + value.ToString());
						if (decVal < 0) throw new Exception(msgNegativo);
						this._CodSubgrupo = decVal;
					}
					catch (FormatException)
					{
						throw new Exception(msgFormatoErr);
					}
				}
			}
		}	

		private object _Subgrupo;
		public object Subgrupo
		{
			get
			{
				if (this._Subgrupo == null) this._Subgrupo = DBNull.Value;
				return _Subgrupo;
			}
			set
			{
				// Unlike Grupo, empty text always becomes DBNull.Value; 200 characters at most,
				// counted before trimming.
				int intTamano = 200;
				string msgTamano = "La descripción del subgrupo no puede tener más de " + intTamano.ToString() + " carácteres";

				//Permitir que venga vacío
				if (value == null) this._Subgrupo = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._Subgrupo = DBNull.Value;
				else if (value.ToString() == string.Empty) this._Subgrupo = DBNull.Value;
				else
				{
					//Chequea la máxima cantidad de carácteres
					if (value.ToString().Length > intTamano) throw new Exception(msgTamano);
					this._Subgrupo = value.ToString().Trim();
				}
			}
		}	
		
		private object _InclusionesSG;
		public object InclusionesSG
		{
			get
			{
				if (this._InclusionesSG == null) this._InclusionesSG = DBNull.Value;
				return _InclusionesSG;
			}
			set
			{
				// Same rules as Inclusiones, applied to the subgroup.
				int intTamano = 2000;
				string msgTamano = "Las inclusiones del subgrupo no puede tener más de " + intTamano.ToString() + " carácteres";

				//Permitir que venga vacío
				if (value == null) this._InclusionesSG = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._InclusionesSG = DBNull.Value;
				else if (value.ToString() == string.Empty) this._InclusionesSG = DBNull.Value;
				else
				{
					//Chequea la máxima cantidad de carácteres
					if (value.ToString().Length > intTamano) throw new Exception(msgTamano);
					this._InclusionesSG = value.ToString().Trim();
				}
			}
		}

		private object _ExclusionesSG;
		public object ExclusionesSG
		{
			get
			{
				if (this._ExclusionesSG == null) this._ExclusionesSG = DBNull.Value;
				return _ExclusionesSG;
			}
			set
			{
				// Same rules as Exclusiones, applied to the subgroup.
				int intTamano = 2000;
				string msgTamano = "Las exclusiones del subgrupo no puede tener más de " + intTamano.ToString() + " carácteres";

				//Permitir que venga vacío
				if (value == null) this._ExclusionesSG = DBNull.Value;
				else if (value.ToString().Equals("null") | value == DBNull.Value) this._ExclusionesSG = DBNull.Value;
				else if (value.ToString() == string.Empty) this._ExclusionesSG = DBNull.Value;
				else
				{
					//Chequea la máxima cantidad de carácteres
					if (value.ToString().Length > intTamano) throw new Exception(msgTamano);
					this._ExclusionesSG = value.ToString().Trim();
				}
			}
		}

		private object _VigenteSG;
		public object VigenteSG
		{
			get
			{
				if (this._VigenteSG == null) this._VigenteSG = false;
				return _VigenteSG;
			}
			// Behaves like Vigente: null, empty text or DBNull.Value gives false, otherwise
			// bool.Parse decides.
			set
			{
				//Permitir que venga vacío
				if (value == null) this._VigenteSG = false;
				else if (value.ToString() == string.Empty) this._VigenteSG = false;
				else
				{
					try
					{
						this._VigenteSG = bool.Parse(value.ToString());
					}
					catch
					{
						throw new Exception("El formato de La vigencia del subgrupo es incorrecto.");
					}
				}
			}
		}
	}
}
