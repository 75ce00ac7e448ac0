/*
 * Enumerations of the element models and the delegate that picks the attributes shown for an
 * element. Names are shown to the user with their underscores turned into spaces.
 */
using System.ComponentModel.DataAnnotations;

namespace Tortavel.Models
{
    /// <summary>Ángulo de las lamas; Display es el texto de la descripción ("Lamas a ...").</summary>
    public enum Grados
    {
        None,
        [Display(Name = "0°")] _0,
        [Display(Name = "22.5°")] _22,
        [Display(Name = "45°")] _45,
        [Display(Name = "67.5°")] _67
    }

    /// <summary>Criterio de selección: por caudal, por caudal y presión o por caudal y alcance.</summary>
    public enum FiltroCalculo
    {
        CAUDAL = 0,
        CAUDAL_PRESION = 1,
        CAUDAL_ALCANCE = 2
    }

    public enum TipoMarco
    {
        Con_Marco,
        Sin_Marco,
        Con_Marco_Doble_Deflexión,
        Sobre_Placa,
        Para_Placas_De_Yeso_Laminado
    }

    public enum TipoLamas
    {
        Lamas_Fijas,
        Lamas_Fijas_Planas,
        Lamas_Curvas_Fijas,
        Lamas_Curvas_En_Dos_Direcciones,
        Lamas_Orientables,
        Lamas_Traseras_Orientables,
        Lamas_Orientables_Doble_Y_Simple_Deflexion
    }

    public enum Ubicacion
    {
        Para_Pared,
        Para_Techo,
        De_Suelo,
        De_Suelo_Para_Tarima_Flotante
    }

    public enum TipoCompuerta
    {
        De_regulación,
        De_sobrepresión,
        De_sobrepresión_con_contrapeso
    }

    public enum TipoDifusor
    {
        Perforado
    }

    public enum TipoRejilla
    {
        Lineal,
        De_Impulsión,
        De_Retorno
    }

    public enum ProjectVersionStatus
    {
        Actualizada,
        Pendiente
    }

    /// <summary>
    /// Recibe los textos de velocidad, presión, alcance, ruido y alcance secundario y devuelve, en
    /// su orden, los que se muestran del elemento.
    /// </summary>
    public delegate string[] GetAtributos(string velocidad, string presion, string alcance, string ruido, string alcanceSecundario);
}
