/*
 * Abstract base for the diffuser family. It overrides the two throw-label texts with the Textos
 * 0.5 and 0.2 entries, reports its type as "Difusor" and answers true to IsDifusor. Its static
 * helpers pass one instance of each diffuser kind, in a fixed order, to GetPair or AddToListModel
 * (the slot diffusers, sized as new models from the side menu, only to GetPair).
 */
using Tortavel.Common;
using System.Collections.Generic;

namespace Tortavel.Models
{
    public abstract class OldDifusor : OldAElemento
    {
        public override string TextoAlcancePrimario { get; } = Textos.Alcance_0_5;
        public override string TextoAlcanceSecundario { get; } = Textos.Alcance_0_2;

        public OldDifusor(string tipo) : base(tipo)
        {
        }

        public OldDifusor(int tipo) : base(tipo)
        {
        }

        public override string GetTypeName()
        {
            return "Difusor";
        }

        public override bool IsDifusor()
        {
            return true;
        }

        /// <summary>
        /// Writes the same six regul values as the other diffuser classes. It is protected and is
        /// called from the Preparar of the plate-mounted, DAMR and slot diffusers.
        /// </summary>
        protected void Regulacion()
        {
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 1.2;
            ModuloPublico.regul[2] = 1.5;
            ModuloPublico.regul[3] = 2.5;
            ModuloPublico.regul[4] = 97.7416;
            ModuloPublico.regul[5] = -1.5131;
        }

        /// <summary>
        /// Circular, square, the two plate-mounted and the slot diffusers are tried in this order
        /// for the given tipo. The overload that takes a code follows the same order.
        /// </summary>
        public static void GetDifusor(string tipo)
        {
            GetPair(new OldDifusorCircular(tipo));
            GetPair(new OldDifusorCuadrado(tipo));
            GetPair(new OldDifusorSobrePlaca(tipo));
            GetPair(new OldDifusorSobrePlaca_DAMR(tipo));
            GetPair(new OldDifusorLineal(tipo));
        }

        public static void GetDifusor(int qe)
        {
            GetPair(new OldDifusorCircular(qe));
            GetPair(new OldDifusorCuadrado(qe));
            GetPair(new OldDifusorSobrePlaca(qe));
            GetPair(new OldDifusorSobrePlaca_DAMR(qe));
            GetPair(new OldDifusorLineal(qe));
        }

        public static void AddDifusorToListModel(List<string> lmodels)
        {
            // An empty tipo string is passed to each diffuser here.
            AddToListModel(new OldDifusorCircular(""), lmodels);
            AddToListModel(new OldDifusorCuadrado(""), lmodels);
            AddToListModel(new OldDifusorSobrePlaca(""), lmodels);
            AddToListModel(new OldDifusorSobrePlaca_DAMR(""), lmodels);
        }
    }
}
