/*
 * Loads the shared ModuloPublico calculation state for one induction-outlet family, chosen by
 * QueElem. The constructor fills List with catalogue codes and their QueElem numbers. Preparar
 * later copies that family's coefficients, size table, size names and picture key into static
 * ModuloPublico fields. Any code that reads those fields must therefore run after Preparar, and it
 * sees only the element prepared most recently. Single-way families (0, 1, 4, 6) get ten sizes,
 * and two-way families (3, 5, 7) get nine rows built from pairs of the matching single-way unit.
 */
using System.Collections.Generic;

namespace Tortavel.Models;

public class OldBocaInduccion : OldBoca
{

	/// <summary>
	/// Both constructors pass tipo to the base unchanged and only then build List, so List is
	/// assigned after the base constructor has finished.
	/// </summary>
	public OldBocaInduccion(string tipo)
		: base(tipo)
	{
		CreateList();
	}

	public OldBocaInduccion(int tipo)
		: base(tipo)
	{
		CreateList();
	}

	private void CreateList()
	{
		// Several codes share one QueElem (BIS, BIR and BIR+M all map to 1), so Preparar loads
		// identical data for them. No code maps to 2, and Preparar has no case for it.
		base.List = new List<PairElement>
		{
		new PairElement("BIC", 0),
		new PairElement("BIS", 1),
		new PairElement("BIR", 1),
		new PairElement("BIR+M", 1),
		new PairElement("BIR-DBL", 3),
		new PairElement("BIR+M-DBL", 3),
		new PairElement("BI-ER", 4),
		new PairElement("BI-ER+M", 4),
		new PairElement("BI-ER-DBL", 5),
		new PairElement("BIM", 6),
		new PairElement("BIM+C", 6),
		new PairElement("BIM-DBL", 7)
		};
	}

