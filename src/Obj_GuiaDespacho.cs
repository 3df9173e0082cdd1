/*
 * Collects the header values of the guía de despacho named in its messages as strings, checking
 * each on assignment and throwing S_ComprasExcepcion with a Spanish message when a value is
 * rejected. Numeric setters reparse the text as an int and store its canonical form, the optional
 * amounts and the observation store the text "null" when empty, and free-text fields are
 * upper-cased, trimmed or have single quotes doubled. Validar_Rut is separate from the setters and
 * checks RUT and DV together once both are set.
 */
using System;
using Util;

namespace Obj_Compras
{
	/// <summary>
	/// Summary description for Obj_GuiaDespacho.
	/// </summary>
	public class Obj_GuiaDespacho
	{
		private string cod_guia;
		private string subtotal;
		private string descuento;
		private string iva;
		private string otros_impuestos;
		private string total;
		private string observacion;
		private string fecha_guia;
		private string nombre;
		private string rut;
		private string dv;
		private string direccion;
		private string comuna;
		private bool guia_electronica;
		
		public string Cod_Guia
		{
			get {return cod_guia;}
			// Like every string setter here, this calls value.Equals first, so a null value throws
			// NullReferenceException rather than the Spanish message.
			set 
			{
				if ( value.Equals("") ) throw new S_ComprasExcepcion("E","El número de la guía de despacho no debe estar vacío");
				try
				{
					// Stored as the reparsed int, so "007" becomes "7"; int.Parse also rejects
					// decimals and values above int.MaxValue, which land in the catch below.
					int n = int.Parse(value);
					if ( n < 0 ) throw new S_ComprasExcepcion("E","El número de la guía de despacho no debe ser menor que cero");
					cod_guia = n.ToString();
				}
				catch
				{
					throw new S_ComprasExcepcion("E","El número de la guía de despacho debe ser numérico");
				}
			}
		}

		public string SubTotal
		{
			get {return subtotal;}
			set 
			{
				if ( value.Equals("") ) throw new S_ComprasExcepcion("E","El subtotal de la guía de despacho no debe estar vacío");
				try
				{
					int n = int.Parse(value);
					if ( n < 0 ) throw new S_ComprasExcepcion("E","El subtotal de la guía de despacho no debe ser menor que cero");
					subtotal = n.ToString();
				}
				catch
				{
					throw new S_ComprasExcepcion("E","El subtotal de la guía de despacho debe ser numérico");
				}
			}
		}

		public string Descuento
		{
			get {return descuento;}
			set 
			{
				// Empty text stores the literal string "null" instead of a number, unlike SubTotal
				// and IVA, which reject it; Otros_Impuestos does the same.
				if (value.Equals("")) descuento = "null";
				else
				{
					try
					{
						int n = int.Parse(value);
						if ( n < 0 ) throw new S_ComprasExcepcion("E","El descuento de la guía de despacho no debe ser menor que cero");
						descuento = n.ToString();
					}
					catch
					{
						throw new S_ComprasExcepcion("E","El descuento de la guía de despacho debe ser numérico");
					}
				}
			}
		}

		public string IVA
		{
			get {return iva;}
			set 
			{
				if ( value.Equals("") ) throw new S_ComprasExcepcion("E","El I.V.A. de la guía de despacho no debe estar vacío");
				try
				{
					int n = int.Parse(value);
					if ( n < 0 ) throw new S_ComprasExcepcion("E","El I.V.A. de la guía de despacho no debe ser menor que cero");
					iva = n.ToString();
				}
				catch
				{
					throw new S_ComprasExcepcion("E","El I.V.A. de la guía de despacho debe ser numérico");
				}
			}
		}

		public string Otros_Impuestos
		{
			get {return otros_impuestos;}
			set 
			{
				if (value.Equals("")) otros_impuestos = "null";
				else
				{
					try
					{
						int n = int.Parse(value);
						if ( n < 0 ) throw new S_ComprasExcepcion("E","Otros Impuestos de la guía de despacho no debe ser menor que cero");
						otros_impuestos = n.ToString();
					}
					catch
					{
						throw new S_ComprasExcepcion("E","Otros Impuestos de la guía de despacho debe ser numérico");
					}
				}
			}
		}

