/*
 * Abstract base for the gate family. It reports its type as "Compuerta" and answers true to
 * IsCompuerta. Its static helpers build one instance of each concrete gate and hand it to GetPair
 * or AddToListModel, always regulation first and then overpressure.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public abstract class OldCompuerta : OldAElemento
    {
        public OldCompuerta(string tipo) : base(tipo)
        {
        }

        public OldCompuerta(int qe) : base(qe)
        {
        }

        public override string GetTypeName()
        {
            return "Compuerta";
        }

        public override bool IsCompuerta()
        {
            return true;
        }

        public static void GetCompuerta(string tipo)
        {
            GetPair(new OldCompuertaRegulacion(tipo));
            GetPair(new OldCompuertaSobrepresion(tipo));
        }

        public static void GetCompuerta(int qe)
        {
            GetPair(new OldCompuertaRegulacion(qe));
            GetPair(new OldCompuertaSobrepresion(qe));
        }

        public static void AddCompuertaToListModel(List<string> lmodels)
        {
            // An empty tipo string is passed here. Only the instances' model lists are used with
            // AddToListModel.
            AddToListModel(new OldCompuertaRegulacion(""), lmodels);
            AddToListModel(new OldCompuertaSobrepresion(""), lmodels);
        }
    }
}
