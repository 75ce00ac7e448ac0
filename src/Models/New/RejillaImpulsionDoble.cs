/*
 * Double-deflection supply grilles. RejillaImpulsionDoble takes the size table of the older MHV-MH
 * (code 614): lengths 200 to 400 by 50 and 500 to 1100 by 100, heights 100 to 400 by 50 and 500 to
 * 800 by 100; DiccionarioModelos gives it the 0, 22.5 and 45 degree formulas of ModuloPublico's
 * type 614. The circular-duct version has the heights of the older MVH-TU (code 613), up to 1000.
 */
namespace Tortavel.Models.New
{
    public class RejillaImpulsionDoble : Rejilla
    {
        public RejillaImpulsionDoble() : base(null)
        {
            TipoRejilla = Models.TipoRejilla.De_Impulsión;
            SetLongitudes(200, 400, 50);
            SetLongitudes(500, 1100, 100);
            SetAlturas(100, 400, 50);
            SetAlturas(500, 800, 100);
        }
    }

    public class RejillaImpulsionDobleConductoCircular : RejillaImpulsionDoble
    {
        public RejillaImpulsionDobleConductoCircular() : base()
        {
            SetAlturas(900, 1000, 100);
        }
    }
}