		public string Total
		{
			get {return total;}
			set 
			{
				if ( value.Equals("") ) throw new S_ComprasExcepcion("E","El total no puede estar vacío");
				try
				{
					int n = int.Parse(value);
					if ( n < 0 ) throw new S_ComprasExcepcion("E","El total no puede ser menor que cero");
					total = n.ToString();
				}
				catch
				{
					throw new S_ComprasExcepcion("E","El total debe ser numérico");
				}
			}
		}

		public string Observacion
		{
			get {return observacion;}
			set 
			{
				// The 200-character limit is checked before trimming and before single quotes are
				// doubled, so the stored text can be longer than 200 characters.
				if ( value.Equals("") ) observacion = "null";
				else 
				{
					if ( value.Length > 200 ) throw new S_ComprasExcepcion("E","La observación no debe tener más de 200 carácteres");
					observacion = value.Replace("'","''").Trim();
				}
			}
		}

		public string Fecha_Guia
		{
			get {return fecha_guia;}
			set 
			{
				if (value.Equals("")) throw new S_ComprasExcepcion("E","La fecha de la guía de despacho no puede estar vacía");
				// The length cap only lets text the size of dd-mm-aaaa through; ParseExact with a
				// null provider uses the current culture, and the value is kept as that culture's
				// short date string, not in the input form.
				if (value.Length > 10) throw new S_ComprasExcepcion("E","La fecha de la guía de despacho debe tener 8 carácteres en formato dd-mm-aaaa");
				try
				{
					fecha_guia = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
				}
				catch
				{
					throw new S_ComprasExcepcion("E","La fecha de la guía de despacho debe estar en formato dd-mm-aaaa");
				}
			}
		}

		public bool Guia_Electronica
		{
			get {return guia_electronica;}
			set {guia_electronica = value;}
		}

		public string Nombre
		{
			get {return nombre;}
			set 
			{
				if (value.Equals("")) throw new S_ComprasExcepcion("E","El nombre del destinatario no debe estar vacío");
				if (value.Length > 100) throw new S_ComprasExcepcion("E","El nombre del destinatario no debe tener más de 100 carácteres");
				// Upper-cased but neither trimmed nor quote-doubled, unlike Direccion.
				nombre = value.ToUpper();
			}
		}

		public string RUT
		{
			get {return rut;}
			set 
			{
				if (value.Equals("")) throw new S_ComprasExcepcion("E","El rut del destinatario no puede estar vacío");
				// Digits only, up to 9; leading zeros are dropped by the int round trip.
				if (value.Length > 9) throw new S_ComprasExcepcion("E","El rut del destinatario no puede tener más de 9 dígitos");
				try 
				{
					int n = int.Parse(value);
					if ( n < 0 ) throw new S_ComprasExcepcion("E","El rut del destinatario no puede ser menor que cero");
					rut = n.ToString();
				}
				catch
				{
					throw new S_ComprasExcepcion("E","El rut debe ser numérico");
				}
			}
		}

		public string DV
		{
			get {return dv;}
			set 
			{
				if (value.Equals("")) throw new S_ComprasExcepcion("E","El dígito verificador no puede estar vacío");
				if (value.Length > 1) throw new S_ComprasExcepcion("E","El dígito verificador no puede tener más de 1 carácter");
				// The length check runs before Trim, so the single character may not carry
				// padding.
				dv = value.ToUpper().Trim();
			}
		}

		public void Validar_Rut()
		{
			S_Rut svRut =new S_Rut();
			// Joins the stored digits and check character with no hyphen; call after RUT and DV
			// are set, since unset fields concatenate as empty strings.
			if (!svRut.Validar(this.rut + this.dv))  throw new S_ComprasExcepcion("E", "El Rut del destinatario es incorrecto");

		}

		public string Direccion
		{
			get {return direccion;}
			set 
			{
				if (value.Equals("")) throw new S_ComprasExcepcion("E","La dirección no puede estar vacía");
				if (value.Length > 100) throw new S_ComprasExcepcion("E","La dirección no puede tener más de 100 carácteres");
				// The 100-character limit applies to the raw input; the stored text is
				// upper-cased, trimmed and has single quotes doubled.
				direccion = value.ToUpper().Trim().Replace("'","''");
			}
		}

		public string Comuna
		{
			get {return comuna;}
			set 
			{
				if (value.Equals("")) throw new S_ComprasExcepcion("E","La comuna no debe estar vacía");
				if (value.Length > 50) throw new S_ComprasExcepcion("E","La comuna no puede tener más de 50 carácteres");
				comuna = value.ToUpper().Trim();
			}
		}
	}
}
