/*
 * Checks the program's calculations against the workbooks of CheckCalculation.Path. For every
 * model the program holds (the new ones of DiccionarioModelos and the old ones of OldAElemento),
 * grouped by type, it finds the model's sheet, reads it with Prepare, computes velocity, pressure,
 * throw and noise for every row and counts the rows inside the tolerance settings (percent, and dB
 * for noise). Each model gets one results row, or an error row when it has no sheet or its sheet
 * can't be read; sheets that no model took are listed as not implemented. The results workbook is
 * saved to CheckCalculation.File.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using Tortavel.Handlers;
using Tortavel.Models;
using Tortavel.Resources;

namespace Tortavel.Utilities
{
    public static class ComprobarCalculos
    {
        /// <summary>
        /// Devuelve false cuando no puede abrir los libros.
        /// </summary>
        public static bool Ejecutar()
        {
            var check = new CheckCalculation();
            if (!check.Open() || !check.Create(CheckCalculation.File))
                return false;
            var ajustes = Properties.Settings.Default;
            // Alcances sin efecto techo.
            ModuloPublico.efTecho = 1;

            var nuevos = DiccionarioModelos.GetAllModelNames();
            var antiguos = new List<string>();
            OldAElemento.AddToListModel(antiguos);
            // Agrupados por tipo, porque cada tipo escribe en su hoja de resultados.
            var elementos = nuevos.Select(n => new SupraElement(DiccionarioModelos.Get(n)))
                .Concat(antiguos.Distinct().Where(n => !nuevos.Contains(n)).Select(n => new SupraElement(OldAElemento.Crear(n))))
                .OrderBy(e => e.TypeName).ToList();

            var usadas = new HashSet<ExcelWorksheet>();
            foreach (var ele in elementos)
            {
                if (!check.FindModel(ele.Nombre))
                {
                    check.WriteErrorNotFound(ele.TypeName, ele.Nombre);
                    continue;
                }
                usadas.Add(check.SelectedSheet);
                if (!check.Prepare(ele))
                {
                    check.WriteErrorInSheet(check.SelectedSheet.Name, ele.TypeName, ele.Nombre);
                    continue;
                }

                ele.Activar();
                int ok = 0;
                var total = new XResultData();
                foreach (XData d in check.DataList)
                {
                    try
                    {
                        var calc = ele.Resultado(d);
                        double dv = Math.Abs(calc.Velocidad - d.Velocidad);
                        double dp = Math.Abs(calc.Presion - d.Presion);
                        bool bien = dv <= d.Velocidad * ajustes.ErrorVelocidadPer / 100 && dp <= d.Presion * ajustes.ErrorPresionPer / 100;
                        // Alcances y ruido solo se comparan cuando la hoja los da (0 es "<15" o falta).
                        double? da = null, dr = null;
                        if (d.Alcance > 0)
                        {
                            da = Math.Abs(calc.Alcance.Value - d.Alcance.Value);
                            bien &= da <= d.Alcance * ajustes.ErrorAlcancePer / 100;
                        }
                        if (d.AlcanceMax > 0)
                            bien &= Math.Abs(calc.AlcanceMax.Value - d.AlcanceMax.Value) <= d.AlcanceMax * ajustes.ErrorAlcancePer / 100;
                        if (d.Ruido > 0)
                        {
                            dr = Math.Abs(calc.Ruido.Value - d.Ruido.Value);
                            bien &= dr <= ajustes.ErrorRuido;
                        }
                        total.Sum(new XResultData(dv, dp, da, dr));
                        if (bien) ok++;
                    }
                    catch
                    {
                        // Una fila que el programa no sabe calcular cuenta como no coincidente.
                    }
                }
                check.WriteResults(check.SelectedSheet.Name, ele.TypeName, ele.Nombre, check.DataList.Count, ok, total);
            }

            foreach (var hoja in check.Hojas.Where(h => !usadas.Contains(h)))
                check.WriteErrorNotImplemented(hoja.Name);

            check.SaveResults(CheckCalculation.File);
            return true;
        }
    }
}