	public override void Preparar()
	{
		// These two fields are set before the switch, so they are current even when QueElem
		// matches no case.
		ModuloPublico.rejordif = 2;
		ModuloPublico.queelem = base.QueElem;
		// A QueElem with no case leaves every family-specific field as the previous Preparar call
		// set it. Only rejordif, queelem and regul are rewritten then.
		switch (base.QueElem)
		{
			case 0:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				ModuloPublico.A1 = 6.0;
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 3.0;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 24.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 1.5;
				// diams matches the number of AREAS and nomprec rows filled below: ten here,
				// indices 0 to 9.
				ModuloPublico.diams = 10;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// Each AREAS row pairs a value in column 0 with a size number in column 1. Column
				// 0 grows linearly, with row k holding (k+1) × 0.003165; for example, row 1 = 2 ×
				// 0.003165 = 0.00633.
				ModuloPublico.AREAS[0, 0] = 0.003165;
				ModuloPublico.AREAS[0, 1] = 1.0;
				ModuloPublico.AREAS[1, 0] = 0.00633;
				ModuloPublico.AREAS[1, 1] = 2.0;
				ModuloPublico.AREAS[2, 0] = 0.009495;
				ModuloPublico.AREAS[2, 1] = 3.0;
				ModuloPublico.AREAS[3, 0] = 0.01266;
				ModuloPublico.AREAS[3, 1] = 4.0;
				ModuloPublico.AREAS[4, 0] = 0.015825;
				ModuloPublico.AREAS[4, 1] = 5.0;
				ModuloPublico.AREAS[5, 0] = 0.01899;
				ModuloPublico.AREAS[5, 1] = 6.0;
				ModuloPublico.AREAS[6, 0] = 0.022154999999999998;
				ModuloPublico.AREAS[6, 1] = 7.0;
				ModuloPublico.AREAS[7, 0] = 0.02532;
				ModuloPublico.AREAS[7, 1] = 8.0;
				ModuloPublico.AREAS[8, 0] = 0.028485;
				ModuloPublico.AREAS[8, 1] = 9.0;
				ModuloPublico.AREAS[9, 0] = 0.03165;
				ModuloPublico.AREAS[9, 1] = 10.0;
				ModuloPublico.elemento = "BOCA INDUCTORA BIC";
				ModuloPublico.descripcion = "";
				// nomprec[k] names the catalogue size for AREAS row k, so BIC-3 goes with 0.009495
				// and size 3.0.
				ModuloPublico.nomprec[0] = "BIC-1";
				ModuloPublico.nomprec[1] = "BIC-2";
				ModuloPublico.nomprec[2] = "BIC-3";
				ModuloPublico.nomprec[3] = "BIC-4";
				ModuloPublico.nomprec[4] = "BIC-5";
				ModuloPublico.nomprec[5] = "BIC-6";
				ModuloPublico.nomprec[6] = "BIC-7";
				ModuloPublico.nomprec[7] = "BIC-8";
				ModuloPublico.nomprec[8] = "BIC-9";
				ModuloPublico.nomprec[9] = "BIC-10";
				ModuloPublico.nomfoto = "BIC";
				ModuloPublico.quetiene = 1;
				break;
			case 1:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				ModuloPublico.A1 = 6.0;
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 3.0;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 24.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 1.3333333333333335;
				ModuloPublico.diams = 10;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// The per-unit value here is 0.002551, so row k is (k+1) × 0.002551. For example,
				// row 4 = 5 × 0.002551 = 0.012755, which floating point shows as 0.012754999….
				ModuloPublico.AREAS[0, 0] = 0.002551;
				ModuloPublico.AREAS[0, 1] = 1.0;
				ModuloPublico.AREAS[1, 0] = 0.005102;
				ModuloPublico.AREAS[1, 1] = 2.0;
				ModuloPublico.AREAS[2, 0] = 0.007653;
				ModuloPublico.AREAS[2, 1] = 3.0;
				ModuloPublico.AREAS[3, 0] = 0.010204;
				ModuloPublico.AREAS[3, 1] = 4.0;
				ModuloPublico.AREAS[4, 0] = 0.012754999999999999;
				ModuloPublico.AREAS[4, 1] = 5.0;
				ModuloPublico.AREAS[5, 0] = 0.015306;
				ModuloPublico.AREAS[5, 1] = 6.0;
				ModuloPublico.AREAS[6, 0] = 0.017856999999999998;
				ModuloPublico.AREAS[6, 1] = 7.0;
				ModuloPublico.AREAS[7, 0] = 0.020408;
				ModuloPublico.AREAS[7, 1] = 8.0;
				ModuloPublico.AREAS[8, 0] = 0.022959;
				ModuloPublico.AREAS[8, 1] = 9.0;
				ModuloPublico.AREAS[9, 0] = 0.025509999999999998;
				ModuloPublico.AREAS[9, 1] = 10.0;
				ModuloPublico.elemento = "BOCA INDUCTORA BIS/BIR/BIR+M/BIR-B+M (1 vía)";
				ModuloPublico.descripcion = "";
				ModuloPublico.nomprec[0] = "BIR-1";
				ModuloPublico.nomprec[1] = "BIR-2";
				ModuloPublico.nomprec[2] = "BIR-3";
				ModuloPublico.nomprec[3] = "BIR-4";
				ModuloPublico.nomprec[4] = "BIR-5";
				ModuloPublico.nomprec[5] = "BIR-6";
				ModuloPublico.nomprec[6] = "BIR-7";
				ModuloPublico.nomprec[7] = "BIR-8";
				ModuloPublico.nomprec[8] = "BIR-9";
				ModuloPublico.nomprec[9] = "BIR-10";
				ModuloPublico.nomfoto = "BIR";
				ModuloPublico.quetiene = 1;
				break;
			case 3:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				// Both coefficients are 1.4 times case 1's values: A3 = 1.4 × 3.0 = 4.2, and A1 =
				// 1.4 × 6.0 × √0.5 ≈ 5.94.
				ModuloPublico.A1 = 8.399999999999999 * System.Math.Pow(0.5, 0.5);
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 4.199999999999999;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 24.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 1.3333333333333335;
				// There are nine rows, not ten, because the two-way table starts at size 4 and
				// steps by 2 up to 20.
				ModuloPublico.diams = 9;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// Each row is twice a case 1 unit: size 4 gives 4 × 0.002551 = 0.010204, the same
				// as case 1's row 3.
				ModuloPublico.AREAS[0, 0] = 0.010204;
				ModuloPublico.AREAS[0, 1] = 4.0;
				ModuloPublico.AREAS[1, 0] = 0.015306;
				ModuloPublico.AREAS[1, 1] = 6.0;
				ModuloPublico.AREAS[2, 0] = 0.020408;
				ModuloPublico.AREAS[2, 1] = 8.0;
				ModuloPublico.AREAS[3, 0] = 0.025509999999999998;
				ModuloPublico.AREAS[3, 1] = 10.0;
				ModuloPublico.AREAS[4, 0] = 0.030612;
				ModuloPublico.AREAS[4, 1] = 12.0;
				ModuloPublico.AREAS[5, 0] = 0.035713999999999996;
				ModuloPublico.AREAS[5, 1] = 14.0;
				ModuloPublico.AREAS[6, 0] = 0.040816;
				ModuloPublico.AREAS[6, 1] = 16.0;
				ModuloPublico.AREAS[7, 0] = 0.045918;
				ModuloPublico.AREAS[7, 1] = 18.0;
				ModuloPublico.AREAS[8, 0] = 0.051019999999999996;
				ModuloPublico.AREAS[8, 1] = 20.0;
				ModuloPublico.elemento = "BOCA INDUCTORA REGULABLE CON MARCO BIR+M/BIR-B+M (2 vías)";
				ModuloPublico.descripcion = "";
				// Names pair with the rows above, where two units of size n give size 2n: 2 BIR-2
				// goes with 4.0 and 2 BIR-10 with 20.0.
				ModuloPublico.nomprec[0] = "2 BIR-2";
				ModuloPublico.nomprec[1] = "2 BIR-3";
				ModuloPublico.nomprec[2] = "2 BIR-4";
				ModuloPublico.nomprec[3] = "2 BIR-5";
				ModuloPublico.nomprec[4] = "2 BIR-6";
				ModuloPublico.nomprec[5] = "2 BIR-7";
				ModuloPublico.nomprec[6] = "2 BIR-8";
				ModuloPublico.nomprec[7] = "2 BIR-9";
				ModuloPublico.nomprec[8] = "2 BIR-10";
				ModuloPublico.nomfoto = "BIR_DBL";
				ModuloPublico.quetiene = 1;
				break;
			case 4:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				ModuloPublico.A1 = 7.8;
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 0.0;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 21.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 0.5333333333333333;
				ModuloPublico.diams = 10;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// The per-unit value is 0.002408, so row k = (k+1) × 0.002408; for example, row 2
				// = 3 × 0.002408 = 0.007224.
				ModuloPublico.AREAS[0, 0] = 0.002408;
				ModuloPublico.AREAS[0, 1] = 1.0;
				ModuloPublico.AREAS[1, 0] = 0.004816;
				ModuloPublico.AREAS[1, 1] = 2.0;
				ModuloPublico.AREAS[2, 0] = 0.0072239999999999995;
				ModuloPublico.AREAS[2, 1] = 3.0;
				ModuloPublico.AREAS[3, 0] = 0.009632;
				ModuloPublico.AREAS[3, 1] = 4.0;
				ModuloPublico.AREAS[4, 0] = 0.01204;
				ModuloPublico.AREAS[4, 1] = 5.0;
				ModuloPublico.AREAS[5, 0] = 0.014447999999999999;
				ModuloPublico.AREAS[5, 1] = 6.0;
				ModuloPublico.AREAS[6, 0] = 0.016856;
				ModuloPublico.AREAS[6, 1] = 7.0;
				ModuloPublico.AREAS[7, 0] = 0.019264;
				ModuloPublico.AREAS[7, 1] = 8.0;
				ModuloPublico.AREAS[8, 0] = 0.021672;
				ModuloPublico.AREAS[8, 1] = 9.0;
				ModuloPublico.AREAS[9, 0] = 0.02408;
				ModuloPublico.AREAS[9, 1] = 10.0;
				ModuloPublico.elemento = "BOCA INDUCTORA ESFERICA REGULABLE BI-ER/BI-ER+M/BI-ER+M (1 vía)";
				ModuloPublico.descripcion = "";
				ModuloPublico.nomprec[0] = "BIER-1";
				ModuloPublico.nomprec[1] = "BIER-2";
				ModuloPublico.nomprec[2] = "BIER-3";
				ModuloPublico.nomprec[3] = "BIER-4";
				ModuloPublico.nomprec[4] = "BIER-5";
				ModuloPublico.nomprec[5] = "BIER-6";
				ModuloPublico.nomprec[6] = "BIER-7";
				ModuloPublico.nomprec[7] = "BIER-8";
				ModuloPublico.nomprec[8] = "BIER-9";
				ModuloPublico.nomprec[9] = "BIER-10";
				ModuloPublico.nomfoto = "BIER";
				ModuloPublico.quetiene = 1;
				break;
			case 5:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				// A1 = 1.4 × case 4's 7.8 = 10.92, the same 1.4 ratio that cases 3 and 7 apply to
				// their single-way counterparts.
				ModuloPublico.A1 = 10.92;
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 0.0;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 21.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 0.5333333333333333;
				ModuloPublico.diams = 9;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// Rows double case 4's unit: size 4 gives 4 × 0.002408 = 0.009632, and size 20
				// gives 0.04816.
				ModuloPublico.AREAS[0, 0] = 0.009632;
				ModuloPublico.AREAS[0, 1] = 4.0;
				ModuloPublico.AREAS[1, 0] = 0.014447999999999999;
				ModuloPublico.AREAS[1, 1] = 6.0;
				ModuloPublico.AREAS[2, 0] = 0.019264;
				ModuloPublico.AREAS[2, 1] = 8.0;
				ModuloPublico.AREAS[3, 0] = 0.02408;
				ModuloPublico.AREAS[3, 1] = 10.0;
				ModuloPublico.AREAS[4, 0] = 0.028895999999999998;
				ModuloPublico.AREAS[4, 1] = 12.0;
				ModuloPublico.AREAS[5, 0] = 0.033712;
				ModuloPublico.AREAS[5, 1] = 14.0;
				ModuloPublico.AREAS[6, 0] = 0.038528;
				ModuloPublico.AREAS[6, 1] = 16.0;
				ModuloPublico.AREAS[7, 0] = 0.043344;
				ModuloPublico.AREAS[7, 1] = 18.0;
				ModuloPublico.AREAS[8, 0] = 0.04816;
				ModuloPublico.AREAS[8, 1] = 20.0;
				ModuloPublico.elemento = "BOCA INDUCTORA ESFERICA REGULABLE CON MARCO BI-ER+M/BI-ER-B+M (2 vías)";
				ModuloPublico.descripcion = "";
				ModuloPublico.nomprec[0] = "2 BIER-2";
				ModuloPublico.nomprec[1] = "2 BIER-3";
				ModuloPublico.nomprec[2] = "2 BIER-4";
				ModuloPublico.nomprec[3] = "2 BIER-5";
				ModuloPublico.nomprec[4] = "2 BIER-6";
				ModuloPublico.nomprec[5] = "2 BIER-7";
				ModuloPublico.nomprec[6] = "2 BIER-8";
				ModuloPublico.nomprec[7] = "2 BIER-9";
				ModuloPublico.nomprec[8] = "2 BIER-10";
				ModuloPublico.nomfoto = "BIER_DBL";
				ModuloPublico.quetiene = 1;
				break;
			case 6:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				ModuloPublico.A1 = 8.0;
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 0.5;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 39.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 0.7833333333333333;
				ModuloPublico.diams = 10;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// The per-unit value is 0.001195, so row k = (k+1) × 0.001195; for example, row 9
				// = 0.01195.
				ModuloPublico.AREAS[0, 0] = 0.001195;
				ModuloPublico.AREAS[0, 1] = 1.0;
				ModuloPublico.AREAS[1, 0] = 0.00239;
				ModuloPublico.AREAS[1, 1] = 2.0;
				ModuloPublico.AREAS[2, 0] = 0.0035850000000000005;
				ModuloPublico.AREAS[2, 1] = 3.0;
				ModuloPublico.AREAS[3, 0] = 0.00478;
				ModuloPublico.AREAS[3, 1] = 4.0;
				ModuloPublico.AREAS[4, 0] = 0.005975;
				ModuloPublico.AREAS[4, 1] = 5.0;
				ModuloPublico.AREAS[5, 0] = 0.007170000000000001;
				ModuloPublico.AREAS[5, 1] = 6.0;
				ModuloPublico.AREAS[6, 0] = 0.008365000000000001;
				ModuloPublico.AREAS[6, 1] = 7.0;
				ModuloPublico.AREAS[7, 0] = 0.00956;
				ModuloPublico.AREAS[7, 1] = 8.0;
				ModuloPublico.AREAS[8, 0] = 0.010755;
				ModuloPublico.AREAS[8, 1] = 9.0;
				ModuloPublico.AREAS[9, 0] = 0.01195;
				ModuloPublico.AREAS[9, 1] = 10.0;
				ModuloPublico.elemento = "BOCA INDUCTORA MULTITOBERA BIM/BIM+C/BIM+M/BIM-B+M (1 vía)";
				ModuloPublico.descripcion = "";
				ModuloPublico.nomprec[0] = "BIM-1";
				ModuloPublico.nomprec[1] = "BIM-2";
				ModuloPublico.nomprec[2] = "BIM-3";
				ModuloPublico.nomprec[3] = "BIM-4";
				ModuloPublico.nomprec[4] = "BIM-5";
				ModuloPublico.nomprec[5] = "BIM-6";
				ModuloPublico.nomprec[6] = "BIM-7";
				ModuloPublico.nomprec[7] = "BIM-8";
				ModuloPublico.nomprec[8] = "BIM-9";
				ModuloPublico.nomprec[9] = "BIM-10";
				ModuloPublico.nomfoto = "BIM";
				ModuloPublico.quetiene = 1;
				break;
			case 7:
				ModuloPublico.alceq = 4;
				ModuloPublico.Kpres = 0.0;
				// 11.2 and 0.7 are 1.4 times case 6's A1 of 8.0 and A3 of 0.5.
				ModuloPublico.A1 = 11.2;
				ModuloPublico.A2 = 0.5;
				ModuloPublico.A3 = 0.7;
				ModuloPublico.B1 = 0.0;
				ModuloPublico.B2 = 0.0;
				ModuloPublico.B3 = 0.0;
				ModuloPublico.R1 = 39.0;
				ModuloPublico.R2 = 60.0;
				ModuloPublico.R3 = 70.0;
				ModuloPublico.FP = 0.7833333333333333;
				ModuloPublico.diams = 9;
				ModuloPublico.a0 = 1.0;
				ModuloPublico.q0 = 100.0;
				// Size 4 gives 4 × 0.001195 = 0.00478, and the rows run up to size 20, which gives
				// 0.0239.
				ModuloPublico.AREAS[0, 0] = 0.00478;
				ModuloPublico.AREAS[0, 1] = 4.0;
				ModuloPublico.AREAS[1, 0] = 0.007170000000000001;
				ModuloPublico.AREAS[1, 1] = 6.0;
				ModuloPublico.AREAS[2, 0] = 0.00956;
				ModuloPublico.AREAS[2, 1] = 8.0;
				ModuloPublico.AREAS[3, 0] = 0.01195;
				ModuloPublico.AREAS[3, 1] = 10.0;
				ModuloPublico.AREAS[4, 0] = 0.014340000000000002;
				ModuloPublico.AREAS[4, 1] = 12.0;
				ModuloPublico.AREAS[5, 0] = 0.016730000000000002;
				ModuloPublico.AREAS[5, 1] = 14.0;
				ModuloPublico.AREAS[6, 0] = 0.01912;
				ModuloPublico.AREAS[6, 1] = 16.0;
				ModuloPublico.AREAS[7, 0] = 0.02151;
				ModuloPublico.AREAS[7, 1] = 18.0;
				ModuloPublico.AREAS[8, 0] = 0.0239;
				ModuloPublico.AREAS[8, 1] = 20.0;
				ModuloPublico.elemento = "BOCA INDUCTORA EN PLACA CHAPA BIM+C Y CON MARCO BIM+M/BIM-B+M (2 vías)";
				ModuloPublico.descripcion = "";
				ModuloPublico.nomprec[0] = "2 BIM-2";
				ModuloPublico.nomprec[1] = "2 BIM-3";
				ModuloPublico.nomprec[2] = "2 BIM-4";
				ModuloPublico.nomprec[3] = "2 BIM-5";
				ModuloPublico.nomprec[4] = "2 BIM-6";
				ModuloPublico.nomprec[5] = "2 BIM-7";
				ModuloPublico.nomprec[6] = "2 BIM-8";
				ModuloPublico.nomprec[7] = "2 BIM-9";
				ModuloPublico.nomprec[8] = "2 BIM-10";
				ModuloPublico.nomfoto = "BIM_DBL";
				ModuloPublico.quetiene = 1;
				break;
		}
		// These lines run after the switch for every QueElem, including values with no case, so
		// all induction families get the same six regul entries.
		ModuloPublico.regul[0] = 1.0;
		ModuloPublico.regul[1] = 1.6;
		ModuloPublico.regul[2] = 2.5;
		ModuloPublico.regul[3] = 4.5;
		ModuloPublico.regul[4] = 108.1749;
		ModuloPublico.regul[5] = -0.927713;
	}
}
