/*
 * Loads the shared ModuloPublico fields that describe one air-distribution model, then opens a
 * modal dialog that works from them: Seleccionando ends in a Seleccion form and Caracteristicando
 * in a Caracteristicas form. Both read the family from tipoDef and the list position from indDef,
 * and translate that position into a model code in queelem. They then write that model's
 * coefficients, its name strings, and either size lists (lon and alt, sometimes corr) or a
 * per-size area table (AREAS with diams rows). Grille models choose their size lists through the
 * local TERV code, and three of the four families finish by loading their six regul values.
 * Nothing is returned, so callers must set tipoDef and indDef first, and any shared field a branch
 * leaves unwritten keeps the value from an earlier selection.
 */
using System;

namespace Tortavel
{
    /// <summary>
    /// Has no state of its own apart from difus_q. Both public methods work only through static
    /// members of ModuloPublico, so every instance reads and writes the same shared values.
    /// </summary>
    public class ProcesoSeleccion //Clase creada para encapsular la funcionalidad de seleccionar un difusor/rejilla/compuerta/boca
    {
        /// <summary>
        /// Passed to the constructor of every Seleccion dialog that Seleccionando opens. The constructor sets it;
        /// Caracteristicando does not use it.
        /// </summary>
        private DIFUS_Q difus_q;

