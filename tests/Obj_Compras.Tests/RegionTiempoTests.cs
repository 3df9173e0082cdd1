/*
 * Tests for Obj_Region and Obj_Tiempo. Obj_Region keeps its code and name as strings, reads null
 * after refused input and normalizes the name. Obj_Tiempo parses month and year into integers and
 * uses DBNull for missing values, starting at DBNull before any assignment.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class RegionTests
    {
        [Fact]
        public void Region_con_codigo_y_nombre()
        {
            using (new Dialogos())
            {
                var r = new Obj_Region();
                // The leading zero is dropped, so "06" reads back as "6".
                r.Cod_Region = "06";
                // The name is trimmed and upper-cased, and its single quote is doubled.
                r.Region = " Libertador General Bernardo O'Higgins ";
                Assert.Equal("6", r.Cod_Region);
                Assert.Equal("LIBERTADOR GENERAL BERNARDO O''HIGGINS", r.Region);
            }
        }

        [Fact]
        public void Codigo_y_nombre_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var r = new Obj_Region();
                d.Rechaza(() => r.Cod_Region = "", "El código de la región no puede estar vacío");
                d.Rechaza(() => r.Cod_Region = "XIII", "El código de la región debe ser numérico y menor que 32767");
                // "40000" has only digits but exceeds the 32767 limit, and it gets the same
                // message as "XIII".
                d.Rechaza(() => r.Cod_Region = "40000", "El código de la región debe ser numérico y menor que 32767");
                d.Rechaza(() => r.Region = null, "La región no debe estar vacía");
                d.Rechaza(() => r.Region = new string('r', 51), "La región no debe tener más de 50 carácteres");
                // The region code reads null, not DBNull, after the rejections.
                Assert.Null(r.Cod_Region);
            }
        }
    }

    public class TiempoTests
    {
        [Fact]
        public void Mes_y_anio_de_un_periodo()
        {
            using (new Dialogos())
            {
                var t = new Obj_Tiempo();
                // A new Obj_Tiempo reports DBNull for Mes before any assignment.
                Assert.Equal(DBNull.Value, t.Mes);
                t.Mes = "03";
                t.Anio = "2024";
                Assert.Equal(3, t.Mes);
                Assert.Equal(2024, t.Anio);
                t.Anio = "null";
                Assert.Equal(DBNull.Value, t.Anio);
            }
        }

        [Fact]
        public void Mes_y_anio_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var t = new Obj_Tiempo();
                d.Rechaza(() => t.Mes = "", "El mes no puede estar vacío.");
                // Three digits against a two-digit limit.
                d.Rechaza(() => t.Mes = "123", "El mes no puede tener más de 2 dígitos.");
                d.Rechaza(() => t.Mes = "-1", "El mes no debe ser menor que cero.");
                d.Rechaza(() => t.Anio = "dos", "El año debe ser numérico, entero y menor a 32000");
                // Five digits against a four-digit limit.
                d.Rechaza(() => t.Anio = "20245", "El año no puede tener más de 4 dígitos.");
                Assert.Equal(DBNull.Value, t.Mes);
                Assert.Equal(DBNull.Value, t.Anio);
            }
        }
    }
}
