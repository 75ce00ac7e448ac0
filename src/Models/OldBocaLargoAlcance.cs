/*
 * Loads the shared ModuloPublico state for the single long-throw family DLA, which List maps to
 * QueElem 33. The class also overrides both throw labels with its own resource strings, and
 * Preparar must run before any code that reads the fields it sets.
 */
using System.Collections.Generic;

namespace Tortavel.Models;

public class OldBocaLargoAlcance : OldBoca
{
	public override string TextoAlcancePrimario { get; } = Tortavel.Properties.Textos.Alcance_0_5;

	public override string TextoAlcanceSecundario { get; } = Tortavel.Properties.Textos.Alcance_0_2;

	public OldBocaLargoAlcance(string tipo)
		: base(tipo)
	{
		CreateList();
	}

	public OldBocaLargoAlcance(int tipo)
		: base(tipo)
	{
		CreateList();
	}

	private void CreateList()
	{
		base.List = new List<PairElement>
		{
		new PairElement("DLA", 33)
		};
	}

	public override void Preparar()
	{
		ModuloPublico.rejordif = 1;
		ModuloPublico.queelem = base.QueElem;
		// Kpres and KAlc are zeroed before the check, so they are reset even when QueElem is not
		// 33.
		ModuloPublico.Kpres = 0.0;
		ModuloPublico.KAlc = 0.0;
		if (base.QueElem == 33)
		{
			// queelem was just set to 33 from QueElem and is overwritten with 7 here, so code
			// reading queelem sees 7 for DLA.
			ModuloPublico.queelem = 7;
			ModuloPublico.alceq = 4;
			ModuloPublico.A1 = 3.84;
			ModuloPublico.A2 = 0.25;
			ModuloPublico.A3 = 0.0;
			ModuloPublico.B1 = 2.06;
			ModuloPublico.B2 = 0.25;
			ModuloPublico.B3 = 0.0;
			ModuloPublico.R1 = 18.0;
			ModuloPublico.R2 = 120.0;
			ModuloPublico.R3 = 70.0;
			ModuloPublico.a0 = 165.0;
			ModuloPublico.q0 = 500.0;
			ModuloPublico.FP = 0.5;
			ModuloPublico.diams = 5;
			ModuloPublico.Kpres = 0.0;
			// Column 0 is π·d²/4 with d in metres, and column 1 holds the same diameter in
			// millimetres. For example, 0.075 gives 3.1415926 × 0.005625 / 4 ≈ 0.004418.
			ModuloPublico.AREAS[0, 0] = 3.1415926 * System.Math.Pow(0.075, 2.0) / 4.0;
			ModuloPublico.AREAS[0, 1] = 75.0;
			ModuloPublico.AREAS[1, 0] = 3.1415926 * System.Math.Pow(0.1, 2.0) / 4.0;
			ModuloPublico.AREAS[1, 1] = 100.0;
			ModuloPublico.AREAS[2, 0] = 3.1415926 * System.Math.Pow(0.125, 2.0) / 4.0;
			ModuloPublico.AREAS[2, 1] = 125.0;
			ModuloPublico.AREAS[3, 0] = 3.1415926 * System.Math.Pow(0.15, 2.0) / 4.0;
			ModuloPublico.AREAS[3, 1] = 150.0;
			ModuloPublico.AREAS[4, 0] = 3.1415926 * System.Math.Pow(0.2, 2.0) / 4.0;
			ModuloPublico.AREAS[4, 1] = 200.0;
			ModuloPublico.elemento = "BOCA DE LARGO ALCANCE DLA";
			ModuloPublico.descripcion = "";
			ModuloPublico.nomprec[0] = "DLA 150";
			ModuloPublico.nomprec[1] = "DLA 200";
			ModuloPublico.nomprec[2] = "DLA 250";
			ModuloPublico.nomprec[3] = "DLA 300";
			ModuloPublico.nomprec[4] = "DLA 400";
			ModuloPublico.nomfoto = "DLA";
			ModuloPublico.quetiene = 1;
		}
		// These are set for any QueElem, with values that differ from the induction families'
		// regul entries.
		ModuloPublico.regul[0] = 1.0;
		ModuloPublico.regul[1] = 1.2;
		ModuloPublico.regul[2] = 1.5;
		ModuloPublico.regul[3] = 2.5;
		ModuloPublico.regul[4] = 97.7416;
		ModuloPublico.regul[5] = -1.5131;
	}
}
