/*
 * Models a damper whose subtype name comes from the optional TipoCompuerta value and whose
 * attribute row holds velocity, pressure and noise only, leaving out both throws.
 */
using System;

namespace Tortavel.Models
{
    public class Compuerta : NewElemento
    {
        public TipoCompuerta? TipoCompuerta { get; set; }
        public override string GetSubTypeName()
        {
            if (TipoCompuerta.HasValue)
            {
                // Underscores in the enum name become spaces and the result starts with a space;
                // with no subtype an empty string is returned.
                return " " + TipoCompuerta.ToString().Replace("_"," ");
            }
            return "";
        }

        public override string TipoElementoStr => "C";
        public override string GetTypeName()
        {
            return "Compuerta";
        }

        public override bool IsCompuerta()
        {
            return true;
        }
        public override bool IsRejilla()
        {
            return false;
        }
        public Compuerta():base(null)
        {
            GetAtributos = (string velocidad, string presion, string alcance, string ruido, string alcanceSecundario) =>
            {
                return new String[] { velocidad, presion, ruido };
            };
        }

    }
}
