/*
 * Checks the company object: field parsing, RUT digit validation and rejected input. Messages are
 * checked through Dialogos, so any unexpected dialog fails the test.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class EmpresaTests
    {
        [Fact]
        public void Empresa_con_sus_datos_de_facturacion()
        {
            using (new Dialogos())
            {
                var e = new Obj_Empresa();
                e.Cod_Empresa = "3";
                // The surrounding spaces are expected to be trimmed away, keeping the dots and the
                // dash (asserted below).
                e.RutCompleto = " 76.086.428-5 ";
                e.RUT = "76086428";
                e.DV = "5";
                e.Razon_Social = "Servicios de Alimentación S.A.";
                e.Nombre_Fantasia = "SerAl";
                e.Giro = "Casino y alimentación";
                e.Direccion = "Huérfanos 1234, of. 56";
                e.Comuna = "Santiago";
                e.Telefono = "+56 2 2345 6789";
                e.Contacto = "Pedro Soto";
                e.EmailFacturacion = "dte@seral.cl";
                e.SitioWeb = "";
                e.FacturadoraElectronica = "true";
                e.Vigente = "True";
                e.GSCUsarLogo = "True";
                // 76086428-5 is valid by module 11: weighting the digits from the right by
                // 2,3,4,5,6,7,2,3 gives 149, 149 mod 11 = 6, and 11 − 6 = 5.
                e.Validar_Rut();

                Assert.Equal(3, e.Cod_Empresa);
                Assert.Equal("76.086.428-5", e.RutCompleto);
                Assert.Equal(76086428, e.RUT);
                Assert.Equal(DBNull.Value, e.SitioWeb);
                Assert.Equal(true, e.FacturadoraElectronica);
                Assert.Equal(true, e.GSCUsarLogo);
            }
        }

        [Fact]
        public void Validar_Rut_comprueba_el_digito_verificador()
        {
            using (var d = new Dialogos())
            {
                var e = new Obj_Empresa();
                // Here the weighted sum is 12, 12 mod 11 = 1, and 11 − 1 = 10, which maps to K.
                e.RUT = "10000013";
                e.DV = "K";
                e.Validar_Rut();
                // Here the weighted sum is 11, which leaves remainder 0; 11 − 0 = 11 maps to the
                // digit 0.
                e.RUT = "10000004";
                e.DV = "0";
                e.Validar_Rut();
                // The body is unchanged, so a DV of 4 no longer matches the expected 0.
                e.DV = "4";
                d.Rechaza(() => e.Validar_Rut(), "El Rut de la empresa es incorrecto");
            }
        }

        [Fact]
        public void Indicadores_y_codigos()
        {
            using (var d = new Dialogos())
            {
                var e = new Obj_Empresa();
                Assert.Equal(false, e.FacturadoraElectronica);
                Assert.Equal(false, e.GSCUsarLogo);
                e.FacturadoraElectronica = "true";
                // An empty string sets the indicator back to false instead of rejecting it.
                e.FacturadoraElectronica = "";
                Assert.Equal(false, e.FacturadoraElectronica);
                d.Rechaza(() => e.FacturadoraElectronica = "si", "El formato de el indicador de facturación electrónica de la empresa es incorrecto.");
                d.Falla(() => e.GSCUsarLogo = "si", "El formato de si la direccion es parte del proyecto GSC es incorrecto.");
                // The space counts toward the one-character limit, so length is checked before any
                // trimming.
                d.Rechaza(() => e.DV = " 5", "El dígito verificador del rut de la empresa no puede tener más de 1 carácteres");
                // The dots are counted, making 10 characters against a limit of 9 digits.
                d.Rechaza(() => e.RUT = "12.345.678", "El rut de la empresa no puede tener más de 9 dígitos.");
                d.Rechaza(() => e.Cod_Empresa = "-1", "El código de la empresa no debe ser menor que cero.");
                d.Rechaza(() => e.Giro = "", "El giro de la empresa no puede estar vacío.");
                Assert.Equal(DBNull.Value, e.Cod_Empresa);
                Assert.Equal(DBNull.Value, e.Giro);
            }
        }
    }
}
