/*
 * Linear grilles. RejillaLineal sets the type label and the size table of the older linear grilles
 * (RL-C, RL-A): lengths 200 to 500 by 50 and 600 to 1000 by 100, heights 50, 75, 100 to 400 by 50,
 * 500 and 600; DiccionarioModelos gives each model its formulas. The 20-degree models whose entries
 * set no formulas (RLA-LM, RLA-PAD, RLA-PAD-LM) take those of their 0-degree models (RLC-LM,
 * RLC-PAD, RLC-PAD-LM) with the throw factor of RLA-P15 against RLC-P15: 4.168889 instead of
 * 4.737374, as RL-A against RL-C (fc 0.886).
 */
using System;

namespace Tortavel.Models.New
{
    public class RejillaLineal : Rejilla
    {
        public RejillaLineal(string nombre, Ubicacion? ubicacion = null) : base(nombre)
        {
            TipoRejilla = Models.TipoRejilla.Lineal;
            Ubicacion = ubicacion;
            SetLongitudes(200, 500, 50);
            SetLongitudes(600, 1000, 100);
            SetAlturas(50, 100, 25);
            SetAlturas(150, 400, 50);
            SetAlturas(500, 600, 100);
        }
    }

    public class RejillaLinealConMarco : RejillaLineal
    {
        public RejillaLinealConMarco(string nombre, Ubicacion ubicacion) : base(nombre, ubicacion)
        {
            TipoMarco = Models.TipoMarco.Con_Marco;
        }
    }

    /// <summary>
    /// RLA-LM: lamas a 20º, fórmulas de RLC-LM, (longitud - 16) · (altura - 18).
    /// </summary>
    public class RejillaLinealConMarco_RLA_LM : RejillaLinealConMarco
    {
        public RejillaLinealConMarco_RLA_LM(string nombre) : base(nombre, Models.Ubicacion.Para_Pared)
        {
            TipoLamas = Models.TipoLamas.Lamas_Traseras_Orientables;
            GradosFijos = 20;
            velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 37.24704 * longitud - 33.10848 * altura + 595.95264);
            presion = (caudal, altura, longitud) => 646800 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 37.24704 * longitud - 33.10848 * altura + 595.95264, 2);
            alcance = (caudal, altura, longitud) => 4.168889 * caudal / Math.Sqrt(longitud * altura - 18 * longitud - 16 * altura + 288);
            ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 18 * longitud - 16 * altura + 288);
        }
    }

    /// <summary>
    /// RLA-PAD: lamas a 20º, fórmulas de RLC-PAD, (longitud - 10) · (altura - 10).
    /// </summary>
    public class RejillaLineal_RLA_PAD : RejillaLineal
    {
        public RejillaLineal_RLA_PAD(string nombre) : base(nombre, Models.Ubicacion.Para_Pared)
        {
            GradosFijos = 20;
            velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 20.69280 * longitud - 20.69280 * altura + 206.928);
            presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 20.6928 * longitud - 20.6928 * altura + 206.928, 2);
            alcance = (caudal, altura, longitud) => 4.168889 * caudal / Math.Sqrt(longitud * altura - 10 * longitud - 10 * altura + 100);
            ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 10 * longitud - 10 * altura + 100);
        }
    }

    /// <summary>
    /// RLA-PAD-LM: lamas a 20º, fórmulas de RLC-PAD-LM, (longitud - 13) · (altura - 18).
    /// </summary>
    public class RejillaLineal_RLA_PAD_LM : RejillaLineal
    {
        public RejillaLineal_RLA_PAD_LM(string nombre) : base(nombre, Models.Ubicacion.Para_Pared)
        {
            TipoLamas = Models.TipoLamas.Lamas_Orientables;
            GradosFijos = 20;
            velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 37.24704 * longitud - 26.90064 * altura + 484.21152);
            presion = (caudal, altura, longitud) => 646800 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 37.24704 * longitud - 26.90064 * altura + 484.21152, 2);
            alcance = (caudal, altura, longitud) => 4.168889 * caudal / Math.Sqrt(longitud * altura - 18 * longitud - 13 * altura + 234);
            ruido = (caudal, altura, longitud) => 82.762075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 18 * longitud - 13 * altura + 234);
        }
    }
}
