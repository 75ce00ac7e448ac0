/*
 * Base of the outlet elements, as Rejilla, Difusor and Compuerta are of theirs: it fixes the type
 * letter and name used in labels and picture names, and keeps velocity, pressure, throw and noise
 * in the attribute row. An outlet is sized by its number of nozzles, given as the height.
 */
namespace Tortavel.Models
{
    public class Boca : NewElemento
    {
        public override string TipoElementoStr => "B";
        public override string GetTypeName()
        {
            return "Boca";
        }

        public override bool IsBoca()
        {
            return true;
        }
        public override bool IsRejilla()
        {
            return false;
        }

        public Boca(string nombre = null) : base(nombre)
        {
            GetAtributos = (velocidad, presion, alcance, ruido, alcanceSecundario) => new[] { velocidad, presion, alcance, ruido };
        }
    }
}
