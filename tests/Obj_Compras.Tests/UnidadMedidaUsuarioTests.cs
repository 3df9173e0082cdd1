/*
 * Tests for Obj_Unidad_Medida and Obj_Usuario. Obj_Unidad_Medida stores its values as strings: the
 * factor is written back with a dot separator, single quotes are doubled, an empty description
 * becomes the text "null", and refused input leaves null. Obj_Usuario trims text, parses the
 * amount and the permission code to integers, turns permission indicators into bools and uses
 * DBNull for empty or refused values.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class UnidadMedidaTests
    {
        [Fact]
        public void Unidad_con_su_factor_y_operando()
        {
            using (new Dialogos())
            {
                var u = new Obj_Unidad_Medida();
                u.Unidad_Medida = " Saco 25 kg ";
                // The apostrophe is doubled in the stored description.
                u.Descripcion = "Saco d'arroz";
                // Comma input is stored as "25.5", with a dot.
                u.Factor = "25,5";
                u.Operando = "*";
                u.Vigente = true;
                Assert.Equal("Saco 25 kg", u.Unidad_Medida);
                Assert.Equal("Saco d''arroz", u.Descripcion);
                Assert.Equal("25.5", u.Factor);
                u.Factor = "0.001";
                // An empty description is stored as the text "null", not as null or DBNull.
                u.Descripcion = "";
                Assert.Equal("0.001", u.Factor);
                Assert.Equal("null", u.Descripcion);
                // The same dot form results when the assignment runs through BajoCultura with
                // "en-US".
                Dialogos.BajoCultura("en-US", () => u.Factor = "1.5");
                Assert.Equal("1.5", u.Factor);
            }
        }

        [Fact]
        public void Factor_operando_y_textos_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var u = new Obj_Unidad_Medida();
                d.Rechaza(() => u.Factor = "", "El factor no puede estar vacío");
                d.Rechaza(() => u.Factor = "veinte", "El factor debe ser numérico");
                // Thirteen integer digits against a limit of twelve.
                d.Rechaza(() => u.Factor = "1234567890123,5", "El factor no puede tener más de 12 enteros");
                // Six decimals against a limit of five.
                d.Rechaza(() => u.Factor = "1.123456", "El factor no puede tener más de 5 decimales");
                // Nineteen characters trip a separate length check, whose message shows the
                // 00000,00000 pattern.
                d.Rechaza(() => u.Factor = new string('1', 19), "El factor es muy largo\nFormato: 00000,00000");
                d.Rechaza(() => u.Operando = "", "El operando no puede estar vacío");
                // Two characters against a one-character limit.
                d.Rechaza(() => u.Operando = "**", "El operando no puede tener más de 1 carácter");
                d.Rechaza(() => u.Unidad_Medida = new string('u', 21), "La unidad de medida no puede tener más de 20 carácteres");
                d.Rechaza(() => u.Descripcion = new string('d', 51), "La descripción no puede tener más de 50 carácteres");
                // Refused values leave these string properties null, not DBNull.
                Assert.Null(u.Factor);
                Assert.Null(u.Operando);
                Assert.Null(u.Unidad_Medida);
            }
        }
    }

    public class UsuarioTests
    {
        [Fact]
        public void Usuario_con_permisos_y_monto()
        {
            using (new Dialogos())
            {
                var u = new Obj_Usuario();
                u.NombreUsuario = " asoto ";
                u.NombreCompleto = "Ana Soto";
                // The password is trimmed like the other text fields.
                u.Contrasena = " clave ";
                u.MontoAutorizado = "1500000";
                u.Telefono = "+56 9 8765 4321";
                u.Email = "";
                u.Vigente = "True";
                u.PermisoIngreso = "true";
                // An empty permission reads false, and PermisoModificarInventario, which is never
                // set, also reads false.
                u.PermisoEgreso = "";
                u.PermisoVerInventario = "True";
                // CodPermiso and MontoAutorizado read back as integers.
                u.CodPermiso = "3";
                u.Permiso = "Bodeguero";

                Assert.Equal("asoto", u.NombreUsuario);
                Assert.Equal("clave", u.Contrasena);
                Assert.Equal(1500000, u.MontoAutorizado);
                Assert.Equal(DBNull.Value, u.Email);
                Assert.Equal(true, u.Vigente);
                Assert.Equal(true, u.PermisoIngreso);
                Assert.Equal(false, u.PermisoEgreso);
                Assert.Equal(false, u.PermisoModificarInventario);
                Assert.Equal(3, u.CodPermiso);
                Assert.Equal("Bodeguero", u.Permiso);
            }
        }

        [Fact]
        public void Datos_del_usuario_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var u = new Obj_Usuario();
                d.Falla(() => u.NombreUsuario = new string('n', 31), "El nombre de usuario no puede tener más de 30 carácteres");
                d.Falla(() => u.MontoAutorizado = "1000000000", "El monto autorizado no puede tener más de 9 dígitos.");
                d.Falla(() => u.MontoAutorizado = "-1", "El monto autorizado no debe ser menor que cero.");
                // "1,5" is not an integer, so it fails the numeric rule instead of being read as a
                // decimal.
                d.Falla(() => u.MontoAutorizado = "1,5", "El monto autorizado debe ser numérico, entero y menor a 2147 millones");
                // "1" is refused as an indicator, so PermisoIngreso keeps false.
                d.Falla(() => u.PermisoIngreso = "1", "El formato de si el usuario tiene o no permiso para hacer ingresos de bodega es incorrecto.");
                d.Falla(() => u.CodPermiso = "", "El código del permiso no puede estar vacío.");
                d.Falla(() => u.CodPermiso = "40000", "El código del permiso debe ser numérico, entero y menor a 32000");
                d.Falla(() => u.Permiso = "", "La descripción del permiso no puede estar vacía.");
                // Telefono is required, unlike Email, which accepted empty text in the first test.
                d.Rechaza(() => u.Telefono = "", "El telefono del usuario no puede estar vacío.");
                // Vigente refuses DBNull.Value with a format message.
                d.Rechaza(() => u.Vigente = DBNull.Value, "El formato de la vigencia es incorrecto.");
                Assert.Equal(DBNull.Value, u.NombreUsuario);
                Assert.Equal(DBNull.Value, u.MontoAutorizado);
                Assert.Equal(false, u.PermisoIngreso);
                Assert.Equal(DBNull.Value, u.CodPermiso);
                // Empty text and the text "null" both clear these fields to DBNull.
                u.NombreUsuario = "";
                u.Contrasena = "null";
                Assert.Equal(DBNull.Value, u.NombreUsuario);
                Assert.Equal(DBNull.Value, u.Contrasena);
            }
        }
    }
}
