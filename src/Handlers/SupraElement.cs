/*
 * Stands for the model that CheckCalculation checks: a new model (NewElemento) or an old one
 * (OldAElemento). Prepare reads IsDifusor and IsBoca to choose the layout of the sheet, and
 * Resultado gives the program's velocity, pressure, throws and noise for one row of DataList:
 * NewElemento's formulas for a new model, DatosCaracteristicas' Prepare for an old one.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Tortavel.Models;

namespace Tortavel.Handlers
{
    public class SupraElement
    {
        public NewElemento NewElemento { get; }
        public OldAElemento OldElemento { get; }

        public SupraElement(NewElemento elemento) { NewElemento = elemento; }
        public SupraElement(OldAElemento elemento) { OldElemento = elemento; }

        public string Nombre => NewElemento?.Nombre ?? OldElemento.Name;
        public string TypeName => NewElemento?.GetTypeName() ?? OldElemento.GetTypeName();
        public bool IsDifusor => NewElemento?.IsDifusor() ?? OldElemento.IsDifusor();
        public bool IsBoca => NewElemento?.IsBoca() ?? OldElemento.IsBoca();

        /// <summary>
        /// Lo deja como elemento de ModuloPublico, que es donde lo leen los cálculos antiguos; un
        /// modelo antiguo vuelve a escribir sus coeficientes, que otro modelo pudo cambiar.
        /// </summary>
        public void Activar()
        {
            if (NewElemento != null)
            {
                ModuloPublico.SetElemento(NewElemento);
                ModuloPublico.VL = true;
            }
            else
            {
                ModuloPublico.SetElemento(OldElemento);
                ModuloPublico.VL = false;
                OldElemento.Preparar();
            }
        }

        /// <summary>
        /// Valores del programa para la fila d (Activar antes). Alcance es el alcance primario (a
        /// 0.5 m/s en difusores) y AlcanceMax el secundario o máximo; 0 cuando no los hay. Rejillas:
        /// altura, longitud y ángulo de la fila. Difusores: los modelos nuevos toman las medidas de
        /// los números del nombre de la columna (ranuras y longitud, 1 si no los hay) y los antiguos
        /// el tamaño ModeloIdx. Bocas: las toberas por línea; en los antiguos, el tamaño cuyo número
        /// de toberas (AREAS[k, 1]) es el de todas las líneas.
        /// </summary>
        public XResultData Resultado(XData d)
        {
            if (NewElemento != null)
            {
                int altura = d.Altura, longitud = d.Longitud;
                if (d.IsBoca)
                {
                    altura = d.Bocas.Value;
                    longitud = 0;
                }
                else if (d.Modelo != null)
                {
                    var medidas = Regex.Matches(d.Modelo, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ToArray();
                    altura = medidas.Length > 0 ? medidas[0] : 1;
                    longitud = medidas.Length > 1 ? medidas[1] : 1;
                }
                Grados grados = Grados.None;
                if (d.Grados == 0) grados = Grados._0;
                else if (d.Grados == 22 || d.Grados == 22.5) grados = Grados._22;
                else if (d.Grados == 45) grados = Grados._45;
                else if (d.Grados == 67 || d.Grados == 67.5) grados = Grados._67;
                return new XResultData(NewElemento.Velocidad(d.Caudal, altura, longitud, grados),
                    NewElemento.Presion(d.Caudal, altura, longitud, grados),
                    NewElemento.Alcance(d.Caudal, altura, longitud, grados) ?? 0,
                    NewElemento.AlcanceSecundario(d.Caudal, altura, longitud, grados) ?? 0,
                    NewElemento.Ruido(d.Caudal, altura, longitud, grados));
            }

            if (d.Grados.HasValue)
                OldElemento.SetAngulo(d.Grados.Value);
            using (var datos = new DatosCaracteristicas(d.Caudal.ToString()))
            {
                if (d.IsBoca)
                {
                    int toberas = d.Bocas.Value * (d.Lineas ?? 1);
                    int idx = Enumerable.Range(0, ModuloPublico.diams).First(k => ModuloPublico.AREAS[k, 1] == toberas);
                    datos.Prepare(0, 0, (byte)idx);
                }
                else if (d.Modelo != null)
                    datos.Prepare(0, 0, d.ModeloIdx);
                else
                    datos.Prepare(d.Altura, d.Longitud);
                return new XResultData(datos.Velocidad, datos.Presion, datos.Alcance ?? 0, datos.AlcanceMaximo, datos.Ruido);
            }
        }
    }
}
