/*
 * Checks how Obj_GrupoAlimenticio turns text into stored values for a food group and its subgroup,
 * and which values it refuses. An object built with false requires a code and a description. One
 * built with true turns empty text into DBNull.Value instead. Each case runs inside a Dialogos
 * scope, and d.Falla wraps an assignment that must fail with the given message.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class GrupoAlimenticioTests
    {
        [Fact]
        public void Grupo_y_subgrupo_con_y_sin_valores_vacios()
        {
            using (var d = new Dialogos())
            {
                // Leading zeros and padding are normalized. "0012" reads back as decimal 12, and "
                // Cereales " reads back as "Cereales".
                var g = new Obj_GrupoAlimenticio(false);
                g.CodGrupo = "0012";
                g.Grupo = " Cereales ";
                g.Inclusiones = "Arroz, trigo";
                // Exclusiones is optional even with false, so empty text reads back as
                // DBNull.Value. An empty VigenteSG reads back as false, not as null.
                g.Exclusiones = "";
                g.Vigente = "true";
                g.CodSubgrupo = "12345";
                g.Subgrupo = "Arroz";
                g.InclusionesSG = "Grado 1";
                g.VigenteSG = "";
                Assert.Equal(12m, g.CodGrupo);
                Assert.Equal("Cereales", g.Grupo);
                Assert.Equal(DBNull.Value, g.Exclusiones);
                Assert.Equal(true, g.Vigente);
                Assert.Equal(12345m, g.CodSubgrupo);
                Assert.Equal(false, g.VigenteSG);
                d.Falla(() => g.CodGrupo = "", "El código de grupo no puede estar vacío.");
                d.Falla(() => g.Grupo = "", "La descripción del grupo alimenticio no puede estar vacía.");

                // With true, each empty assignment below is stored as DBNull.Value instead of
                // failing.
                var parcial = new Obj_GrupoAlimenticio(true);
                parcial.CodGrupo = "";
                parcial.Grupo = "";
                parcial.CodSubgrupo = "";
                parcial.Subgrupo = "";
                Assert.Equal(DBNull.Value, parcial.CodGrupo);
                Assert.Equal(DBNull.Value, parcial.Grupo);
                Assert.Equal(DBNull.Value, parcial.CodSubgrupo);
                Assert.Equal(DBNull.Value, parcial.Subgrupo);
            }
        }

        [Fact]
        public void Codigos_enteros_de_pocos_digitos_y_no_negativos()
        {
            using (var d = new Dialogos())
            {
                // Every assignment in this test fails. The asserts at the end show that a refused
                // value is not stored: the codes stay DBNull.Value and Vigente stays false.
                var g = new Obj_GrupoAlimenticio(false);
                d.Falla(() => g.CodGrupo = "12345", "El código de grupo no puede tener más de 4 enteros.");
                // Non-numeric input such as "12a3" is reported with the zero-decimals message
                // rather than a separate "not numeric" text.
                d.Falla(() => g.CodGrupo = "12a3", "El código de grupo no puede tener más de 0 decimales");
                d.Falla(() => g.CodGrupo = "-5", "El código de grupo no puede ser menor que cero.");
                d.Falla(() => g.CodSubgrupo = "123456", "El código del subgrupo no puede tener más de 5 enteros.");
                // Two hundred characters is the limit, so 201 repeated letters are refused.
                d.Falla(() => g.Grupo = new string('g', 201), "La descripción del grupo alimenticio no puede tener más de 200 carácteres");
                d.Falla(() => g.Vigente = "si", "El formato de La vigencia del grupo alimenticio es incorrecto.");
                Assert.Equal(DBNull.Value, g.CodGrupo);
                Assert.Equal(DBNull.Value, g.CodSubgrupo);
                Assert.Equal(false, g.Vigente);
            }
        }
    }
}
