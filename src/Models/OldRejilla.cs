/*
 * Base for the grille families. It fixes the type name, the primary throw label and a speed
 * filter. Its static helpers pass one instance of each of the thirteen grille subclasses, in a
 * fixed order, to OldAElemento's GetPair or AddToListModel. A protected helper lets subclasses
 * copy a Rejilla's length and height lists into the shared ModuloPublico arrays.
 */
using System.Collections.Generic;
using Tortavel.Properties;

namespace Tortavel.Models;

public abstract class OldRejilla : OldAElemento
{
	public override string TextoAlcancePrimario { get; } = Tortavel.Properties.Textos.Alcance_0_2;

	public OldRejilla(string tipo)
		: base(tipo)
	{
	}

	public OldRejilla(int qe)
		: base(qe)
	{
	}

	public override bool IsInFiltro(double velocidad)
	{
		// Only speeds in the closed range MIN_SPEED to MAX_SPEED are accepted. The negated test
		// also returns false for NaN, because every comparison with NaN is false.
		if (!(velocidad >= OldAElemento.MIN_SPEED))
		{
			return false;
		}
		return velocidad <= OldAElemento.MAX_SPEED;
	}

	public override string GetTypeName()
	{
		return "Rejilla";
	}

	public override bool IsRejilla()
	{
		return true;
	}

	/// <summary>
	/// Each grille subclass is built from the same tipo and handed to GetPair, in the same order as
	/// the int overload and AddRejillaToListModel. A new subclass has to be added to all three to
	/// keep them alike.
	/// </summary>
	public static void GetRejilla(string tipo)
	{
		OldAElemento.GetPair(new OldRejillaLineales(tipo));
		OldAElemento.GetPair(new OldRejillaRetorno(tipo));
		OldAElemento.GetPair(new OldRejillaTomaDeAire(tipo));
		OldAElemento.GetPair(new OldRejillaSimpleDeflexion(tipo));
		OldAElemento.GetPair(new OldRejillaSimpleDeflexionPerfilEstrecho(tipo));
		OldAElemento.GetPair(new OldRejillaSimpleDeflexionConductoCircular(tipo));
		OldAElemento.GetPair(new OldRejillaDobleDeflexion(tipo));
		OldAElemento.GetPair(new OldRejillaDobleDeflexionPerfilEstrecho(tipo));
		OldAElemento.GetPair(new OldRejillaDobleDeflexionConductoCircular(tipo));
		OldAElemento.GetPair(new OldRejillaDobleYSimpleDeflexion(tipo));
		OldAElemento.GetPair(new OldRejillaDobleYSimpleDeflexionPerfilEstrecho(tipo));
		OldAElemento.GetPair(new OldRejillaLamaCurva(tipo));
		OldAElemento.GetPair(new OldRejillaLamaCurvaPerfilEstrecho(tipo));
	}

	public static void GetRejilla(int qe)
	{
		OldAElemento.GetPair(new OldRejillaLineales(qe));
		OldAElemento.GetPair(new OldRejillaRetorno(qe));
		OldAElemento.GetPair(new OldRejillaTomaDeAire(qe));
		OldAElemento.GetPair(new OldRejillaSimpleDeflexion(qe));
		OldAElemento.GetPair(new OldRejillaSimpleDeflexionPerfilEstrecho(qe));
		OldAElemento.GetPair(new OldRejillaSimpleDeflexionConductoCircular(qe));
		OldAElemento.GetPair(new OldRejillaDobleDeflexion(qe));
		OldAElemento.GetPair(new OldRejillaDobleDeflexionPerfilEstrecho(qe));
		OldAElemento.GetPair(new OldRejillaDobleDeflexionConductoCircular(qe));
		OldAElemento.GetPair(new OldRejillaDobleYSimpleDeflexion(qe));
		OldAElemento.GetPair(new OldRejillaDobleYSimpleDeflexionPerfilEstrecho(qe));
		OldAElemento.GetPair(new OldRejillaLamaCurva(qe));
		OldAElemento.GetPair(new OldRejillaLamaCurvaPerfilEstrecho(qe));
	}

	public static void AddRejillaToListModel(List<string> lmodels)
	{
		// Each subclass is built with an empty tipo only to reach AddToListModel with the caller's
		// lmodels.
		OldAElemento.AddToListModel(new OldRejillaLineales(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaRetorno(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaTomaDeAire(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaSimpleDeflexion(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaSimpleDeflexionPerfilEstrecho(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaSimpleDeflexionConductoCircular(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaDobleDeflexion(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaDobleDeflexionPerfilEstrecho(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaDobleDeflexionConductoCircular(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaDobleYSimpleDeflexion(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaDobleYSimpleDeflexionPerfilEstrecho(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaLamaCurva(""), lmodels);
		OldAElemento.AddToListModel(new OldRejillaLamaCurvaPerfilEstrecho(""), lmodels);
	}

	protected void TransformDimensionesToModeloPublico(Rejilla rTmp)
	{
		int[] longitudes = rTmp.GetLongitudes();
		int[] alturas = rTmp.GetAlturas();
		int num = 0;
		int num2 = 0;
		// An empty longitudes array writes nothing, not even the end marker, so lon keeps whatever
		// an earlier call left.
		if (longitudes.Length != 0)
		{
			for (num = 0; num < longitudes.Length; num++)
			{
				ModuloPublico.lon[num] = longitudes[num];
			}
			// A -1.0 marker goes just past the last copied value: {200, 300} gives lon = 200, 300,
			// -1. lon therefore needs at least Length + 1 slots.
			ModuloPublico.lon[num] = -1.0;
		}
		if (alturas.Length != 0)
		{
			for (num2 = 0; num2 < alturas.Length; num2++)
			{
				ModuloPublico.alt[num2] = alturas[num2];
			}
			// Heights follow the same rule: alt ends with -1.0 after the last copied entry, and an
			// empty alturas leaves alt untouched.
			ModuloPublico.alt[num2] = -1.0;
		}
	}
}
