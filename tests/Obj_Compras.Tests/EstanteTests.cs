/*
 * Checks the shelf object and its container fields: parsing of codes, descriptions and validity
 * flags, and refusal of bad input with error dialogs. Dialogos fails the test if a dialog goes
 * unchecked.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class EstanteTests
    {
        [Fact]
        public void Estante_y_su_contenedor()
        {
            using (new Dialogos())
            {
                var e = new Obj_Estante();
                e.Cod_Estante = "4";
                e.Descripcion_Estante = " Estante A ";
                // The flags accept "True" and "False" regardless of case.
                e.Vigente_Estante = "True";
                e.Cod_Contenedor = "12";
                e.Descripcion_Contenedor = "Caja plástica";
                e.Vigente_Contenedor = "False";

                Assert.Equal(4, e.Cod_Estante);
                Assert.Equal("Estante A", e.Descripcion_Estante);
                Assert.Equal(true, e.Vigente_Estante);
                Assert.Equal(12, e.Cod_Contenedor);
                Assert.Equal("Caja plástica", e.Descripcion_Contenedor);
                Assert.Equal(false, e.Vigente_Contenedor);
            }
        }

        [Fact]
        public void Codigos_descripciones_e_indicadores_fuera_de_regla()
        {
            using (var d = new Dialogos())
            {
                var e = new Obj_Estante();
                d.Rechaza(() => e.Cod_Estante = "", "El código del estante no puede estar vacío.");
                d.Rechaza(() => e.Cod_Estante = "-1", "El código del estante no debe ser menor que cero.");
                // Six digits against a limit of 5.
                d.Rechaza(() => e.Cod_Contenedor = "123456", "El código del contenedor no puede tener más de 5 dígitos.");
                d.Rechaza(() => e.Descripcion_Estante = "", "La descripción del estante no puede estar vacía.");
                d.Rechaza(() => e.Descripcion_Contenedor = new string('c', 101), "La descripción del contenedor no puede tener más de 100 carácteres");
                // An empty flag is refused here, even though some other objects treat "" as false.
                d.Rechaza(() => e.Vigente_Contenedor = "", "El formato de el indicador de vigencia del contenedor es incorrecto.");
                Assert.Equal(DBNull.Value, e.Cod_Estante);
                Assert.Equal(DBNull.Value, e.Descripcion_Contenedor);
                // DBNull passed directly is accepted as a clear, and so is the text "null" for the
                // code.
                e.Descripcion_Estante = DBNull.Value;
                e.Cod_Estante = "null";
                Assert.Equal(DBNull.Value, e.Descripcion_Estante);
                Assert.Equal(DBNull.Value, e.Cod_Estante);
            }
        }
    }
}
