/*
 * The four product families of the side menu.
 */
namespace Tortavel
{
    public enum TipoSeleccion
    {
        Difusores,
        Rejillas,
        Compuertas,
        Bocas
    }
}
