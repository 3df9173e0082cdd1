/*
 * Tests for Obj_Proveedor. Text setters trim and enforce length, numeric setters check digit
 * counts and a below-32000 or 1-to-10 range, and RUT values are checked and normalized.
 * RutCompleto splits a dotted RUT into the numeric RUT and the DV, and its getter joins them back
 * with a hyphen. Most rejections leave the field at DBNull, but a rejected RutCompleto keeps the
 * previous value. The last test checks the bank and credit fields through Falla, where the other
 * tests use Rechaza.
 */
using System;
using Util;
using Xunit;

namespace Obj_Compras.Tests
{
    public class ProveedorTests
    {
        [Fact]
        public void Proveedor_con_sus_datos_de_contacto_y_deposito()
        {
            using (new Dialogos())
            {
                var p = new Obj_Proveedor();
                p.Cod_Proveedor = "12";
                p.Razon_Social = " Alimentos del Sur Ltda. ";
                p.Nombre_Fantasia = "Alisur";
                p.Direccion = "Av. Matta 100";
                p.Comuna = "Santiago";
                p.Ciudad = "";
                // RUT and DV are set separately here, and Validar_Rut is called only after both
                // are assigned.
                p.RUT = "12345678";
                p.DV = "5";
                p.Contacto = "Ana Pérez";
                p.Email = "ventas@alisur.cl";
                p.Telefono1 = "+56 2 2222 3333";
                p.NombreDeposito = "Alisur Ltda.";
                // The deposit RUT is stored with dots and hyphen removed, as "123456785".
                p.RutDeposito = "12.345.678-5";
                p.Cuenta_Bancaria = "00-123-45678-09";
                p.Banco = "BancoEstado";
                p.Calificacion = "7";
                // Surrounding spaces are trimmed, so " 30 " becomes 30.
                p.DiasCredito = " 30 ";
                p.MontoCredito = "5000000";
                // Vigente takes the string "True" and reads back the bool true.
                p.Vigente = "True";
                p.Validar_Rut();

                Assert.Equal(12, p.Cod_Proveedor);
                Assert.Equal("Alimentos del Sur Ltda.", p.Razon_Social);
                Assert.Equal(DBNull.Value, p.Ciudad);
                Assert.Equal(12345678, p.RUT);
                Assert.Equal("123456785", p.RutDeposito);
                Assert.Equal(7, p.Calificacion);
                Assert.Equal(30, p.DiasCredito);
                Assert.Equal(5000000, p.MontoCredito);
                Assert.Equal(true, p.Vigente);
            }
        }

        [Fact]
        public void Rut_completo_se_guarda_como_cuerpo_y_digito_verificador()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Proveedor();
                // "12.345.678-5" is split into RUT 12345678 and DV "5", and the getter rebuilds
                // "12345678-5" without dots.
                p.RutCompleto = "12.345.678-5";
                Assert.Equal(12345678, p.RUT);
                Assert.Equal("5", p.DV);
                Assert.Equal("12345678-5", p.RutCompleto);

                // A lowercase k check digit is accepted and kept lowercase.
                p.RutCompleto = "10.000.013-k";
                Assert.Equal("10000013-k", p.RutCompleto);

                // The same body with check digit 4 fails, and the value stays "10000013-k" from
                // the previous assignment.
                d.Rechaza(() => p.RutCompleto = "12.345.678-4", "El Rut del proveedor es incorrecto");
                Assert.Equal("10000013-k", p.RutCompleto);
            }
        }

        [Fact]
        public void Codigo_y_calificacion_rechazan_lo_que_no_es_un_entero_en_rango()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Proveedor();
                d.Rechaza(() => p.Cod_Proveedor = "", "El código del proveedor no puede estar vacío.");
                // Six digits exceed the 5-digit limit; "40000" has five digits and instead fails
                // the below-32000 rule.
                d.Rechaza(() => p.Cod_Proveedor = "123456", "El código del proveedor no puede tener más de 5 dígitos.");
                d.Rechaza(() => p.Cod_Proveedor = "40000", "El código del proveedor debe ser numérico, entero y menor a 32000");
                d.Rechaza(() => p.Cod_Proveedor = "-5", "El código del proveedor no debe ser menor que cero.");
                // Calificacion must lie between 1 and 10, so 11 fails while "7" passed in the
                // first test.
                d.Rechaza(() => p.Calificacion = "11", "La calificación debe estar entre 1 y 10");
                Assert.Equal(DBNull.Value, p.Cod_Proveedor);
                Assert.Equal(DBNull.Value, p.Calificacion);

                // The text "null" and an empty string both clear these fields to DBNull without
                // any message.
                p.Cod_Proveedor = "null";
                p.Calificacion = "";
                Assert.Equal(DBNull.Value, p.Cod_Proveedor);
                Assert.Equal(DBNull.Value, p.Calificacion);
            }
        }

        [Fact]
        public void Textos_obligatorios_y_opcionales()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Proveedor();
                d.Rechaza(() => p.Razon_Social = "", "La razón social del proveedor no puede estar vacía.");
                // 99 letters plus two spaces make 101 characters, so the length check counts the
                // trailing spaces even though they would be trimmed.
                d.Rechaza(() => p.Razon_Social = new string('a', 99) + "  ", "La razón social del proveedor no puede tener más de 100 carácteres");
                d.Rechaza(() => p.DV = "55", "El dígito verificador del rut del proveedor no puede tener más de 1 carácteres");
                // Vigente refuses "" but accepts null, which reads back as DBNull below.
                d.Rechaza(() => p.Vigente = "", "El formato de el indicador de vigencia del proveedor es incorrecto.");
                Assert.Equal(DBNull.Value, p.Razon_Social);

                p.Razon_Social = DBNull.Value;
                p.Email = "";
                p.Observacion = "null";
                p.Vigente = null;
                Assert.Equal(DBNull.Value, p.Razon_Social);
                Assert.Equal(DBNull.Value, p.Email);
                Assert.Equal(DBNull.Value, p.Observacion);
                Assert.Equal(DBNull.Value, p.Vigente);
            }
        }

        [Fact]
        public void Datos_bancarios_y_credito_fallan_sin_dialogo()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Proveedor();
                d.Falla(() => p.RutDeposito = "12.345.678-4", "El Rut del dueño de la cuenta bancaria es incorrecto");
                // "123.456.789-01" is 14 characters, over the 10 allowed.
                d.Falla(() => p.RutDeposito = "123.456.789-01", "Rut del dueño de la cuenta bancaria no puede tener más de 10 carácteres");
                d.Falla(() => p.NombreDeposito = new string('a', 51), "Nombre del dueño de la cuenta bancaria no puede tener más de 50 carácteres");
                // Non-numeric days fail the numeric rule; "-1" on the next line fails the
                // non-negative rule instead.
                d.Falla(() => p.DiasCredito = "treinta", "la cantidad de días de credito debe ser numérica, entero y menor a 32000");
                d.Falla(() => p.DiasCredito = "-1", "la cantidad de días de credito no debe ser menor que cero.");
                // 1000000000 has ten digits, one over nine.
                d.Falla(() => p.MontoCredito = "1000000000", "el monto del crédito no puede tener más de 9 dígitos.");
                Assert.Equal(DBNull.Value, p.RutDeposito);
                Assert.Equal(DBNull.Value, p.DiasCredito);
                Assert.Equal(DBNull.Value, p.MontoCredito);
            }
        }
    }
}
