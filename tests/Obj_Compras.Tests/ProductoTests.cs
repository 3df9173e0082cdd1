/*
 * Tests for Obj_Producto, whose string setters parse into int, decimal, DateTime or bool values
 * and store DBNull for empty optional fields. The constructor flag decides how an empty required
 * field is handled. With true, the partial-update test shows those fields stored as DBNull. With
 * false, the same empty values go to Falla or Rechaza with their messages. The numeric test traces
 * the digit and decimal limits of each field, and each rejected assignment leaves the asserted
 * field reading DBNull.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class ProductoTests
    {
        [Fact]
        public void Producto_con_precios_pesos_embalaje_y_grupo()
        {
            using (new Dialogos())
            {
                // With false, required fields such as the code and the unit accept no empty text;
                // the third test shows this.
                var p = new Obj_Producto(false);
                // Nine digits with leading zeros fit the 9-digit limit and read back as the int
                // 123.
                p.Cod_Producto = "000000123";
                p.Producto = " Arroz grado 1 ";
                p.Descripcion = "";
                p.Tipo_Producto = "Abarrote";
                p.Unidad_Medida = "KG";
                p.Marca = "Tucapel";
                p.Embalaje = "Saco";
                p.UnidadesEmbalaje = "25";
                p.Tamano = "1.5";
                p.Medida_Popular = "1 kilo";
                p.Impuesto = "19";
                // Comma and dot both work as the decimal separator: "25,1234" gives 25.1234m and
                // "1990.5" gives 1990.5m.
                p.Peso_Bruto = "25,1234";
                p.Precio = "1990.5";
                p.FechaPrecio = "01-03-2024";
                p.PrecioGranel = "1200";
                p.CantidadGranel = "";
                p.Merma = "0,5";
                p.CodCookChill = "";
                // Ten digits, stored as the decimal 9876543210m rather than as an int.
                p.CodMaterial = "9876543210";
                p.NombreMaterial = "Arroz";
                p.TipoProductoMaterial = "Cereal";
                p.MaterialEsAlimento = "true";
                p.ImpuestoMaterial = "19";
                p.TipoManejoMaterial = "Seco";
                p.CodDerivado = "12";
                p.NombreDerivado = "Arroz cocido";
                // An empty indicator reads back as false, not DBNull.
                p.DerivadoVigente = "";
                // Group and subgroup codes read back as decimal values, 12m and 345m.
                p.CodGrupo = "12";
                p.CodSubgrupo = "345";
                p.Vigente = true;

                Assert.Equal(123, p.Cod_Producto);
                Assert.Equal("Arroz grado 1", p.Producto);
                Assert.Equal(DBNull.Value, p.Descripcion);
                Assert.Equal(25, p.UnidadesEmbalaje);
                Assert.Equal(1.5m, p.Tamano);
                Assert.Equal(25.1234m, p.Peso_Bruto);
                Assert.Equal(1990.5m, p.Precio);
                Assert.Equal(new DateTime(2024, 3, 1), p.FechaPrecio);
                Assert.Equal(DBNull.Value, p.CantidadGranel);
                Assert.Equal(0.5m, p.Merma);
                Assert.Equal(9876543210m, p.CodMaterial);
                Assert.Equal(true, p.MaterialEsAlimento);
                Assert.Equal(false, p.DerivadoVigente);
                Assert.Equal(12m, p.CodGrupo);
                Assert.Equal(345m, p.CodSubgrupo);
                // The leading space is trimmed before parsing.
                p.Precio = " 12";
                Assert.Equal(12m, p.Precio);
            }
        }

        [Fact]
        public void Actualizacion_parcial_deja_en_nulo_los_obligatorios_vacios()
        {
            using (new Dialogos())
            {
                // With true, each empty required field below is stored as DBNull instead of
                // raising a message.
                var p = new Obj_Producto(true);
                p.Cod_Producto = "";
                p.Tipo_Producto = "";
                p.Unidad_Medida = "";
                p.Embalaje = "";
                p.UnidadesEmbalaje = "";
                p.CodMaterial = "";
                p.TipoManejoDerivado = "";
                p.CodGrupo = "";
                p.CodSubgrupo = "";
                Assert.Equal(DBNull.Value, p.Cod_Producto);
                Assert.Equal(DBNull.Value, p.Tipo_Producto);
                Assert.Equal(DBNull.Value, p.Unidad_Medida);
                Assert.Equal(DBNull.Value, p.Embalaje);
                Assert.Equal(DBNull.Value, p.UnidadesEmbalaje);
                Assert.Equal(DBNull.Value, p.CodMaterial);
                Assert.Equal(DBNull.Value, p.TipoManejoDerivado);
                Assert.Equal(DBNull.Value, p.CodGrupo);
                Assert.Equal(DBNull.Value, p.CodSubgrupo);
            }
        }

        [Fact]
        public void Sin_valores_vacios_los_obligatorios_se_rechazan()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Producto(false);
                d.Falla(() => p.Cod_Producto = "", "El código del producto no puede estar vacío.");
                d.Falla(() => p.Unidad_Medida = "", "La unidad de medida no puede estar vacía.");
                d.Falla(() => p.TipoManejoMaterial = "", "El tipo de manejo de bodega del material no puede estar vacío.");
                d.Falla(() => p.CodGrupo = "", "El código de grupo no puede estar vacío.");
                // Tamano is refused when empty even on an object built with true, so the flag does
                // not cover every required field.
                d.Falla(() => new Obj_Producto(true).Tamano = "", "El tamaño del producto no puede estar vacío.");
                d.Rechaza(() => p.Embalaje = "", "El embalaje no puede estar vacío.");
                Assert.Equal(DBNull.Value, p.Cod_Producto);
                Assert.Equal(DBNull.Value, p.Unidad_Medida);
                Assert.Equal(DBNull.Value, p.CodGrupo);
            }
        }

        [Fact]
        public void Numeros_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var p = new Obj_Producto(false);
                // "12.0" is refused although its value is whole; the code must be written as an
                // integer.
                d.Falla(() => p.Cod_Producto = "12.0", "El código del producto debe ser numérico, entero y menor a 2147 millones");
                d.Falla(() => p.Cod_Producto = "-5", "El código del producto no debe ser menor que cero.");
                // Ten digits exceed the 9-digit limit.
                d.Falla(() => p.Cod_Producto = "1234567890", "El código del producto no puede tener más de 9 dígitos.");
                // 123456789 has nine integer digits, one over the limit of eight.
                d.Falla(() => p.Precio = "123456789", "El precio unitario no puede tener más de 8 enteros.");
                d.Falla(() => p.Precio = "-1", "El precio unitario no puede ser menor que cero.");
                // 100 has three integer digits, and merma allows two.
                d.Falla(() => p.Merma = "100", "La merma no puede tener más de 2 enteros.");
                // Five decimals after the comma, one over the limit of four.
                d.Falla(() => p.Peso_Bruto = "1,12345", "El peso bruto del producto no puede tener más de 4 decimales");
                // The material code allows zero decimals, so 12.5 fails.
                d.Falla(() => p.CodMaterial = "12.5", "El código del producto base no puede tener más de 0 decimales");
                d.Falla(() => p.CodSubgrupo = "123456", "El código del subgrupo no puede tener más de 5 enteros.");
                // April has 30 days, so the 31st fails the dd-mm-aaaa parse.
                d.Falla(() => p.FechaPrecio = "31-04-2024", "La fecha del precio debe estar en formato dd-mm-aaaa");
                d.Falla(() => p.MaterialVigente = "si", "El formato de El indicador de vigencia del material es incorrecto.");
                // Zero is below the minimum of one unit per package.
                d.Rechaza(() => p.UnidadesEmbalaje = "0", "Las unidades por embalaje no debe ser menor que uno.");
                // 101 characters against a limit of 100.
                d.Rechaza(() => p.Marca = new string('m', 101), "La descripción o marca del producto no puede tener más de 100 carácteres");
                // Each of these fields was refused above and reads DBNull.
                Assert.Equal(DBNull.Value, p.Cod_Producto);
                Assert.Equal(DBNull.Value, p.Precio);
                Assert.Equal(DBNull.Value, p.CodMaterial);
                Assert.Equal(DBNull.Value, p.UnidadesEmbalaje);
            }
        }
    }
}