        public ProcesoSeleccion(DIFUS_Q difus_q = null)
        {
            this.difus_q = difus_q;
        }
        /// <summary>
        /// Runs the model-loading logic for the family named in tipoDef, then blocks in a modal
        /// Seleccion dialog until the user closes it. The caller must set tipoDef and indDef first.
        /// A tipoDef other than the four handled strings matches no case, so nothing is written and
        /// no dialog opens.
        /// </summary>
        public void Seleccionando()
        {
            int I, II;
            // Step between consecutive sizes. Several lists switch from a fine step to a coarse
            // one partway through, so each list sets Incremento again before its loop instead of
            // relying on the previous list's final step.
            double Incremento;
            // TERV picks which size lists the second grille switch builds. Starting at 0 matters
            // when indDef has no mapping: queelem then holds a code no model case handles, TERV is
            // never assigned, and the table of case 0 is built.
            int TERV = 0;

            switch (ModuloPublico.tipoDef)
            {
                // Grille family. It works in three stages: map indDef to a model code, load that
                // model's constants, and build the width and height lists chosen by TERV. It then
                // sets quetiene and regul and opens the dialog.
                case "REJILLA":
                    // rejordif records the family. Across this method it is 0 for grilles, 1 for
                    // diffusers, 2 for nozzles and 3 for dampers.
                    ModuloPublico.rejordif = 0;
                    // Provisional value. If indDef has no entry in the mapping switch below,
                    // queelem keeps the raw index rather than a code left by an earlier call.
                    ModuloPublico.queelem = ModuloPublico.indDef;
                    //En vbasic en el caso 0 de los casos relacionados con la atmósfera no se calcualba nada, no se porqué.
                    ModuloPublico.Kpres = 0.0;
                    // Together with the Kpres line just above, this clears both fields before the
                    // model switch. Only the outside-air grille branch here writes Kpres, and no
                    // grille branch writes KAlc, so without the reset a value loaded for an
                    // earlier selection would carry into a model that never sets it.
                    ModuloPublico.KAlc = 0.0;

                    //Cuidado el orden aparece 'cambiado' por tema visual en el combobox, pero no es asi.
                    switch (ModuloPublico.indDef)
                    {
                        // Maps list position to model code. Positions 0, 1 and 2 keep their value;
                        // then 3→7, 4→9, 5→11, 6→12, 7→13, 8→5, 9→6, 10→8, 11→4, 12→3 and 13→10.
                        // For example, indDef 3 gives queelem 7, so the constants come from case 7
                        // of the next switch (the RRF model).
                        case 0:
                            ModuloPublico.queelem = 0;
                            break;
                        case 1:
                            ModuloPublico.queelem = 1;
                            break;
                        case 2:
                            ModuloPublico.queelem = 2;
                            break;
                        case 3:
                            ModuloPublico.queelem = 7;
                            break;
                        case 4:
                            ModuloPublico.queelem = 9;
                            break;
                        case 5:
                            ModuloPublico.queelem = 11;
                            break;
                        case 6:
                            ModuloPublico.queelem = 12;
                            break;
                        case 7:
                            ModuloPublico.queelem = 13;
                            break;
                        case 8:
                            ModuloPublico.queelem = 5;
                            break;
                        case 9:
                            ModuloPublico.queelem = 6;
                            break;
                        case 10:
                            ModuloPublico.queelem = 8;
                            break;
                        case 11:
                            ModuloPublico.queelem = 4;
                            break;
                        case 12:
                            ModuloPublico.queelem = 3;
                            break;
                        case 13:
                            ModuloPublico.queelem = 10;
                            break;
                    }
        		
        			// Loads the constants for the mapped model. Models 5, 6, 10, 11 and 12 are
        			// handed to the OldRejillaLineales and OldRejillaRetorno methods, which return
        			// TERV through their out parameter. Every other case sets TERV directly, so
        			// after this switch TERV always holds a table code, or stays 0 for an unmapped
        			// code.
        			switch (ModuloPublico.queelem)
		            {
                        // Models 0 and 1 share every coefficient and differ only in their name
                        // strings. RA and fc stay 0, and TERVEF 0 later makes quetiene 1.
                        case 0:
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 11.02;
                            ModuloPublico.k1 = -14.8;
                            ModuloPublico.K2 = 9;
                            ModuloPublico.K3 = -139;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1;
                            ModuloPublico.RA = 0;
                            ModuloPublico.fc = 0;
                            ModuloPublico.elemento = "Lamas orientables simple deflexión, horizontales. Mod. MH";
                            ModuloPublico.nomprec[0] = "MH-";
                            ModuloPublico.nomfoto = "MH";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            // RM2 is copied from RM after RM is written, so these two lines must
                            // keep this order. Most grille models have RM2 equal to RM; the
                            // outside-air grille is the exception and assigns 75 outright.
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 1:
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 11.02;
                            ModuloPublico.k1 = -14.8;
                            ModuloPublico.K2 = 9;
                            ModuloPublico.K3 = -139;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1;
                            ModuloPublico.RA = 0;
                            ModuloPublico.fc = 0;
                            ModuloPublico.elemento = "Lamas orientables simple deflexión, verticales. Mod. MV";
                            ModuloPublico.nomprec[0] = "MV-";
                            ModuloPublico.nomfoto = "MV";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        // Same coefficient set as models 0 and 1 except FK, which rises from 11.02
                        // to 13.472.
                        case 2:
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 13.472;
                            ModuloPublico.k1 = -14.8;
                            ModuloPublico.K2 = 9;
                            ModuloPublico.K3 = -139;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1;
                            ModuloPublico.RA = 0;
                            ModuloPublico.fc = 0;
                            ModuloPublico.elemento = "Lamas orientables doble deflexión. Mod. MHV y MVH";
                            ModuloPublico.nomprec[0] = "MHV/MVH-";
                            ModuloPublico.nomfoto = "MHV";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        // The curved-blade models 3 and 4 have their own coefficients, nonzero RA
                        // (0.349) and fc (0.85), and TERVEF 1. They still use the size lists of
                        // TERV 0, and their TERVEF gives quetiene 1.
                        case 3:
                            ModuloPublico.RM = 17.7;
                            ModuloPublico.FK = 19.87;
                            ModuloPublico.k1 = -8.54;
                            ModuloPublico.K2 = 5.82;
                            ModuloPublico.K3 = -86.5;
                            ModuloPublico.TERVEF = 1;
                            ModuloPublico.FP = 1;
                            ModuloPublico.RA = 0.349;
                            ModuloPublico.fc = 0.85;
                            ModuloPublico.elemento = "Lamas curvas verticales en una dirección. Mod. CV-1";
                            ModuloPublico.nomprec[0] = "CV-";
                            ModuloPublico.nomfoto = "CV";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 4:
                            ModuloPublico.RM = 17.7;
                            ModuloPublico.FK = 19.87;
                            ModuloPublico.k1 = -8.54;
                            ModuloPublico.K2 = 5.82;
                            ModuloPublico.K3 = -86.5;
                            ModuloPublico.TERVEF = 1;
                            ModuloPublico.FP = 1;
                            ModuloPublico.RA = 0.349;
                            ModuloPublico.fc = 0.85;
                            ModuloPublico.elemento = "Lamas curvas horizontales en una dirección. Mod. CH-1";
                            ModuloPublico.nomprec[0] = "CH-";
                            ModuloPublico.nomfoto = "CH";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 5:

                            // As with any out argument, the called method must assign TERV before
                            // returning. The size lists for this model are therefore decided
                            // there, not in this file.
                            Tortavel.Models.OldRejillaLineales.RLC(out TERV); //Lamas fijas orientables doble vía, con regulación manual cilíndrica. Mod. RLC

                            break;
                        case 6:

                            Tortavel.Models.OldRejillaLineales.RLA(out TERV); //Lamas fijas orientables doble vía, con regulación manual de anilla. Mod. RLA

                            break;
                        case 7:

                            // Model 7 is the only inline grille model that sets TERV 1, which
                            // builds the longer width list reaching 1500. Its TERVEF of 2 later
                            // sets quetiene to 0.
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 0;
                            ModuloPublico.k1 = -0.47;
                            ModuloPublico.K2 = 9.72;
                            ModuloPublico.K3 = -212;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 1;
                            ModuloPublico.RA = 0.58;
                            ModuloPublico.fc = 1;
                            ModuloPublico.elemento = "Lamas fijas a 45º. Mod. RRF";
                            ModuloPublico.nomprec[0] = "RRF-";
                            ModuloPublico.nomfoto = "RRF";
                            ModuloPublico.descripcion = "";
                            TERV = 1;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 8:

                            // Model 8 has the largest RM here (34.96) and an FP of 4. It has
                            // TERVEF 2 but TERV 0, so it gets the standard size lists together
                            // with quetiene 0.
                            ModuloPublico.RM = 34.96;
                            ModuloPublico.FK = 0;
                            ModuloPublico.k1 = -6.01;
                            ModuloPublico.K2 = 9.26;
                            ModuloPublico.K3 = -155;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 4;
                            ModuloPublico.RA = 0.6651;
                            ModuloPublico.fc = 1;
                            ModuloPublico.elemento = "Retorno para puertas. Mod. RRP";
                            ModuloPublico.nomprec[0] = "RRP-";
                            ModuloPublico.nomfoto = "RRP";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 9:

                            // Model 9 follows the same layout as model 8 with its own constants
                            // (FP 0.85, RA 0.9214). It also ends with TERV 0 and quetiene 0.
                            ModuloPublico.RM = 31;
                            ModuloPublico.FK = 0;
                            ModuloPublico.k1 = -5.13;
                            ModuloPublico.K2 = 9.96;
                            ModuloPublico.K3 = -175;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 0.85;
                            ModuloPublico.RA = 0.9214;
                            ModuloPublico.fc = 1; 
                            ModuloPublico.elemento = "Lamas reticuladas. Mod. RGP";
                            ModuloPublico.nomprec[0] = "RGP-";
                            ModuloPublico.nomfoto = "RGP";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 10:

                            // Models 10, 11 and 12 all come from OldRejillaRetorno. TERV returns
                            // through the out parameter, as it does for models 5 and 6.
                            Tortavel.Models.OldRejillaRetorno.RFP(out TERV); //Lamas fijas a 45º. Mod. RFP

                            break;
                        case 11:

                            Tortavel.Models.OldRejillaRetorno.RFT1(out TERV); //Lamas fijas a 45º. Mod. RFT1

                            break;
                        case 12:

                            Tortavel.Models.OldRejillaRetorno.RFT2(out TERV); //Lamas fijas a 45º. Mod. RFT2
                            
                            break;
                        case 13:

                            // Model 13 is the only inline grille branch that writes Kpres (0.2),
                            // a0 and q0. Its RM2 of 75 is separate from an RM of 9, and TERV 4
                            // selects the large-size table below.
                            ModuloPublico.TERVEF = 2;
                            TERV = 4;
                            ModuloPublico.RM = 9;
                            ModuloPublico.RM2 = 75;
                            ModuloPublico.RA = 0.4368;
                            ModuloPublico.FP = 1.1033333333333333;
                            ModuloPublico.Kpres = 0.2;
                            ModuloPublico.k1 = 35;
                            ModuloPublico.K2 = 48.73;
                            ModuloPublico.K3 = 58.7;
                            ModuloPublico.a0 = 882000;
                            ModuloPublico.q0 = 5400;
                            ModuloPublico.elemento = "Rejilla toma de aire exterior. Mod. TAE";
                            ModuloPublico.nomprec[0] = "TAE-";
                            ModuloPublico.nomfoto = "TAE";
                            ModuloPublico.descripcion = "";
                            
                            break;
                    }

                    // Builds lon (widths) and alt (heights) for the chosen table. Each list is
                    // written from index 0 and closed with -1. Entries after the -1 are not
                    // cleared, so they keep values from earlier calls, and only the terminator
                    // marks where the current list ends.
                    switch (TERV)
                    {
                        case 0: //SOLO APLICABLE A LAS REJILLAS NO VEF 												


                            //Ancho
                            ModuloPublico.lon[0] = 200;
                            // Widths start at 200 in steps of 50, and once a value equals 500 the
                            // step becomes 100. Trace: 250, 300, 350, 400, 450, 500, then 600,
                            // 700, 800, 900, 1000, giving 12 widths in lon[0] to lon[11]. The
                            // switch depends on hitting 500 exactly; a start or step that skips
                            // 500 keeps the 50 step to the end.
                            Incremento = 50;
                            for (I = 1; I <= 11; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                                if (ModuloPublico.lon[I] == 500)
                                {
                                    Incremento = 100;
                                }
                            
                            }

                            // Terminator placed one past the last loop write, index 11.
                            ModuloPublico.lon[12] = -1;

                            //Alto
                            ModuloPublico.alt[0] = 100;
                            // Heights start at 100 in steps of 50 until a value equals 400, then
                            // go up by 100: 150, 200, 250, 300, 350, 400, 500 and on to 1000. That
                            // gives 13 heights in alt[0] to alt[12], and the -1 goes in alt[13].
                            Incremento = 50;
                            for (I = 1; I <= 12; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                                if (ModuloPublico.alt[I] == 400)
                                {
                                    Incremento = 100;
                                }
                            
                            }

                            ModuloPublico.alt[13] = -1;

                            break;

                        case 1: //[SOLO PARA LAS VEF]												

                            //Ancho
                            ModuloPublico.lon[0] = 200;
                            // Same width rule as table 0 but with five more steps, so after 1000
                            // it goes on through 1100, 1200, 1300, 1400 and 1500. lon[0] to
                            // lon[16] hold 17 widths and lon[17] is -1. The heights below are
                            // identical to table 0.
                            Incremento = 50;
                            for (I = 1; I <= 16; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                                if (ModuloPublico.lon[I] == 500)
                                {
                                    Incremento = 100;
                                }

                            }

                            ModuloPublico.lon[17] = -1;

                            //Alto
                            ModuloPublico.alt[0] = 100;
                            Incremento = 50;
                            for (I = 1; I <= 12; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                                if (ModuloPublico.alt[I] == 400)
                                {
                                    Incremento = 100;
                                }

                            }

                            ModuloPublico.alt[13] = -1;


                            break;
                        case 2: //[SOLO APLICABLE A LAS REJILLAS DE RETORNO]							
                            //Ancho
                            ModuloPublico.lon[0] = 200;
                            // Widths for return grilles repeat table 0 exactly: twelve values from
                            // 200 to 1000 with the step change at 500.
                            Incremento = 50;
                            for (I = 1; I <= 11; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                                if (ModuloPublico.lon[I] == 500)
                                {
                                    Incremento = 100;
                                }
                            
                            }
                        
                            ModuloPublico.lon[12] = -1;

                            //Alto
                            ModuloPublico.alt[0] = 50;
                            // Return grilles get three fixed low heights, 50, 75 and 100, before
                            // the stepped part starts. That is why the loop below begins at index
                            // 3 and builds from alt[2] = 100.
                            ModuloPublico.alt[1] = 75;
                            ModuloPublico.alt[2] = 100;
                            Incremento = 50;
                            // Trace: 150, 200, 250, 300, 350, then 400 at index 8 switches the
                            // step to 100, giving 500 and 600 at indices 9 and 10. alt holds 11
                            // heights and alt[11] is -1.
                            for (I = 3; I <= 10; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                                if (ModuloPublico.alt[I] == 400)
                                {
                                    Incremento = 100;
                                }
                            
                            }
                        
                            ModuloPublico.alt[11] = -1;

                            break;
                        case 3: //[SOLO APLICABLE A REJILLAS LINEALES]									

                            // Linear grilles have only two sizes in each direction: heights 300
                            // and 600, widths 600 and 1200. Each list is closed at index 2.
                            ModuloPublico.alt[0] = 300;
                            ModuloPublico.alt[1] = 600;
                            ModuloPublico.alt[2] = -1;

                            ModuloPublico.lon[0] = 600;
                            ModuloPublico.lon[1] = 1200;
                            ModuloPublico.lon[2] = -1;
                            break;

                        case 4:

                            // Table 4 is set inline only by the outside-air grille and holds much
                            // larger sizes than the other tables.
                            ModuloPublico.alt[0] = 300;
                            
                            // Heights grow by a fixed 150 from 300: 450, 600 and so on up to 300 +
                            // 11 × 150 = 1950. That makes twelve heights, with alt[12] = -1.
                            for (I = 1; I <= 11; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + 150;
                            }
		
		                    ModuloPublico.alt[12] = -1;
                            		
		                    ModuloPublico.lon[0] = 400;
		                    Incremento = 100;
                            
                            // Unlike the other tables, the step test here checks the previous
                            // entry before adding. At I = 7, lon[6] is 1000, so the step becomes
                            // 200 and lon[7] is 1200. Full list: 400 to 1000 by 100, then 1200 to
                            // 2000 by 200, twelve widths with lon[12] = -1.
                            for (I=1; I <= 11; I++)
                            {
			                    if (ModuloPublico.lon[I-1] == 1000)
			                    {
				                    Incremento = 200;
			                    } 
			                    ModuloPublico.lon[I] = ModuloPublico.lon[I-1] +  Incremento;
                            }
                            
                            ModuloPublico.lon[12] = -1;
		
                             
                            break;
                    }
	
                    // quetiene depends only on TERVEF: 2 gives 0, and any other value gives 1. For
                    // example, model 7 has TERVEF 2 so quetiene is 0, and model 3 has TERVEF 1 so
                    // quetiene is 1. The value tested is whatever the model branch left, including
                    // one written by the delegated methods.
                    if(ModuloPublico.TERVEF == 2)
                    {
                        ModuloPublico.quetiene = 0;
                    }
                    else
                    {
                        ModuloPublico.quetiene = 1;
                    }
        			
                    // Six regul values for the grille family. Grilles, diffusers and nozzles each
                    // overwrite all six before opening their dialog, with different numbers in the
                    // same slots.
                    ModuloPublico.regul[0] = 1;
                    ModuloPublico.regul[1] = 2.5;
                    ModuloPublico.regul[2] = 7;
                    ModuloPublico.regul[3] = 0;
                    ModuloPublico.regul[4] = 116.21956;
                    ModuloPublico.regul[5] = -0.9433544;
                    // The dialog is created only after every field above is written, so any
                    // ModuloPublico value it reads on load already belongs to this model.
                    // ShowDialog is modal, and this method continues only after the form closes.
                    Seleccion SeleccionForm  = new Seleccion(difus_q);
                    SeleccionForm.ShowDialog();
                
                    break;
        	
                // Diffuser family. The DS, DC, DAMR, DROT and DLA models are described per size in
                // AREAS with diams rows. The continuous (DAC) and linear (DLR) models instead get
                // lon, alt and corr lists, as the grilles do.
                case "DIFUSOR":

                    ModuloPublico.rejordif = 1;
                    ModuloPublico.queelem = ModuloPublico.indDef;
                    // Kpres and KAlc are cleared for the same reason as in the grille family. DS,
                    // DC, the continuous models and DLR then write their own values.
                    ModuloPublico.Kpres = 0;
                    ModuloPublico.KAlc = 0;
        			
                    //Cuidado el orden aparece 'cambiado' por tema visual en el combobox, pero no es asi.
                    switch (ModuloPublico.indDef)
                    {
                        // Maps list position to model code: 0→5 DS, 1→0 DHAM, 2→4 DC, 3→2 DAC-1,
                        // 4→3 DAC-2, 5→1 DLR, 6→33 DLA, 7→6 DAMR, 8→16 DROT. An indDef outside 0
                        // to 8 leaves queelem equal to indDef, which loads a model only if it
                        // happens to equal a case label; otherwise it reaches the empty default
                        // case.
                        case 0:
                            ModuloPublico.queelem = 5;
                            break;
                        case 1:
                            ModuloPublico.queelem = 0;
                            break;
                        case 2:
                            ModuloPublico.queelem = 4;
                            break;
                        case 3:
                            ModuloPublico.queelem = 2;
                            break;
                        case 4:
                            ModuloPublico.queelem = 3;
                            break;
                        case 5:
                            ModuloPublico.queelem = 1;
                            break;
                        case 6:
                            ModuloPublico.queelem = 33;
                            break;
                        case 7:
                            ModuloPublico.queelem = 6;
                            break;
                        case 8:
                            ModuloPublico.queelem = 16;
                            break;
                    }

                    // A switch reads its value once, so branches that overwrite queelem do not
                    // re-dispatch: DAC-1 becomes 102, DAC-2 103, DLR 101 and DLA 7. After this
                    // switch, queelem can differ from the code that chose the branch.
                    switch (ModuloPublico.queelem)
                    {
                        case 5: //Difusor circular clásico [DS]
					
                            // A1 to A3, B1 to B3, R1 to R3, a0, q0 and alceq form the coefficient
                            // set of the area-based models. Each such branch writes all of them,
                            // so none carries over from the previous area-based model.
                            ModuloPublico.alceq = 5;
                            ModuloPublico.A1 = 2.4;
                            ModuloPublico.A2 = 0.5;
                            ModuloPublico.A3 = 0.26;
                            ModuloPublico.B1 = 1.8;
                            ModuloPublico.B2 = 0.5;
                            ModuloPublico.B3 = 0.00138;
                            ModuloPublico.R1 = 31;
                            ModuloPublico.R2 = 107;
                            ModuloPublico.R3 = 65;
                            ModuloPublico.a0 = 300;
                            ModuloPublico.q0 = 762;
                            ModuloPublico.FP = 1.1233333333333335;
                            // DS has five sizes, so diams is 5 and rows 0 to 4 of AREAS and
                            // nomprec are filled. In every per-size model, diams equals the number
                            // of rows the branch writes.
                            ModuloPublico.diams = 5;
                            ModuloPublico.Kpres = 0.187;
                            // In DS, columns 0 and 1 hold two area values per size, equal in rows
                            // 2 to 4, and column 2 holds the nominal size from 150 to 350 in steps
                            // of 50. The other area-based diffusers write only columns 0 and 1.
                            ModuloPublico.AREAS[0, 0] = 0.013069; ModuloPublico.AREAS[0,2] = 150;
                            ModuloPublico.AREAS[1, 0] = 0.023233; ModuloPublico.AREAS[1,2] = 200;
                            ModuloPublico.AREAS[2, 0] = 0.035845; ModuloPublico.AREAS[2,2] = 250;
                            ModuloPublico.AREAS[3, 0] = 0.051617; ModuloPublico.AREAS[3,2] = 300;
                            ModuloPublico.AREAS[4, 0] = 0.068926; ModuloPublico.AREAS[4,2] = 350;
                            ModuloPublico.AREAS[0, 1] = 0.010106;
                            ModuloPublico.AREAS[1, 1] = 0.0232333;
                            ModuloPublico.AREAS[2, 1] = 0.035845;
                            ModuloPublico.AREAS[3, 1] = 0.051617;
                            ModuloPublico.AREAS[4, 1] = 0.068926;
                            ModuloPublico.elemento = "Difusor circular clásico. Mod.DS";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DS 6''";
                            ModuloPublico.nomprec[1] = "DS 8''";
                            ModuloPublico.nomprec[2] = "DS 10''";
                            ModuloPublico.nomprec[3] = "DS 12''";
                            ModuloPublico.nomprec[4] = "DS 14''";
                            ModuloPublico.nomfoto = "DS";
                            ModuloPublico.quetiene = 1;

                            break;

                        case 0: //Difusor hidraúlico para aplicación a aire [DHAM]
					
                            // DHAM is loaded entirely by OldDifusorCircular.Preparar_DHAM. This
                            // branch itself writes neither quetiene nor diams.
                            Tortavel.Models.OldDifusorCircular.Preparar_DHAM(); //Dir a preparar DHAM

                            break;
                        case 4: //Difusor cuadrado clásico [DC]
					            //AREAS x Regulación manual en el área de apertura
                            ModuloPublico.alceq = 4;
                            ModuloPublico.A1 = 2.24;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0.59;
                            ModuloPublico.B1 = 1.54;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0.32;
                            ModuloPublico.R1 = 31;
                            ModuloPublico.R2 = 102;
                            ModuloPublico.R3 = 63.5;
                            ModuloPublico.a0 = 310;
                            ModuloPublico.q0 = 975;
                            ModuloPublico.FP = 1.23;
                            ModuloPublico.diams = 7;
                            ModuloPublico.Kpres = 0.338;
                            // DC has seven sizes (diams 7). Column 0 is the area and column 1 the
                            // nominal size, from 150 to 600 in steps of 75.
                            ModuloPublico.AREAS[0, 0] = 0.0165; ModuloPublico.AREAS[0,1] = 150;
                            ModuloPublico.AREAS[1, 0] = 0.0312; ModuloPublico.AREAS[1,1] = 225;
                            ModuloPublico.AREAS[2, 0] =  0.05344; ModuloPublico.AREAS[2,1] = 300;
                            ModuloPublico.AREAS[3, 0] = 0.09288; ModuloPublico.AREAS[3,1] = 375;
                            ModuloPublico.AREAS[4, 0] = 0.112384; ModuloPublico.AREAS[4,1] = 450;
                            ModuloPublico.AREAS[5, 0] = 0.151238; ModuloPublico.AREAS[5,1] = 525;
                            ModuloPublico.AREAS[6, 0] = 0.19585; ModuloPublico.AREAS[6,1] = 600;
                            ModuloPublico.elemento = "Difusor cuadrado clásico. Mod. DC";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DC 6''";
                            ModuloPublico.nomprec[1] = "DC 9''";
                            ModuloPublico.nomprec[2] = "DC 12''";
                            ModuloPublico.nomprec[3] = "DC 15''";
                            ModuloPublico.nomprec[4] = "DC 18''";
                            ModuloPublico.nomprec[5] = "DC 21''";
                            ModuloPublico.nomprec[6] = "DC 24''";
                            ModuloPublico.nomfoto = "DC";
                            ModuloPublico.quetiene = 1;
                            break;

                        case 2: //Cuidado en vbasic no estaba calculado el caso idnef = 2, no se por qué.
							
                            ModuloPublico.quetiene = 1;
                            // Rewrites queelem to 102, while DAC-2 gets 103, so the two continuous
                            // models end with distinct codes even though their other constants
                            // match. This happens after the switch has chosen the case and does
                            // not change which case runs.
                            ModuloPublico.queelem = 102;
                            ModuloPublico.RM = 18;
                            ModuloPublico.FK = 11.923;
                            ModuloPublico.k1 = 44;
                            ModuloPublico.K2 = 47.75;
                            ModuloPublico.K3 = 55.5;
                            ModuloPublico.k4 = 45.5;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 0.8499999999999999;
                            ModuloPublico.RA = 0.38799999999999996;
                            ModuloPublico.fc = 1;
                            ModuloPublico.a0 = 225;
                            ModuloPublico.q0 = 2430;
                            ModuloPublico.KAlc = 0.6357460370712069;
                            ModuloPublico.elemento = "Difusor continuo en una dirección. Mod. DAC-1";
                            ModuloPublico.Kpres = 0;
                            ModuloPublico.nomprec[0] = "DAC-1";
                            ModuloPublico.nomfoto = "DAC1";
                            ModuloPublico.descripcion = "";
                            // RM2 is 50 here and 75 for DAC-2, while RM is 18 in both.
                            ModuloPublico.RM2 = 50;
					
                            // Lengths run from 300 to 1000 in steps of 100: eight values in lon[0]
                            // to lon[7], with -1 in lon[8].
                            ModuloPublico.lon[0] = 300;
                            Incremento = 100;
                            for (I = 1; I <= 7; I++)
                            {
						        ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                            }
                            ModuloPublico.lon[8] = -1;
                            


                            ModuloPublico.alt[0] = 100;
                            // The base of the power is 1, so corr[0] is exactly 10.25 whatever the
                            // exponent.
                            ModuloPublico.corr[0] = 10.25 * Math.Pow(1, -0.4961);
                            // Each pass fills alt and corr at index I − 2. I = 3 gives alt[1] =
                            // 125 and corr[1] = 10.25 × 3^−0.4961 ≈ 5.94; I = 18 gives alt[16] =
                            // 500 and corr[16] ≈ 2.44. With alt[0] = 100 this makes 17 heights
                            // from 100 to 500 in steps of 25, while corr falls as the index grows.
                            for (I = 3; I <= 18; I++)
                            {
						        ModuloPublico.alt[I - 2] =  I * 25 + 50;
                                ModuloPublico.corr[I - 2] = 10.25 * Math.Pow(I, -0.4961);
					        }
                            // The -1 goes at index 17, right after the last loop write at index
                            // 16.
                            ModuloPublico.alt[17] = -1;
                            break;

                        case 3: //Case 27,unicamente por construccion creo
                            ModuloPublico.quetiene = 1;
                            // DAC-2 uses the same constants as DAC-1 apart from its name strings,
                            // queelem 103 and RM2 75. Its lengths are the same 300 to 1000 list.
                            ModuloPublico.queelem = 103;
                            ModuloPublico.RM = 18;
                            ModuloPublico.FK = 11.923;
                            ModuloPublico.k1 = 44;
                            ModuloPublico.K2 = 47.75;
                            ModuloPublico.K3 = 55.5;
                            ModuloPublico.k4 = 45.5;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 0.8499999999999999; //BASIC BESTIA 1.7*0.5;DIO UN ERROR INTERESANTE;
                            ModuloPublico.RA = 0.38799999999999996; //BASIC BESTIA 0.776*0.5;dio un error interesante
                            ModuloPublico.fc = 1;
                            ModuloPublico.a0 = 225;
                            ModuloPublico.q0 = 2430;
                            ModuloPublico.KAlc = 0.6357460370712069;
                            ModuloPublico.elemento = "Difusor continuo en dos direcciones. Mod. DAC-2";
                            ModuloPublico.Kpres = 0;
                            ModuloPublico.nomprec[0] = "DAC-2";
                            ModuloPublico.nomfoto = "DAC2";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.RM2 = 75;
					
                            ModuloPublico.lon[0] = 300;
                            Incremento = 100;
                            for (I = 1; I <= 7; I++)
                            {
						        ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
				
                            }

                            ModuloPublico.lon[8] = -1;
                            // Heights from 125 to 525 in steps of 50 are written out one by one.
                            // Each corr[k] is 10.25 × (k + 1)^−0.4961, so corr[1] ≈ 7.27 and
                            // corr[8] ≈ 3.45. That gives nine heights, then alt[9] = -1.
                            ModuloPublico.alt[0] = 125;
                            ModuloPublico.corr[0] = 10.25 * Math.Pow(1, -0.4961);
                            ModuloPublico.alt[1] = 175;
                            ModuloPublico.corr[1] = 10.25 * Math.Pow(2, -0.4961);
                            ModuloPublico.alt[2] = 225;
                            ModuloPublico.corr[2] = 10.25 * Math.Pow(3, -0.4961);
                            ModuloPublico.alt[3] = 275;
                            ModuloPublico.corr[3] = 10.25 * Math.Pow(4, -0.4961);
                            ModuloPublico.alt[4] = 325;
                            ModuloPublico.corr[4] = 10.25 * Math.Pow(5, -0.4961);
                            ModuloPublico.alt[5] = 375;
                            ModuloPublico.corr[5] = 10.25 * Math.Pow(6, -0.4961);
                            ModuloPublico.alt[6] = 425;
                            ModuloPublico.corr[6] = 10.25 * Math.Pow(7, -0.4961);
                            ModuloPublico.alt[7] = 475;
                            ModuloPublico.corr[7] = 10.25 * Math.Pow(8, -0.4961);
                            ModuloPublico.alt[8] = 525;
                            ModuloPublico.corr[8] = 10.25 * Math.Pow(9, -0.4961);

                            ModuloPublico.alt[9] = -1;
                            break;

                        case 1:
                            // DLR ends with queelem 101 and RM2 0. Its sizes go into the alt, corr
                            // and lon lists below rather than into AREAS.
                            ModuloPublico.queelem = 101;
                            ModuloPublico.quetiene = 1;
                            ModuloPublico.RM = 20;
                            ModuloPublico.RA = 12;
                            ModuloPublico.k1 = 26;
                            ModuloPublico.K2 = 60;
                            ModuloPublico.K3 = 70;
                            ModuloPublico.k4 = 0;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1.3333333333333333;
                            ModuloPublico.fc = 1;
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 200;
                            ModuloPublico.FK = 19;
                            ModuloPublico.KAlc = 0.631578947368421;
                            ModuloPublico.elemento = "Difusor lineal con regulación.Mod.DLR";
                            ModuloPublico.Kpres = 0;
                            ModuloPublico.nomprec[0] = "DLR";
                            ModuloPublico.nomfoto = "DLR";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.RM2 = 0;
                            // Four height entries, 1 to 4, each paired with the corr value at the
                            // same index below. The -1 at alt[4] ends the list.
                            ModuloPublico.alt[0] = 1;
                            ModuloPublico.alt[1] = 2;
                            ModuloPublico.alt[2] = 3;
                            ModuloPublico.alt[3] = 4;
                            ModuloPublico.alt[4] = -1;

                            // These corr values are given directly rather than by the power
                            // formula used for DAC. They fall from 14.453 to 7.1833 as the alt
                            // entry rises from 1 to 4.
                            ModuloPublico.corr[0] = 14.453;
                            ModuloPublico.corr[1] = 10.22;
                            ModuloPublico.corr[2] = 8.3463;
                            ModuloPublico.corr[3] = 7.1833;

                            // Lengths run from 500 to 2000 in steps of 100: 16 values in lon[0] to
                            // lon[15], closed at lon[16].
                            ModuloPublico.lon[0] = 500;
                            for (I = 1; I <= 15; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + 100;
                            }
                            ModuloPublico.lon[16] = -1;

                            break;
                        case 6: //En vbasic existe a pesar de no estar seleccionable
                            // DAMR, reached from indDef 7. Both AREAS columns hold the same area
                            // for each of its four sizes, and a0 is 0.037872, unlike the hundreds
                            // used by DS and DC.
                            ModuloPublico.alceq = 10;
                            ModuloPublico.A1 = 1.3;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0.32;
                            ModuloPublico.B1 = 0.672;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0.16;
                            ModuloPublico.R1 = 27;
                            ModuloPublico.R2 = 27.2;
                            ModuloPublico.R3 = 45.3;
                            ModuloPublico.a0 = 0.037872;
                            ModuloPublico.q0 = 400;
                            ModuloPublico.FP = 1.1550000000000002;
                            ModuloPublico.diams = 4;
                            ModuloPublico.Kpres = 0.0;
                            ModuloPublico.AREAS[0, 0] = 0.0163; ModuloPublico.AREAS[0,1] = 0.0163;
                            ModuloPublico.AREAS[1, 0] = 0.0244; ModuloPublico.AREAS[1,1] = 0.0244;
                            ModuloPublico.AREAS[2, 0] = 0.0418; ModuloPublico.AREAS[2,1] = 0.0418;
                            ModuloPublico.AREAS[3, 0] = 0.0198; ModuloPublico.AREAS[3,1] = 0.0198;
                            ModuloPublico.elemento = "Difusor radial. Mod. DAMR";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DAMR 400";
                            ModuloPublico.nomprec[1] = "DAMR 500";
                            ModuloPublico.nomprec[2] = "DAMR 1000";
                            ModuloPublico.nomprec[3] = "DAMRS";
                            ModuloPublico.nomfoto = "DAMR";
                            ModuloPublico.quetiene = 1;
                            break;

                        case 16: //En vbasic existe a pesar de no estar seleccionable
                            // DROT, reached from indDef 8, has three sizes (diams 3). It uses the
                            // same coefficients as DAMR except A1 1.5 and B1 0.775, and again
                            // writes the same area in both columns.
                            ModuloPublico.alceq = 10;
                            ModuloPublico.A1 = 1.5;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0.32;
                            ModuloPublico.B1 = 0.775;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0.16;
                            ModuloPublico.R1 = 27;
                            ModuloPublico.R2 = 27.2;
                            ModuloPublico.R3 = 45.3;
                            ModuloPublico.a0 = 0.037872;
                            ModuloPublico.q0 = 400;
                            ModuloPublico.FP = 1.1550000000000002;
                            ModuloPublico.diams = 3;
                            ModuloPublico.Kpres = 0.0;
                            ModuloPublico.AREAS[0, 0] = 0.0139; ModuloPublico.AREAS[0,1] = 0.0139;
                            ModuloPublico.AREAS[1, 0] = 0.0204; ModuloPublico.AREAS[1,1] = 0.0204;
                            ModuloPublico.AREAS[2, 0] = 0.035; ModuloPublico.AREAS[2,1] = 0.035;
                            ModuloPublico.elemento = "Difusor rotacional.Mod.DROT";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DROT 16";
                            ModuloPublico.nomprec[1] = "DROT 14";
                            ModuloPublico.nomprec[2] = "DROT 24";
                            ModuloPublico.nomfoto = "DROT";
                            ModuloPublico.quetiene = 1;
                            break;

                        case 33:
                            // DLA arrives as code 33 from indDef 6 and leaves queelem at 7.
                            ModuloPublico.queelem = 7;
                            ModuloPublico.alceq = 4;
                            ModuloPublico.A1 = 3.84;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0;
                            ModuloPublico.B1 = 2.06;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0;
                            ModuloPublico.R1 = 18;
                            ModuloPublico.R2 = 120;
                            ModuloPublico.R3 = 70;
                            ModuloPublico.a0 = 165;
                            ModuloPublico.q0 = 500;
                            ModuloPublico.FP = 0.5;
                            ModuloPublico.diams = 5;
                            ModuloPublico.Kpres = 0;
                            // Column 0 is the circle area π d²/4 with d in metres, and column 1 is
                            // the same d in millimetres. For example, d = 0.1 gives 3.1415926 ×
                            // 0.01 / 4 ≈ 0.007854, stored beside 100. The five rows match diams 5.
                            ModuloPublico.AREAS[0, 0] = 3.1415926 * Math.Pow((0.075), 2) / 4; ModuloPublico.AREAS[0,1] = 75;
                            ModuloPublico.AREAS[1, 0] = 3.1415926 * Math.Pow((0.1), 2) / 4; ModuloPublico.AREAS[1,1] = 100;
                            ModuloPublico.AREAS[2, 0] = 3.1415926 * Math.Pow((0.125), 2) / 4; ModuloPublico.AREAS[2,1] = 125;
                            ModuloPublico.AREAS[3, 0] = 3.1415926 * Math.Pow((0.15), 2) / 4; ModuloPublico.AREAS[3,1] = 150;
                            ModuloPublico.AREAS[4, 0] = 3.1415926 * Math.Pow((0.2), 2) / 4; ModuloPublico.AREAS[4,1] = 200;
                            ModuloPublico.elemento = "Difusor de largo alcance. Mod. DLA";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DLA 150";
                            ModuloPublico.nomprec[1] = "DLA 200";
                            ModuloPublico.nomprec[2] = "DLA 250";
                            ModuloPublico.nomprec[3] = "DLA 300";
                            ModuloPublico.nomprec[4] = "DLA 400";
                            ModuloPublico.nomfoto = "DLA";
                            ModuloPublico.quetiene = 1;
                            break;
                            
                        default: //Siempre habra elemento seleccionado, no hace falta caso de error.
                            break;    
                    }

				
                    // Overwrites all six regul slots with the diffuser values. The default case
                    // also reaches this point, so an unmatched queelem still opens the dialog,
                    // with these regul values and whatever model fields earlier calls left.
                    ModuloPublico.regul[0] = 1;
                    ModuloPublico.regul[1] = 1.2;
                    ModuloPublico.regul[2] = 1.5;
                    ModuloPublico.regul[3] = 2.5;
                    ModuloPublico.regul[4] = 97.7416;
                    ModuloPublico.regul[5] = -1.5131;
                    // Opened only after the regul values are in place, with difus_q passed to the
                    // constructor as in the grille family.
                    Seleccion SeleccionForm2 = new Seleccion(difus_q);
                    SeleccionForm2.ShowDialog();
                    break;
                case "COMPUERTAS":
                    // Dampers have a single model, so indDef is not read; rejordif 3 and queelem
                    // 200 identify it. Most coefficients are zeroed explicitly, so none of these
                    // carries over from an earlier grille or diffuser selection.
                    ModuloPublico.rejordif = 3;
                    ModuloPublico.queelem = 200;
                    ModuloPublico.quetiene = 0;
                    ModuloPublico.RM = 0;
                    ModuloPublico.FK = 0;
                    ModuloPublico.k1 = 0;
                    ModuloPublico.K2 = 0;
                    ModuloPublico.K3 = 0;
                    ModuloPublico.k4 = 0;
                    ModuloPublico.TERVEF = 0;
                    // 25.0 makes this a floating-point division, about 1.0417. Written as 25 / 24
                    // it would be integer division and give 1.
                    ModuloPublico.FP = 25.0 / 24;
                    ModuloPublico.RA = 1;
                    ModuloPublico.fc = 1;
                    ModuloPublico.a0 = 1;
                    ModuloPublico.q0 = 200;
                    ModuloPublico.KAlc = 0;
                    ModuloPublico.elemento = "Compuerta de regulación. Mod. CLD";
                    ModuloPublico.Kpres = 0.03;
                    ModuloPublico.nomprec[0] = "CLD-";
                    ModuloPublico.nomfoto = "CLD";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.RM2 = 0;
                    ModuloPublico.lon[0] = 500;
                    Incremento = 100;
                    II = 0;
                    // Widths go from 500 in steps of 100 until an entry equals 3000. II ends at
                    // 25, so lon[0] to lon[25] hold 26 widths. The loop stops only on an exact
                    // match, so the start and step must land on 3000; otherwise it keeps writing
                    // past the intended end.
                    while (ModuloPublico.lon[II] != 3000)
                    {
                        II = II + 1;
                        ModuloPublico.lon[II] = ModuloPublico.lon[II - 1] + Incremento;
                    }
                    // II + 1 is 26, the slot after the last width.
                    ModuloPublico.lon[II + 1] = -1;
                    ModuloPublico.alt[0] = 114;
                    Incremento = 100;
                    I = 0;
                    while (ModuloPublico.alt[I] != 2014)
                    {
                        I = I + 1;
                        ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                    }
                    ModuloPublico.alt[I + 1] = -1;
                    // Damper dialog, opened once the size lists are complete.
                    Seleccion SeleccionForm3 = new Seleccion(difus_q);
                    SeleccionForm3.ShowDialog();
                    break;
                 
                case "BOCAS":

                    // Nozzle family. Every model here is per-size, with AREAS and diams; all but
                    // the extraction nozzle BCE set quetiene 1.
                    ModuloPublico.rejordif = 2;
                    // Maps list position to model code: 0→0 BIC, 1→1 BIR, 2→3 double BIR, 3→4
                    // BIER, 4→5 double BIER, 5→2 BCE, 6→6 BIM, 7→7 double BIM.
                    switch (ModuloPublico.indDef)
                    {
                        case 0:
                            ModuloPublico.queelem = 0;
                            break;
                        case 1:
                            ModuloPublico.queelem = 1;
                            break;
                        case 2:
                            ModuloPublico.queelem = 3;
                            break;
                        case 3:
                            ModuloPublico.queelem = 4;
                            break;
                        case 4:
                            ModuloPublico.queelem = 5;
                            break;
                        case 5:
                            ModuloPublico.queelem = 2;
                            break;
                        case 6:
                            ModuloPublico.queelem = 6;
                            break;
                        case 7:
                            ModuloPublico.queelem = 7;
                            break;
                    }

                    switch (ModuloPublico.queelem)
                    {
                        case 0:
                            // BIC: ten sizes, so diams is 10 and rows 0 to 9 of AREAS and nomprec
                            // are filled.
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.diams = 10;
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // Column 1 holds a multiplier k from 1 to 10, and column 0 is k ×
                            // 0.003165; for example, k = 4 gives 0.01266. nomprec in the same row
                            // names the size BIC-k.
                            ModuloPublico.AREAS[0, 0] = 0.003165; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.00633; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.009495; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.012660; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.015825; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.018990; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.022155; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.025320; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.028485; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.031650; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "Boca inductora. Mod. BIC";
                            ModuloPublico.descripcion = "";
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
                            // BIR shares BIC's coefficients except FP 1.3333…, and its areas use
                            // 0.002551 per unit of the column 1 multiplier.
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            ModuloPublico.AREAS[0, 0] = 0.0025510; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.0051020; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.0076530; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.0102040; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.0127550; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.0153060; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.0178570; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.0204080; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.0229590; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.0255100; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "Boca inductora.Mod.BIR o BIS";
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
                            // Double BIR: each row is a pair of single units, so its area is twice
                            // the single one. Row 0, "2 BIR-2", has 2 × 0.005102 = 0.010204 with
                            // column 1 = 4. The nine rows start at size 2 and match diams 9.
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
                            // A1 is 8.4 × √0.5 ≈ 5.94 and A3 is 4.2; the other coefficients match
                            // the single BIR.
                            ModuloPublico.A1 = 8.399999999999999 * Math.Pow(0.5, 0.5);
                            ModuloPublico.A2 = 0.5;
                            ModuloPublico.A3 = 4.199999999999999;
                            ModuloPublico.B1 = 0.0;
                            ModuloPublico.B2 = 0.0;
                            ModuloPublico.B3 = 0.0;
                            ModuloPublico.R1 = 24.0;
                            ModuloPublico.R2 = 60.0;
                            ModuloPublico.R3 = 70.0;
                            ModuloPublico.FP = 1.3333333333333335;
                            ModuloPublico.diams = 9;
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            ModuloPublico.AREAS[0, 0] = 0.0102040; ModuloPublico.AREAS[0,1] = 4;
                            ModuloPublico.AREAS[1, 0] = 0.0153060; ModuloPublico.AREAS[1,1] = 6;
                            ModuloPublico.AREAS[2, 0] = 0.0204080; ModuloPublico.AREAS[2,1] = 8;
                            ModuloPublico.AREAS[3, 0] = 0.0255100; ModuloPublico.AREAS[3,1] = 10;
                            ModuloPublico.AREAS[4, 0] = 0.0306120; ModuloPublico.AREAS[4,1] = 12;
                            ModuloPublico.AREAS[5, 0] = 0.0357140; ModuloPublico.AREAS[5,1] = 14;
                            ModuloPublico.AREAS[6, 0] = 0.0408160; ModuloPublico.AREAS[6,1] = 16;
                            ModuloPublico.AREAS[7, 0] = 0.0459180; ModuloPublico.AREAS[7,1] = 18;
                            ModuloPublico.AREAS[8, 0] = 0.0510200; ModuloPublico.AREAS[8,1] = 20;
                            ModuloPublico.elemento = "Boca inductora. Mod. BIR o BIS, doble";
                            ModuloPublico.descripcion = "";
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
                            // BIER: A1 7.8, A3 0, R1 21 and FP 0.5333…, with areas of 0.002408 per
                            // unit for ten sizes.
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            ModuloPublico.AREAS[0, 0] = 0.0024080; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.0048160; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.0072240; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.0096320; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.0120400; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.0144480; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.0168560; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.0192640; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.0216720; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.0240800; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "";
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
                            ModuloPublico.diams = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;                            
							// Double BIER areas are again pairs: row 0 is 2 × 0.004816 = 0.009632
							// with column 1 = 4, rising to 0.04816 at 20 over nine rows.
							ModuloPublico.AREAS[0, 0] = 0.0096320; ModuloPublico.AREAS[0,1] = 4;
                            ModuloPublico.AREAS[1, 0] = 0.0144480; ModuloPublico.AREAS[1,1] = 6;
                            ModuloPublico.AREAS[2, 0] = 0.0192640; ModuloPublico.AREAS[2,1] = 8;
                            ModuloPublico.AREAS[3, 0] = 0.0240800; ModuloPublico.AREAS[3,1] = 10;
                            ModuloPublico.AREAS[4, 0] = 0.0288960; ModuloPublico.AREAS[4,1] = 12;
                            ModuloPublico.AREAS[5, 0] = 0.0337120; ModuloPublico.AREAS[5,1] = 14;
                            ModuloPublico.AREAS[6, 0] = 0.0385280; ModuloPublico.AREAS[6,1] = 16;
                            ModuloPublico.AREAS[7, 0] = 0.0433440; ModuloPublico.AREAS[7,1] = 18;
                            ModuloPublico.AREAS[8, 0] = 0.0481600; ModuloPublico.AREAS[8,1] = 20;
                            ModuloPublico.elemento = "Boca inductora esférica regulable. Mod. BI-ER doble";
                            ModuloPublico.descripcion="";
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
                        case 2:
                            // BCE: all shape coefficients are zeroed and both AREAS columns hold
                            // the same value for each of four sizes. TERVEF 2 and quetiene 0 are
                            // set directly, since this family has no TERVEF test deciding
                            // quetiene.
                            ModuloPublico.alceq = 0;
                            ModuloPublico.A1 = 0;
                            ModuloPublico.A2 = 0;
                            ModuloPublico.A3 = 0.0;
                            ModuloPublico.B1 = 0.0;
                            ModuloPublico.B2 = 0.0;
                            ModuloPublico.B3 = 0.0;
                            ModuloPublico.R1 = 0;
                            ModuloPublico.R2 = 0;
                            ModuloPublico.R3 = 0.0;
                            ModuloPublico.FP = 1;
                            ModuloPublico.diams = 4;
							ModuloPublico.AREAS[0, 0] = 3971; ModuloPublico.AREAS[0,1] = 3971;
                            ModuloPublico.AREAS[1, 0] = 7422; ModuloPublico.AREAS[1,1] = 7422;
                            ModuloPublico.AREAS[2, 0] = 8796; ModuloPublico.AREAS[2,1] = 8796;
                            ModuloPublico.AREAS[3, 0] = 14513; ModuloPublico.AREAS[3,1] = 14513;
                            ModuloPublico.elemento = "Boca de extracción. Mod. BCE";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "BCE-100 mm";
                            ModuloPublico.nomprec[1] = "BCE-125 mm";
                            ModuloPublico.nomprec[2] = "BCE-150 mm";
                            ModuloPublico.nomprec[3] = "BCE-200 mm";
                            ModuloPublico.nomfoto = "BCE";
                            ModuloPublico.quetiene = 0;
							ModuloPublico.TERVEF = 2;                            
							break;
                        case 6:
                            
                            // BIM: R1 39, FP 0.7833…, and areas of 0.001195 per unit. Long
                            // decimals such as 0.0035850000000000005 follow the same per-unit
                            // rule, written with the rounding digits a floating-point product
                            // leaves.
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            ModuloPublico.AREAS[0, 0] = 0.0011950; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.0023900; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.0035850000000000005; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.0047800; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.0059750; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.007170000000000001; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.008365000000000001; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.0095600; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.0107550; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.0119500; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "BOCA INDUCTORA. MOD. BIM";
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
                        
                            // Double BIM uses pairs again: row 0 is 2 × 0.00239 = 0.00478 with
                            // column 1 = 4. A1 11.2 and A3 0.7 replace the single-unit values 8.0
                            // and 0.5.
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            ModuloPublico.AREAS[0, 0] = 0.0047800; ModuloPublico.AREAS[0,1] = 4;
                            ModuloPublico.AREAS[1, 0] = 0.007170000000000001; ModuloPublico.AREAS[1,1] = 6;
                            ModuloPublico.AREAS[2, 0] = 0.0095600; ModuloPublico.AREAS[2,1] = 8;
                            ModuloPublico.AREAS[3, 0] = 0.0119500; ModuloPublico.AREAS[3,1] = 10;
                            ModuloPublico.AREAS[4, 0] = 0.014340000000000002; ModuloPublico.AREAS[4,1] = 12;
                            ModuloPublico.AREAS[5, 0] = 0.016730000000000002; ModuloPublico.AREAS[5,1] = 14;
                            ModuloPublico.AREAS[6, 0] = 0.0191200; ModuloPublico.AREAS[6,1] = 16;
                            ModuloPublico.AREAS[7, 0] = 0.0215100; ModuloPublico.AREAS[7,1] = 18;
                            ModuloPublico.AREAS[8, 0] = 0.0239000; ModuloPublico.AREAS[8,1] = 20;
                            ModuloPublico.elemento = "BOCA INDUCTORA. MOD. BIM DOBLE";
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

                    // Nozzle regul set, overwriting all six slots before the dialog opens.
                    ModuloPublico.regul[0] = 1;
                    ModuloPublico.regul[1] = 1.6;
                    ModuloPublico.regul[2] = 2.5;
                    ModuloPublico.regul[3] = 4.5;
                    ModuloPublico.regul[4] = 108.1749;
                    ModuloPublico.regul[5] = -0.927713;
                    // difus_q goes to the constructor, as in the other three families.
                    Seleccion SeleccionForm4 = new Seleccion(difus_q);
                    SeleccionForm4.ShowDialog();
                    break;

            
            }
        }
        /// <summary>
        /// Loads model data for the same tipoDef and indDef as Seleccionando, then opens a modal
        /// Caracteristicas dialog, which is given no arguments. Each method holds its own copy of
        /// the model tables, so a change to a model's data has to be made in both. The copies
        /// differ in one place: grille model 10 is written inline here.
        /// </summary>
        public void Caracteristicando()
        {
            int I, II;
            double Incremento;
            // Same TERV default as Seleccionando: an unmapped grille code leaves TERV at 0 and
            // builds the table of case 0.
            int TERV = 0;

            switch (ModuloPublico.tipoDef)
            {
                case "REJILLA":
                    ModuloPublico.rejordif = 0;
                    // Provisional queelem, kept only when indDef has no entry in the mapping
                    // switch below.
                    ModuloPublico.queelem = ModuloPublico.indDef;

                    //En vbasic en el caso 0 de los casos relacionados con la atmósfera no se calcualba nada, no se porqué.
                    ModuloPublico.Kpres = 0.0;
                    // Clears both values so that only the grille branches that write Kpres have a
                    // nonzero one. Here those are models 10 and 13, each setting 0.2.
                    ModuloPublico.KAlc = 0.0;

                    //Cuidado el orden aparece 'cambiado' por tema visual en el combobox, pero no es asi.
                    switch (ModuloPublico.indDef)
                    {
                        // Same position-to-code mapping as Seleccionando. For example, indDef 13
                        // gives queelem 10, which in this method loads the inline RFP constants
                        // instead of calling OldRejillaRetorno.
                        case 0:
                            ModuloPublico.queelem = 0;
                            break;
                        case 1:
                            ModuloPublico.queelem = 1;
                            break;
                        case 2:
                            ModuloPublico.queelem = 2;
                            break;
                        case 3:
                            ModuloPublico.queelem = 7;
                            break;
                        case 4:
                            ModuloPublico.queelem = 9;
                            break;
                        case 5:
                            ModuloPublico.queelem = 11;
                            break;
                        case 6:
                            ModuloPublico.queelem = 12;
                            break;
                        case 7:
                            ModuloPublico.queelem = 13;
                            break;
                        case 8:
                            ModuloPublico.queelem = 5;
                            break;
                        case 9:
                            ModuloPublico.queelem = 6;
                            break;
                        case 10:
                            ModuloPublico.queelem = 8;
                            break;
                        case 11:
                            ModuloPublico.queelem = 4;
                            break;
                        case 12:
                            ModuloPublico.queelem = 3;
                            break;
                        case 13:
                            ModuloPublico.queelem = 10;
                            break;
                    }

                    // Model switch. Only models 5, 6, 11 and 12 are delegated here, and each
                    // returns TERV through its out parameter.
                    switch (ModuloPublico.queelem)
                    {
                        // Models 0 and 1 share all coefficients and TERVEF 0; written here as 9.0
                        // and 1.0, these are the same double values as in Seleccionando.
                        case 0:
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 11.02;
                            ModuloPublico.k1 = -14.8;
                            ModuloPublico.K2 = 9.0;
                            ModuloPublico.K3 = -139;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1.0;
                            ModuloPublico.RA = 0.0;
                            ModuloPublico.fc = 0.0;
                            ModuloPublico.elemento = "Lamas orientables simple deflexión, horizontales. Mod. MH";
                            ModuloPublico.nomprec[0] = "MH-";
                            ModuloPublico.nomfoto = "MH";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            // RM2 copies RM only after RM has been written on the line above.
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 1:
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 11.02;
                            ModuloPublico.k1 = -14.8;
                            ModuloPublico.K2 = 9.0;
                            ModuloPublico.K3 = -139;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1.0;
                            ModuloPublico.RA = 0.0;
                            ModuloPublico.fc = 0.0;
                            ModuloPublico.elemento = "Lamas orientables simple deflexión, verticales. Mod. MV";
                            ModuloPublico.nomprec[0] = "MV-";
                            ModuloPublico.nomfoto = "MV";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 2:
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 13.472;
                            ModuloPublico.k1 = -14.8;
                            ModuloPublico.K2 = 9.0;
                            ModuloPublico.K3 = -139;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1.0;
                            ModuloPublico.RA = 0.0;
                            ModuloPublico.fc = 0.0;
                            ModuloPublico.elemento = "Lamas orientables doble deflexión. Mod. MHV y MVH";
                            ModuloPublico.nomprec[0] = "MHV/MVH-";
                            ModuloPublico.nomfoto = "MHV";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 3:
                            ModuloPublico.RM = 17.7;
                            ModuloPublico.FK = 19.87;
                            ModuloPublico.k1 = -8.54;
                            ModuloPublico.K2 = 5.82;
                            ModuloPublico.K3 = -86.5;
                            ModuloPublico.TERVEF = 1;
                            ModuloPublico.FP = 1.0;
                            ModuloPublico.RA = 0.349;
                            ModuloPublico.fc = 0.85;
                            ModuloPublico.elemento = "Lamas curvas verticales en una dirección. Mod. CV-1";
                            ModuloPublico.nomprec[0] = "CV-";
                            ModuloPublico.nomfoto = "CV";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 4:
                            ModuloPublico.RM = 17.7;
                            ModuloPublico.FK = 19.87;
                            ModuloPublico.k1 = -8.54;
                            ModuloPublico.K2 = 5.82;
                            ModuloPublico.K3 = -86.5;
                            ModuloPublico.TERVEF = 1;
                            ModuloPublico.FP = 1.0;
                            ModuloPublico.RA = 0.349;
                            ModuloPublico.fc = 0.85;
                            ModuloPublico.elemento = "Lamas curvas horizontales en una dirección. Mod. CH-1";
                            ModuloPublico.nomprec[0] = "CH-";
                            ModuloPublico.nomfoto = "CH";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 5:

                            // The out argument forces the called method to assign TERV, so this
                            // model's size lists are decided there.
                            Tortavel.Models.OldRejillaLineales.RLC(out TERV); //Lamas fijas orientables doble vía, con regulación manual cilíndrica. Mod. RLC

                            break;
                        case 6:

                            Tortavel.Models.OldRejillaLineales.RLA(out TERV); //Lamas fijas orientables doble vía, con regulación manual de anilla. Mod. RLA

                            break;
                        case 7:

                            // Model 7 sets TERV 1, the only inline choice of the extended width
                            // list reaching 1500, and TERVEF 2, which makes quetiene 0.
                            ModuloPublico.RM = 17.2;
                            ModuloPublico.FK = 0;
                            ModuloPublico.k1 = -0.47;
                            ModuloPublico.K2 = 9.72;
                            ModuloPublico.K3 = -212;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 1.0;
                            ModuloPublico.RA = 0.58;
                            ModuloPublico.fc = 1.0;
                            ModuloPublico.elemento = "Lamas fijas a 45º. Mod. RRF";
                            ModuloPublico.nomprec[0] = "RRF-";
                            ModuloPublico.nomfoto = "RRF";
                            ModuloPublico.descripcion = "";
                            TERV = 1;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 8:

                            ModuloPublico.RM = 34.96;
                            ModuloPublico.FK = 0;
                            ModuloPublico.k1 = -6.01;
                            ModuloPublico.K2 = 9.26;
                            ModuloPublico.K3 = -155;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 4.0;
                            ModuloPublico.RA = 0.6651;
                            ModuloPublico.fc = 1.0;
                            ModuloPublico.elemento = "Retorno para puertas. Mod. RRP";
                            ModuloPublico.nomprec[0] = "RRP-";
                            ModuloPublico.nomfoto = "RRP";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 9:

                            ModuloPublico.RM = 31.0;
                            ModuloPublico.FK = 0;
                            ModuloPublico.k1 = -5.13;
                            ModuloPublico.K2 = 9.96;
                            ModuloPublico.K3 = -175;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 0.85;
                            ModuloPublico.RA = 0.9214;
                            ModuloPublico.fc = 1.0; //BASIC BESTIA+0; dio un petardazo chulo, para ver la basic mal, no estaba asignado 0, estaba sin asignar y coge basura.
                            ModuloPublico.elemento = "Lamas reticuladas. Mod. RGP";
                            ModuloPublico.nomprec[0] = "RGP-";
                            ModuloPublico.nomfoto = "RGP";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = ModuloPublico.RM;
                            break;
                        case 10:

                            // Model 10 is written inline instead of calling OldRejillaRetorno.RFP.
                            // It has TERV 0, TERVEF 2, Kpres 0.2, a0 87724 and q0 1000, and RM 13
                            // with RM2 set to 25 rather than copied.
                            ModuloPublico.RM = 13;
                            ModuloPublico.FK = 19.87;
                            ModuloPublico.k1 = 36;
                            ModuloPublico.K2 = 45;
                            ModuloPublico.K3 = 58.3;
                            ModuloPublico.TERVEF = 2;
                            ModuloPublico.FP = 1.1033333333333333;
                            ModuloPublico.Kpres = 0.2;
                            ModuloPublico.a0 = 87724;
                            ModuloPublico.q0 = 1000;
                            ModuloPublico.RA = 0.4368;
                            ModuloPublico.fc = 0.85;
                            ModuloPublico.elemento = "Lamas fijas planas a 45º. Mod RFP";
                            ModuloPublico.nomprec[0] = "RFP-";
                            ModuloPublico.nomfoto = "RFP";
                            ModuloPublico.descripcion = "";
                            TERV = 0;
                            ModuloPublico.RM2 = 25;
                            break;
                        case 11:

                            // Model 11 still comes from OldRejillaRetorno, with TERV returned
                            // through the out parameter.
                            Tortavel.Models.OldRejillaRetorno.RFT1(out TERV); //Lamas fijas a 45º. Mod. RFT1
                            
                            break;
                        case 12:

                            Tortavel.Models.OldRejillaRetorno.RFT2(out TERV); //Lamas fijas a 45º. Mod. RFT2

                            break;
                        case 13:

                            // The outside-air grille sets TERVEF 2 before TERV 4, so it gets
                            // quetiene 0 and the large-size table, with RM 9 and RM2 75.
                            ModuloPublico.TERVEF = 2;
                            TERV = 4;
                            ModuloPublico.RM = 9;
                            ModuloPublico.RM2 = 75;
                            ModuloPublico.RA = 0.4368;
                            ModuloPublico.FP = 1.1033333333333333;
                            ModuloPublico.Kpres = 0.2;
                            ModuloPublico.k1 = 35;
                            ModuloPublico.K2 = 48.73;
                            ModuloPublico.K3 = 58.7;
                            ModuloPublico.a0 = 882000;
                            ModuloPublico.q0 = 5400;
                            ModuloPublico.elemento = "Rejilla toma de aire exterior. Mod. TAE";
                            ModuloPublico.nomprec[0] = "TAE-";
                            ModuloPublico.nomfoto = "TAE";
                            ModuloPublico.descripcion = "";
                            
                            break;
                    }

                    // Builds lon and alt for the chosen table, each closed with -1. Entries beyond
                    // the terminator keep values from earlier calls.
                    switch (TERV)
                    {
                        case 0: //SOLO APLICABLE A LAS REJILLAS NO VEF 												


                            //Ancho
                            ModuloPublico.lon[0] = 200;
                            // The 500 test comes after the add, so lon[6] = 500 is reached with
                            // step 50 and lon[7] = 600 is the first step of 100. The last width,
                            // lon[11], is 1000.
                            Incremento = 50;
                            for (I = 1; I <= 11; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                                if (ModuloPublico.lon[I] == 500)
                                {
                                    Incremento = 100;
                                }
                            
                            }

                            ModuloPublico.lon[12] = -1;

                            //Alto
                            ModuloPublico.alt[0] = 100;
                            // alt[6] = 400 switches the step to 100, so the list ends at alt[12] =
                            // 1000 and the -1 goes at index 13.
                            Incremento = 50;
                            for (I = 1; I <= 12; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                                if (ModuloPublico.alt[I] == 400)
                                {
                                    Incremento = 100;
                                }
                            
                            }

                            ModuloPublico.alt[13] = -1;

                            break;

                        case 1: //[SOLO PARA LAS VEF]												

                            //Ancho
                            ModuloPublico.lon[0] = 200;
                            Incremento = 50;
                            // Extended width list: after 1000 it goes on through 1500, so lon[16]
                            // is 1500 and lon[17] is -1.
                            for (I = 1; I <= 16; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                                if (ModuloPublico.lon[I] == 500)
                                {
                                    Incremento = 100;
                                }

                            }

                            ModuloPublico.lon[17] = -1;

                            //Alto
                            ModuloPublico.alt[0] = 100;
                            Incremento = 50;
                            for (I = 1; I <= 12; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                                if (ModuloPublico.alt[I] == 400)
                                {
                                    Incremento = 100;
                                }

                            }

                            ModuloPublico.alt[13] = -1;


                            break;
                        case 2: //[SOLO APLICABLE A LAS REJILLAS DE RETORNO]							

                            //Ancho
                            ModuloPublico.lon[0] = 200;
                            Incremento = 50;
                            for (I = 1; I <= 11; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                                if (ModuloPublico.lon[I] == 500)
                                {
                                    Incremento = 100;
                                }
                            
                            }
                        
                            ModuloPublico.lon[12] = -1;

                            //Alto
                            ModuloPublico.alt[0] = 50;
                            // Return grilles start with fixed heights 50, 75 and 100. The loop
                            // then continues from index 3 and reaches 600 at index 10.
                            ModuloPublico.alt[1] = 75;
                            ModuloPublico.alt[2] = 100;
                            Incremento = 50;
                            // Trace: 150, 200, 250, 300, 350, 400 (step now 100), 500, 600. That
                            // gives 11 heights, with alt[11] = -1.
                            for (I = 3; I <= 10; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                                if (ModuloPublico.alt[I] == 400)
                                {
                                    Incremento = 100;
                                }
                            
                            }
                        
                            ModuloPublico.alt[11] = -1;

                            break;
                        case 3: //[SOLO APLICABLE A REJILLAS LINEALES]									

                            // Two widths and two heights. Writing lon before alt here gives the
                            // same result as the reverse order, since the two lists are
                            // independent.
                            ModuloPublico.lon[0] = 600;
                            ModuloPublico.lon[1] = 1200;
                            ModuloPublico.lon[2] = -1;

                            ModuloPublico.alt[0] = 300;
                            ModuloPublico.alt[1] = 600;
                            ModuloPublico.alt[2] = -1;

                            break;

                        case 4:

                            // Heights from 300 in fixed steps of 150, reaching 1950 at alt[11].
                            ModuloPublico.alt[0] = 300;
                            
                            for (I = 1; I <= 11; I++)
                            {
                                ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + 150;
                            }
		
		                    ModuloPublico.alt[12] = -1;
                            		
		                    ModuloPublico.lon[0] = 400;
		                    Incremento = 100;
                            
                            // The previous entry is checked before adding, so the 1000 at lon[6]
                            // turns the step to 200; widths end at lon[11] = 2000.
                            for (I = 1; I <= 11; I++)
                            {
			                    if (ModuloPublico.lon[I-1] == 1000)
			                    {
				                    Incremento = 200;
			                    } 
			                    ModuloPublico.lon[I] = ModuloPublico.lon[I-1] +  Incremento;
                            }
                            
                            ModuloPublico.lon[12] = -1;
		
                             
                            break;
                    }
	
                    // TERVEF 2 gives quetiene 0 and anything else gives 1. Model 10 here has
                    // TERVEF 2, so quetiene is 0.
                    if(ModuloPublico.TERVEF == 2)
                    {
                        ModuloPublico.quetiene = 0;
                    }
                    else
                    {
                        ModuloPublico.quetiene = 1;
                    }
        			
                    // Grille regul values, identical to those in Seleccionando.
                    ModuloPublico.regul[0] = 1;
                    ModuloPublico.regul[1] = 2.5;
                    ModuloPublico.regul[2] = 7;
                    ModuloPublico.regul[3] = 0;
                    ModuloPublico.regul[4] = 116.21956;
                    ModuloPublico.regul[5] = -0.9433544;
                    // Created only after all shared fields are loaded; ShowDialog blocks until the
                    // form closes.
                    Caracteristicas CaracteristicasForm = new Caracteristicas();
                    CaracteristicasForm.ShowDialog();
                
                    break;
        	
                case "DIFUSOR":

                    // Diffuser family, loaded the same way as in Seleccionando.
                    ModuloPublico.rejordif = 1;
                    ModuloPublico.queelem = ModuloPublico.indDef;
                    ModuloPublico.Kpres = 0;
                    ModuloPublico.KAlc = 0;
        			
                    //Cuidado el orden aparece 'cambiado' por tema visual en el combobox, pero no es asi.
                    switch (ModuloPublico.indDef)
                    {
                        // Position-to-code mapping as in Seleccionando. For example, indDef 6
                        // gives 33, the DLA branch, which then rewrites queelem to 7.
                        case 0:
                            ModuloPublico.queelem = 5;
                            break;
                        case 1:
                            ModuloPublico.queelem = 0;
                            break;
                        case 2:
                            ModuloPublico.queelem = 4;
                            break;
                        case 3:
                            ModuloPublico.queelem = 2;
                            break;
                        case 4:
                            ModuloPublico.queelem = 3;
                            break;
                        case 5:
                            ModuloPublico.queelem = 1;
                            break;
                        case 6:
                            ModuloPublico.queelem = 33;
                            break;
                        case 7:
                            ModuloPublico.queelem = 6;
                            break;
                        case 8:
                            ModuloPublico.queelem = 16;
                            break;
                    }

                    // The switch value is read once, so the DAC, DLR and DLA branches that rewrite
                    // queelem do not re-dispatch.
                    switch (ModuloPublico.queelem)
                    {
                        case 5: //Difusor circular clásico [DS]
					
                            ModuloPublico.alceq = 5;
                            ModuloPublico.A1 = 2.4;
                            ModuloPublico.A2 = 0.5;
                            ModuloPublico.A3 = 0.26;
                            ModuloPublico.B1 = 1.8;
                            ModuloPublico.B2 = 0.5;
                            ModuloPublico.B3 = 0.00138;
                            ModuloPublico.R1 = 31;
                            ModuloPublico.R2 = 107;
                            ModuloPublico.R3 = 65;
                            ModuloPublico.a0 = 300;
                            ModuloPublico.q0 = 762;
                            ModuloPublico.FP = 1.1233333333333335;
                            ModuloPublico.diams = 5;
                            ModuloPublico.Kpres = 0.187;
                            // DS keeps two area columns plus the nominal size in column 2, five
                            // rows to match diams 5.
                            ModuloPublico.AREAS[0, 0] = 0.013069; ModuloPublico.AREAS[0,2] = 150;
                            ModuloPublico.AREAS[1, 0] = 0.023233; ModuloPublico.AREAS[1,2] = 200;
                            ModuloPublico.AREAS[2, 0] = 0.035845; ModuloPublico.AREAS[2,2] = 250;
                            ModuloPublico.AREAS[3, 0] = 0.051617; ModuloPublico.AREAS[3,2] = 300;
                            ModuloPublico.AREAS[4, 0] = 0.068926; ModuloPublico.AREAS[4,2] = 350;
                            ModuloPublico.AREAS[0, 1] = 0.010106;
                            ModuloPublico.AREAS[1, 1] = 0.0232333;
                            ModuloPublico.AREAS[2, 1] = 0.035845;
                            ModuloPublico.AREAS[3, 1] = 0.051617;
                            ModuloPublico.AREAS[4, 1] = 0.068926;
                            ModuloPublico.elemento = "Difusor circular clásico. Mod.DS";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DS 6''";
                            ModuloPublico.nomprec[1] = "DS 8''";
                            ModuloPublico.nomprec[2] = "DS 10''";
                            ModuloPublico.nomprec[3] = "DS 12''";
                            ModuloPublico.nomprec[4] = "DS 14''";
                            ModuloPublico.nomfoto = "DS";
                            ModuloPublico.quetiene = 1;
                            break;

                        case 0: //Difusor hidraúlico para aplicación a aire [DHAM]
					
                            // DHAM is prepared entirely by OldDifusorCircular.Preparar_DHAM.
                            Tortavel.Models.OldDifusorCircular.Preparar_DHAM(); //Dir a preparar DHAM

                            break;
                        case 4: //Difusor cuadrado clásico [DC]

                            //AREAS x Regulación manual en el área de apertura
                            ModuloPublico.alceq = 4;
                            ModuloPublico.A1 = 2.24;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0.59;
                            ModuloPublico.B1 = 1.54;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0.32;
                            ModuloPublico.R1 = 31;
                            ModuloPublico.R2 = 102;
                            ModuloPublico.R3 = 63.5;
                            ModuloPublico.a0 = 310;
                            ModuloPublico.q0 = 975;
                            ModuloPublico.FP = 1.23;
                            ModuloPublico.diams = 7;
                            ModuloPublico.Kpres = 0.338;
                            // DC: area in column 0 and nominal size 150 to 600 in column 1, seven
                            // rows for diams 7.
                            ModuloPublico.AREAS[0, 0] = 0.0165; ModuloPublico.AREAS[0,1] = 150;
                            ModuloPublico.AREAS[1, 0] = 0.0312; ModuloPublico.AREAS[1,1] = 225;
                            ModuloPublico.AREAS[2, 0] =  0.05344; ModuloPublico.AREAS[2,1] = 300;
                            ModuloPublico.AREAS[3, 0] = 0.09288; ModuloPublico.AREAS[3,1] = 375;
                            ModuloPublico.AREAS[4, 0] = 0.112384; ModuloPublico.AREAS[4,1] = 450;
                            ModuloPublico.AREAS[5, 0] = 0.151238; ModuloPublico.AREAS[5,1] = 525;
                            ModuloPublico.AREAS[6, 0] = 0.19585; ModuloPublico.AREAS[6,1] = 600;
                            ModuloPublico.elemento = "Difusor cuadrado clásico. Mod. DC";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DC 6''";
                            ModuloPublico.nomprec[1] = "DC 9''";
                            ModuloPublico.nomprec[2] = "DC 12''";
                            ModuloPublico.nomprec[3] = "DC 15''";
                            ModuloPublico.nomprec[4] = "DC 18''";
                            ModuloPublico.nomprec[5] = "DC 21''";
                            ModuloPublico.nomprec[6] = "DC 24''";
                            ModuloPublico.nomfoto = "DC";
                            ModuloPublico.quetiene = 1;
                            break;
				

                        case 2: //Cuidado en vbasic no estaba calculado el caso idnef = 2, no se por qué.
							
                            ModuloPublico.quetiene = 1;
                            // DAC-1 ends with queelem 102 and RM2 50; its lengths run from 300 to
                            // 1000.
                            ModuloPublico.queelem = 102;
                            ModuloPublico.RM = 18;
                            ModuloPublico.FK = 11.923;
                            ModuloPublico.k1 = 44;
                            ModuloPublico.K2 = 47.75;
                            ModuloPublico.K3 = 55.5;
                            ModuloPublico.k4 = 45.5;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 0.8499999999999999;
                            ModuloPublico.RA = 0.38799999999999996;
                            ModuloPublico.fc = 1;
                            ModuloPublico.a0 = 225;
                            ModuloPublico.q0 = 2430;
                            ModuloPublico.KAlc = 0.6357460370712069; 
                            ModuloPublico.elemento = "Difusor continuo en una dirección. Mod. DAC-1";
                            ModuloPublico.Kpres = 0;
                            ModuloPublico.nomprec[0] = "DAC-1";
                            ModuloPublico.nomfoto = "DAC1";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.RM2 = 50;
					
                            ModuloPublico.lon[0] = 300;
                            Incremento = 100;
                            for (I = 1; I <= 7; I++)
                            {
						        ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
                            }
                            ModuloPublico.lon[8] = -1;
                            


                            ModuloPublico.alt[0] = 100;
                            ModuloPublico.corr[0] = 10.25 * Math.Pow(1, -0.4961);
                            // Each pass writes alt[I − 2] = I × 25 + 50, from 125 at index 1 to
                            // 500 at index 16. Each corr[I − 2] is 10.25 × I^−0.4961, so corr
                            // falls as the index grows, as in Seleccionando.
                            for (I = 3; I <= 18; I++)
                            {
						        ModuloPublico.alt[I - 2] =  I * 25 + 50;
                                ModuloPublico.corr[I - 2] = 10.25 * Math.Pow(I, -0.4961);
					        }
                            // Terminator right after index 16, the last loop write.
                            ModuloPublico.alt[17] = -1;
                            break;

                        case 3: //Case 27,unicamente por construccion creo
                            ModuloPublico.quetiene = 1;
                            // DAC-2 ends with queelem 103 and RM2 75; its other constants match
                            // DAC-1.
                            ModuloPublico.queelem = 103;
                            ModuloPublico.RM = 18;
                            ModuloPublico.FK = 11.923;
                            ModuloPublico.k1 = 44;
                            ModuloPublico.K2 = 47.75;
                            ModuloPublico.K3 = 55.5;
                            ModuloPublico.k4 = 45.5;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 0.8499999999999999; //BASIC BESTIA 1.7*0.5;DIO UN ERROR INTERESANTE;
                            ModuloPublico.RA = 0.38799999999999996; //BASIC BESTIA 0.776*0.5;dio un error interesante
                            ModuloPublico.fc = 1;
                            ModuloPublico.a0 = 225;
                            ModuloPublico.q0 = 2430;
                            ModuloPublico.KAlc = 0.6357460370712069;
                            ModuloPublico.elemento = "Difusor continuo en dos direcciones. Mod. DAC-2";
                            ModuloPublico.Kpres = 0;
                            ModuloPublico.nomprec[0] = "DAC-2";
                            ModuloPublico.nomfoto = "DAC2";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.RM2 = 75;
					
                            ModuloPublico.lon[0] = 300;
                            Incremento = 100;
                            for (I = 1; I <= 7; I++)
                            {
						        ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + Incremento;
				
                            }

                            ModuloPublico.lon[8] = -1;
                            // Heights from 125 to 525 in steps of 50. Each corr[k] is 10.25 × (k +
                            // 1)^−0.4961: for example, corr[2] = 10.25 × 3^−0.4961 ≈ 5.94. alt[9]
                            // closes the list.
                            ModuloPublico.alt[0] = 125;
                            ModuloPublico.corr[0] = 10.25 * Math.Pow(1, -0.4961);
                            ModuloPublico.alt[1] = 175;
                            ModuloPublico.corr[1] = 10.25 * Math.Pow(2, -0.4961);
                            ModuloPublico.alt[2] = 225;
                            ModuloPublico.corr[2] = 10.25 * Math.Pow(3, -0.4961);
                            ModuloPublico.alt[3] = 275;
                            ModuloPublico.corr[3] = 10.25 * Math.Pow(4, -0.4961);
                            ModuloPublico.alt[4] = 325;
                            ModuloPublico.corr[4] = 10.25 * Math.Pow(5, -0.4961);
                            ModuloPublico.alt[5] = 375;
                            ModuloPublico.corr[5] = 10.25 * Math.Pow(6, -0.4961);
                            ModuloPublico.alt[6] = 425;
                            ModuloPublico.corr[6] = 10.25 * Math.Pow(7, -0.4961);
                            ModuloPublico.alt[7] = 475;
                            ModuloPublico.corr[7] = 10.25 * Math.Pow(8, -0.4961);
                            ModuloPublico.alt[8] = 525;
                            ModuloPublico.corr[8] = 10.25 * Math.Pow(9, -0.4961);

                            ModuloPublico.alt[9] = -1;
                            break;

                        case 1:
                            // DLR ends with queelem 101; its four height entries pair with the
                            // fixed corr values below.
                            ModuloPublico.queelem = 101;
                            ModuloPublico.quetiene = 1;
                            ModuloPublico.RM = 20;
                            ModuloPublico.RA = 12;
                            ModuloPublico.k1 = 26;
                            ModuloPublico.K2 = 60;
                            ModuloPublico.K3 = 70;
                            ModuloPublico.k4 = 0;
                            ModuloPublico.TERVEF = 0;
                            ModuloPublico.FP = 1.3333333333333333;
                            ModuloPublico.fc = 1;
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 200;
                            ModuloPublico.FK = 19;
                            ModuloPublico.KAlc = 0.631578947368421;
                            ModuloPublico.elemento = "Difusor lineal con regulación.Mod.DLR";
                            ModuloPublico.Kpres = 0;
                            ModuloPublico.nomprec[0] = "DLR";
                            ModuloPublico.nomfoto = "DLR";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.RM2 = 0;
                            ModuloPublico.alt[0] = 1;
                            ModuloPublico.alt[1] = 2;
                            ModuloPublico.alt[2] = 3;
                            ModuloPublico.alt[3] = 4;
                            ModuloPublico.alt[4] = -1;

                            // Fixed corr values, falling from 14.453 at entry 1 to 7.1833 at entry
                            // 4.
                            ModuloPublico.corr[0] = 14.453;
                            ModuloPublico.corr[1] = 10.22;
                            ModuloPublico.corr[2] = 8.3463;
                            ModuloPublico.corr[3] = 7.1833;

                            // Lengths from 500 to 2000 in steps of 100, sixteen values, then -1 at
                            // index 16.
                            ModuloPublico.lon[0] = 500;
                            for (I = 1; I <= 15; I++)
                            {
                                ModuloPublico.lon[I] = ModuloPublico.lon[I - 1] + 100;
                            }
                            ModuloPublico.lon[16] = -1;

                            break;
                        case 6: //En vbasic existe a pesar de no estar seleccionable
                            // DAMR: four sizes, with the same area written in both columns.
                            ModuloPublico.alceq = 10;
                            ModuloPublico.A1 = 1.3;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0.32;
                            ModuloPublico.B1 = 0.672;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0.16;
                            ModuloPublico.R1 = 27;
                            ModuloPublico.R2 = 27.2;
                            ModuloPublico.R3 = 45.3;
                            ModuloPublico.a0 = 0.037872;
                            ModuloPublico.q0 = 400;
                            ModuloPublico.FP = 1.1550000000000002;
                            ModuloPublico.diams = 4;
                            ModuloPublico.Kpres = 0.0;
                            ModuloPublico.AREAS[0, 0] = 0.0163; ModuloPublico.AREAS[0,1] = 0.0163;
                            ModuloPublico.AREAS[1, 0] = 0.0244; ModuloPublico.AREAS[1,1] = 0.0244;
                            ModuloPublico.AREAS[2, 0] = 0.0418; ModuloPublico.AREAS[2,1] = 0.0418;
                            ModuloPublico.AREAS[3, 0] = 0.0198; ModuloPublico.AREAS[3,1] = 0.0198;
                            ModuloPublico.elemento = "Difusor radial. Mod. DAMR";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DAMR 400";
                            ModuloPublico.nomprec[1] = "DAMR 500";
                            ModuloPublico.nomprec[2] = "DAMR 1000";
                            ModuloPublico.nomprec[3] = "DAMRS";
                            ModuloPublico.nomfoto = "DAMR";
                            ModuloPublico.quetiene = 1;
                            break;

                        case 16: //En vbasic existe a pesar de no estar seleccionable
                            // DROT: three sizes; only A1 and B1 differ from DAMR.
                            ModuloPublico.alceq = 10;
                            ModuloPublico.A1 = 1.5;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0.32;
                            ModuloPublico.B1 = 0.775;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0.16;
                            ModuloPublico.R1 = 27;
                            ModuloPublico.R2 = 27.2;
                            ModuloPublico.R3 = 45.3;
                            ModuloPublico.a0 = 0.037872;
                            ModuloPublico.q0 = 400;
                            ModuloPublico.FP = 1.1550000000000002;
                            ModuloPublico.diams = 3;
                            ModuloPublico.Kpres = 0.0;
                            ModuloPublico.AREAS[0, 0] = 0.0139; ModuloPublico.AREAS[0,1] = 0.0139;
                            ModuloPublico.AREAS[1, 0] = 0.0204; ModuloPublico.AREAS[1,1] = 0.0204;
                            ModuloPublico.AREAS[2, 0] = 0.035; ModuloPublico.AREAS[2,1] = 0.035;
                            ModuloPublico.elemento = "Difusor rotacional.Mod.DROT";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DROT 16";
                            ModuloPublico.nomprec[1] = "DROT 14";
                            ModuloPublico.nomprec[2] = "DROT 24";
                            ModuloPublico.nomfoto = "DROT";
                            ModuloPublico.quetiene = 1;
                            break;

                        case 33:
                            // DLA ends with queelem 7 after being dispatched as 33.
                            ModuloPublico.queelem = 7;
                            ModuloPublico.alceq = 4;
                            ModuloPublico.A1 = 3.84;
                            ModuloPublico.A2 = 0.25;
                            ModuloPublico.A3 = 0;
                            ModuloPublico.B1 = 2.06;
                            ModuloPublico.B2 = 0.25;
                            ModuloPublico.B3 = 0;
                            ModuloPublico.R1 = 18;
                            ModuloPublico.R2 = 120;
                            ModuloPublico.R3 = 70;
                            ModuloPublico.a0 = 165;
                            ModuloPublico.q0 = 500;
                            ModuloPublico.FP = 0.5;
                            ModuloPublico.diams = 5;
                            ModuloPublico.Kpres = 0;
                            // Circle areas from the diameter in metres: d = 0.2 gives 3.1415926 ×
                            // 0.04 / 4 ≈ 0.031416, stored beside 200 mm in column 1.
                            ModuloPublico.AREAS[0, 0] = 3.1415926 * Math.Pow((0.075), 2) / 4; ModuloPublico.AREAS[0,1] = 75;
                            ModuloPublico.AREAS[1, 0] = 3.1415926 * Math.Pow((0.1), 2) / 4; ModuloPublico.AREAS[1,1] = 100;
                            ModuloPublico.AREAS[2, 0] = 3.1415926 * Math.Pow((0.125), 2) / 4; ModuloPublico.AREAS[2,1] = 125;
                            ModuloPublico.AREAS[3, 0] = 3.1415926 * Math.Pow((0.15), 2) / 4; ModuloPublico.AREAS[3,1] = 150;
                            ModuloPublico.AREAS[4, 0] = 3.1415926 * Math.Pow((0.2), 2) / 4; ModuloPublico.AREAS[4,1] = 200;
                            ModuloPublico.elemento = "Difusor de largo alcance. Mod. DLA";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "DLA 150";
                            ModuloPublico.nomprec[1] = "DLA 200";
                            ModuloPublico.nomprec[2] = "DLA 250";
                            ModuloPublico.nomprec[3] = "DLA 300";
                            ModuloPublico.nomprec[4] = "DLA 400";
                            ModuloPublico.nomfoto = "DLA";
                            ModuloPublico.quetiene = 1;
                            break;
                        default: //Siempre habra elemento seleccionado, no hace falta caso de error.
                            break;
                    }

				
                    // Diffuser regul set; the default case also passes through here before the
                    // dialog opens.
                    ModuloPublico.regul[0] = 1;
                    ModuloPublico.regul[1] = 1.2;
                    ModuloPublico.regul[2] = 1.5;
                    ModuloPublico.regul[3] = 2.5;
                    ModuloPublico.regul[4] = 97.7416;
                    ModuloPublico.regul[5] = -1.5131;
                    // Opened only after the regul values are written.
                    Caracteristicas CaracteristicasForm2 = new Caracteristicas();
                    CaracteristicasForm2.ShowDialog();
                    break;
                case "COMPUERTAS":
                    // Single damper model. indDef is not read, and queelem 200 with rejordif 3
                    // identifies it.
                    ModuloPublico.rejordif = 3;
                    ModuloPublico.queelem = 200;
                    ModuloPublico.quetiene = 0;
                    ModuloPublico.RM = 0;
                    ModuloPublico.FK = 0;
                    ModuloPublico.k1 = 0;
                    ModuloPublico.K2 = 0;
                    ModuloPublico.K3 = 0;
                    ModuloPublico.k4 = 0;
                    ModuloPublico.TERVEF = 0;
                    // Floating-point division because of 25.0, giving about 1.0417 rather than the
                    // integer result 1.
                    ModuloPublico.FP = 25.0 / 24;
                    ModuloPublico.RA = 1;
                    ModuloPublico.fc = 1;
                    ModuloPublico.a0 = 1;
                    ModuloPublico.q0 = 200;
                    ModuloPublico.KAlc = 0;
                    ModuloPublico.elemento = "Compuerta de regulación. Mod. CLD";
                    ModuloPublico.Kpres = 0.03;
                    ModuloPublico.nomprec[0] = "CLD-";
                    ModuloPublico.nomfoto = "CLD";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.RM2 = 0;
                    ModuloPublico.lon[0] = 500;
                    Incremento = 100;
                    II = 0;
                    // Runs until a width equals 3000: 26 widths from 500 in steps of 100, with II
                    // ending at 25. Only an exact match stops the loop.
                    while (ModuloPublico.lon[II] != 3000)
                    {
                        II = II + 1;
                        ModuloPublico.lon[II] = ModuloPublico.lon[II - 1] + Incremento;
                    }
                    // Terminator at index 26.
                    ModuloPublico.lon[II + 1] = -1;
                    ModuloPublico.alt[0] = 114;
                    Incremento = 100;
                    I = 0;
                    // Runs until a height equals 2014: 20 heights from 114 in steps of 100, with
                    // -1 then written at alt[20].
                    while (ModuloPublico.alt[I] != 2014)
                    {
                        I = I + 1;
                        ModuloPublico.alt[I] = ModuloPublico.alt[I - 1] + Incremento;
                    }
                    ModuloPublico.alt[I + 1] = -1;
                    // The damper dialog opens once both lists are terminated.
                    Caracteristicas CaracteristicasForm3 = new Caracteristicas();
                    CaracteristicasForm3.ShowDialog();
                    break;
                 
                case "BOCAS":

                    // Nozzle family, with the same model data as in Seleccionando.
                    ModuloPublico.rejordif = 2;
                    // Same position-to-code mapping as in Seleccionando; for example, indDef 5
                    // gives code 2, the BCE extraction nozzle.
                    switch (ModuloPublico.indDef)
                    {
                        case 0:
                            ModuloPublico.queelem = 0;
                            break;
                        case 1:
                            ModuloPublico.queelem = 1;
                            break;
                        case 2:
                            ModuloPublico.queelem = 3;
                            break;
                        case 3:
                            ModuloPublico.queelem = 4;
                            break;
                        case 4:
                            ModuloPublico.queelem = 5;
                            break;
                        case 5:
                            ModuloPublico.queelem = 2;
                            break;
                        case 6:
                            ModuloPublico.queelem = 6;
                            break;
                        case 7:
                            ModuloPublico.queelem = 7;
                            break;
                    }

                    switch (ModuloPublico.queelem)
                    {
                        case 0:
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.diams = 10;
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // BIC areas are 0.003165 times the multiplier in column 1, for k = 1
                            // to 10.
                            ModuloPublico.AREAS[0, 0] = 0.003165; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.00633; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.009495; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.012660; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.015825; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.018990; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.022155; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.025320; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.028485; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.031650; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "Boca inductora. Mod. BIC";
                            ModuloPublico.descripcion = "";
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
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // BIR areas are 0.002551 times the multiplier, from 0.002551 at 1 to
                            // 0.02551 at 10.
                            ModuloPublico.AREAS[0, 0] = 0.0025510; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.0051020; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.0076530; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.0102040; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.0127550; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.0153060; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.0178570; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.0204080; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.0229590; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.0255100; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "Boca inductora.Mod.BIR o BIS";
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
                            ModuloPublico.Kpres = 0;
                            // A1 is 8.4 × √0.5 ≈ 5.94 for the double BIR.
                            ModuloPublico.A1 = 8.399999999999999 * Math.Pow(0.5, 0.5);
                            ModuloPublico.A2 = 0.5;
                            ModuloPublico.A3 = 4.199999999999999;
                            ModuloPublico.B1 = 0.0;
                            ModuloPublico.B2 = 0.0;
                            ModuloPublico.B3 = 0.0;
                            ModuloPublico.R1 = 24.0;
                            ModuloPublico.R2 = 60.0;
                            ModuloPublico.R3 = 70.0;
                            ModuloPublico.FP = 1.3333333333333335;
                            ModuloPublico.diams = 9;
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // Pairs of BIR units: the area at column 1 = 6 is 2 × 0.007653 =
                            // 0.015306.
                            ModuloPublico.AREAS[0, 0] = 0.0102040; ModuloPublico.AREAS[0,1] = 4;
                            ModuloPublico.AREAS[1, 0] = 0.0153060; ModuloPublico.AREAS[1,1] = 6;
                            ModuloPublico.AREAS[2, 0] = 0.0204080; ModuloPublico.AREAS[2,1] = 8;
                            ModuloPublico.AREAS[3, 0] = 0.0255100; ModuloPublico.AREAS[3,1] = 10;
                            ModuloPublico.AREAS[4, 0] = 0.0306120; ModuloPublico.AREAS[4,1] = 12;
                            ModuloPublico.AREAS[5, 0] = 0.0357140; ModuloPublico.AREAS[5,1] = 14;
                            ModuloPublico.AREAS[6, 0] = 0.0408160; ModuloPublico.AREAS[6,1] = 16;
                            ModuloPublico.AREAS[7, 0] = 0.0459180; ModuloPublico.AREAS[7,1] = 18;
                            ModuloPublico.AREAS[8, 0] = 0.0510200; ModuloPublico.AREAS[8,1] = 20;
                            ModuloPublico.elemento = "Boca inductora. Mod. BIR o BIS, doble";
                            ModuloPublico.descripcion = "";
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
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // BIER areas are 0.002408 per unit, from k = 1 to 10.
                            ModuloPublico.AREAS[0, 0] = 0.0024080; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.0048160; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.0072240; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.0096320; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.0120400; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.0144480; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.0168560; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.0192640; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.0216720; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.0240800; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "";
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
                            ModuloPublico.diams = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;                            
							// Double BIER: row 8 is 2 × 0.02408 = 0.04816 with column 1 = 20.
							ModuloPublico.AREAS[0, 0] = 0.0096320; ModuloPublico.AREAS[0,1] = 4;
                            ModuloPublico.AREAS[1, 0] = 0.0144480; ModuloPublico.AREAS[1,1] = 6;
                            ModuloPublico.AREAS[2, 0] = 0.0192640; ModuloPublico.AREAS[2,1] = 8;
                            ModuloPublico.AREAS[3, 0] = 0.0240800; ModuloPublico.AREAS[3,1] = 10;
                            ModuloPublico.AREAS[4, 0] = 0.0288960; ModuloPublico.AREAS[4,1] = 12;
                            ModuloPublico.AREAS[5, 0] = 0.0337120; ModuloPublico.AREAS[5,1] = 14;
                            ModuloPublico.AREAS[6, 0] = 0.0385280; ModuloPublico.AREAS[6,1] = 16;
                            ModuloPublico.AREAS[7, 0] = 0.0433440; ModuloPublico.AREAS[7,1] = 18;
                            ModuloPublico.AREAS[8, 0] = 0.0481600; ModuloPublico.AREAS[8,1] = 20;
                            ModuloPublico.elemento = "Boca inductora esférica regulable. Mod. BI-ER doble";
                            ModuloPublico.descripcion="";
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
                        case 2:
                            ModuloPublico.alceq = 0;
                            ModuloPublico.A1 = 0;
                            ModuloPublico.A2 = 0;
                            ModuloPublico.A3 = 0.0;
                            ModuloPublico.B1 = 0.0;
                            ModuloPublico.B2 = 0.0;
                            ModuloPublico.B3 = 0.0;
                            ModuloPublico.R1 = 0;
                            ModuloPublico.R2 = 0;
                            ModuloPublico.R3 = 0.0;
                            ModuloPublico.FP = 1;
                            ModuloPublico.diams = 4;
							// BCE: four sizes, with the same value in both columns; quetiene is 0
							// and TERVEF 2.
							ModuloPublico.AREAS[0, 0] = 3971; ModuloPublico.AREAS[0,1] = 3971;
                            ModuloPublico.AREAS[1, 0] = 7422; ModuloPublico.AREAS[1,1] = 7422;
                            ModuloPublico.AREAS[2, 0] = 8796; ModuloPublico.AREAS[2,1] = 8796;
                            ModuloPublico.AREAS[3, 0] = 14513; ModuloPublico.AREAS[3,1] = 14513;
                            ModuloPublico.elemento = "Boca de extracción. Mod. BCE";
                            ModuloPublico.descripcion = "";
                            ModuloPublico.nomprec[0] = "BCE-100 mm";
                            ModuloPublico.nomprec[1] = "BCE-125 mm";
                            ModuloPublico.nomprec[2] = "BCE-150 mm";
                            ModuloPublico.nomprec[3] = "BCE-200 mm";
                            ModuloPublico.nomfoto = "BCE";
                            ModuloPublico.quetiene = 0;
							ModuloPublico.TERVEF = 2;                            
							break;
                        case 6:
                            ModuloPublico.alceq = 4;
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // BIM areas are 0.001195 per unit, from 0.001195 at 1 to 0.01195 at
                            // 10.
                            ModuloPublico.AREAS[0, 0] = 0.0011950; ModuloPublico.AREAS[0,1] = 1;
                            ModuloPublico.AREAS[1, 0] = 0.0023900; ModuloPublico.AREAS[1,1] = 2;
                            ModuloPublico.AREAS[2, 0] = 0.0035850000000000005; ModuloPublico.AREAS[2,1] = 3;
                            ModuloPublico.AREAS[3, 0] = 0.0047800; ModuloPublico.AREAS[3,1] = 4;
                            ModuloPublico.AREAS[4, 0] = 0.0059750; ModuloPublico.AREAS[4,1] = 5;
                            ModuloPublico.AREAS[5, 0] = 0.007170000000000001; ModuloPublico.AREAS[5,1] = 6;
                            ModuloPublico.AREAS[6, 0] = 0.008365000000000001; ModuloPublico.AREAS[6,1] = 7;
                            ModuloPublico.AREAS[7, 0] = 0.0095600; ModuloPublico.AREAS[7,1] = 8;
                            ModuloPublico.AREAS[8, 0] = 0.0107550; ModuloPublico.AREAS[8,1] = 9;
                            ModuloPublico.AREAS[9, 0] = 0.0119500; ModuloPublico.AREAS[9,1] = 10;
                            ModuloPublico.elemento = "BOCA INDUCTORA. MOD. BIM";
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
                            ModuloPublico.Kpres = 0;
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
                            ModuloPublico.a0 = 1;
                            ModuloPublico.q0 = 100;
                            // Double BIM: row 3 is 2 × 0.005975 = 0.01195 with column 1 = 10.
                            ModuloPublico.AREAS[0, 0] = 0.0047800; ModuloPublico.AREAS[0,1] = 4;
                            ModuloPublico.AREAS[1, 0] = 0.007170000000000001; ModuloPublico.AREAS[1,1] = 6;
                            ModuloPublico.AREAS[2, 0] = 0.0095600; ModuloPublico.AREAS[2,1] = 8;
                            ModuloPublico.AREAS[3, 0] = 0.0119500; ModuloPublico.AREAS[3,1] = 10;
                            ModuloPublico.AREAS[4, 0] = 0.014340000000000002; ModuloPublico.AREAS[4,1] = 12;
                            ModuloPublico.AREAS[5, 0] = 0.016730000000000002; ModuloPublico.AREAS[5,1] = 14;
                            ModuloPublico.AREAS[6, 0] = 0.0191200; ModuloPublico.AREAS[6,1] = 16;
                            ModuloPublico.AREAS[7, 0] = 0.0215100; ModuloPublico.AREAS[7,1] = 18;
                            ModuloPublico.AREAS[8, 0] = 0.0239000; ModuloPublico.AREAS[8,1] = 20;
                            ModuloPublico.elemento = "BOCA INDUCTORA. MOD. BIM DOBLE";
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

                    // Nozzle regul values, identical to those in Seleccionando.
                    ModuloPublico.regul[0] = 1;
                    ModuloPublico.regul[1] = 1.6;
                    ModuloPublico.regul[2] = 2.5;
                    ModuloPublico.regul[3] = 4.5;
                    ModuloPublico.regul[4] = 108.1749;
                    ModuloPublico.regul[5] = -0.927713;
                    // Unlike Seleccionando's nozzle branch, nothing is passed to this dialog or to
                    // ShowDialog.
                    Caracteristicas CaracteristicasForm4 = new Caracteristicas();
                    CaracteristicasForm4.ShowDialog();
                    break;

            
            }

        }
    }
}
