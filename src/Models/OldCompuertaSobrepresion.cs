/*
 * Lists the overpressure dampers SP-U and SP-L, both under element code -1, for the gate family.
 * Its Preparar writes no ModuloPublico field, so all shared values stay as they were.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldCompuertaSobrepresion : OldCompuerta
    {
        public OldCompuertaSobrepresion(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldCompuertaSobrepresion(int tipo) : base(tipo)
        {
            CreateList();
        }

        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("SP-U", -1),
                new PairElement("SP-L", -1)
            };
        }

        public override void Preparar()
        {
        }
    }
}
