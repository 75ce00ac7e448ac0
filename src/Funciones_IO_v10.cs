/*
 * Converts drawn duct sections into real lengths and into directions in 45-degree steps, and maps
 * elbow and fitting type codes to turn angles and branch labels. It also reorders the shared
 * section table miTabla.tramo in place. The geometry methods only read the tram, t_colze and fit
 * values passed to them. The table methods read entries from 1 to miTabla.numTramos and swap whole
 * entries. They then correct the Tram_ant and ult_deriv indexes that other entries hold, and use
 * each entry's cerrado counter as a working mark. The label of a section's last element ("T", "ds"
 * or "dd") decides which branch operation applies to the sections after it.
 */
using System;
using static Tortavel.FuncionesGraficos;
using Tortavel;
using System.Windows.Forms;

namespace Tortavel
{
    /// <summary>
    /// The reordering methods read and write only the static miTabla, so they act on whatever table
    /// is loaded when they are called.
    /// </summary>
    class Funciones_IO_v10
    {
        private string cliente;
        private string direccion;
        private string poblacion;
        private string codigo;
        private string telefono;
        private string Fax;
        private string referente;


        /// <summary>
        /// Returns the real length of one straight piece of a section. num_colze 0 measures from
        /// start to end, 1 measures from start to the first elbow, and the last elbow (num_colze
        /// above 1 and equal to n_colzes) measures from the previous elbow through it to the
        /// section end. Any other value measures from the previous elbow. Elbows are read from
        /// v_colze starting at index 1. The check for 1 comes first, so a lone elbow takes the
        /// start-to-elbow branch and also adds the piece from that elbow to the end.
        /// </summary>
        public float interpretarModulo(tram un_tram, int num_colze)
        {
            float coord_conducto;

            if (num_colze == 0)
            {
                coord_conducto = (float)FuncionesMatematicas.modulo(un_tram.xi, un_tram.yi, un_tram.xf, un_tram.yf);
            }
            else if (num_colze == 1)
            {
                coord_conducto = (float)FuncionesMatematicas.modulo(un_tram.xi, un_tram.yi, un_tram.v_colze[num_colze].X, un_tram.v_colze[num_colze].Y);
                if (un_tram.n_colzes == 1)
                {
                    coord_conducto += (float)FuncionesMatematicas.modulo(un_tram.v_colze[num_colze].X, un_tram.v_colze[num_colze].Y, un_tram.xf, un_tram.yf);
                }
            }
            else if (num_colze > 1 && un_tram.n_colzes == num_colze)
            {
                coord_conducto = (float)FuncionesMatematicas.modulo(un_tram.v_colze[num_colze].X, un_tram.v_colze[num_colze].Y, un_tram.xf, un_tram.yf);
                coord_conducto += (float)FuncionesMatematicas.modulo(un_tram.v_colze[num_colze - 1].X, un_tram.v_colze[num_colze - 1].Y, un_tram.v_colze[num_colze].X, un_tram.v_colze[num_colze].Y);
            }
            else
            {
                coord_conducto = (float)FuncionesMatematicas.modulo(un_tram.v_colze[num_colze - 1].X, un_tram.v_colze[num_colze - 1].Y, un_tram.v_colze[num_colze].X, un_tram.v_colze[num_colze].Y);
            }
            //dimensiones en el dibujo -> 100 == 0.666 = 666 / dimensión real -> 2.5 metros segun plano
            coord_conducto = coord_conducto / 150;
            return coord_conducto;
        }



        /// <summary>
        /// Gives the direction of the first straight piece, from the start to the end or, when
        /// there are elbows, to v_colze[1]. The result is snapped to one of eight 45-degree steps;
        /// the real slope of a diagonal is not measured.
        /// </summary>
        public float interpretarAnguloAbsoluto(tram un_tram)
        {
            float tram_xi = Convert.ToSingle(un_tram.xi);
            float tram_xf;
            float tram_yi = Convert.ToSingle(un_tram.yi);
            float tram_yf;

            if (un_tram.n_colzes == 0)
            {
                tram_xf = Convert.ToSingle(un_tram.xf);
                tram_yf = Convert.ToSingle(un_tram.yf);
            }
            else
            {
                tram_xf = Convert.ToSingle((un_tram.v_colze[1].X));
                tram_yf = Convert.ToSingle((un_tram.v_colze[1].Y));
            }

            float inc_pos_x = tram_xf - tram_xi;

            // Differences under 0.1 count as zero, so nearly straight pieces are treated as
            // exactly horizontal or vertical.
            if (Math.Abs(inc_pos_x) < 0.1) inc_pos_x = 0;

            // The y difference is negated, so a decrease in drawing y counts as positive y.
            float inc_pos_y = (tram_yf - tram_yi) * (-1);

            if (Math.Abs(inc_pos_y) < 0.1) inc_pos_y = 0;

            // Each axis adds a code: x adds 3, 5 or 7 for negative, zero or positive, and y adds
            // 0, 1 or 6. All nine sums differ, so each sum maps to exactly one angle.
            float angle = 0;

            if (inc_pos_x < 0)
            {
                angle = angle + 3;
            }
            else if (inc_pos_x == 0)
            {
                angle = angle + 5;
            }
            else if (inc_pos_x > 0)
            {
                angle = angle + 7;
            }

            if (inc_pos_y < 0)
            {
                angle = angle + 0;
            }
            else if (inc_pos_y == 0)
            {
                angle = angle + 1;
            }
            else if (inc_pos_y > 0)
            {
                angle = angle + 6;
            }

            // For example, dx 10 and raw dy -20 give 7 + 6 = 13, which maps to 45. dx -4 and dy 0
            // give 4, which maps to 180. Sums 6 (a zero-length piece) and 8 (pure positive x) both
            // give 0.
            if (angle == 3)
            {
                angle = 225;
            }
            else if (angle == 5)
            {
                angle = 270;
            }
            else if (angle == 7)
            {
                angle = 315;
            }
            else if (angle == 4)
            {
                angle = 180;
            }
            else if (angle == 6)
            {
                angle = 0;
            }
            else if (angle == 8)
            {
                angle = 0;
            }
            else if (angle == 9)
            {
                angle = 135;
            }
            else if (angle == 11)
            {
                angle = 90;
            }
            else if (angle == 13)
            {
                angle = 45;
            }
            return angle;
        }


        /// <summary>
        /// Elbow tipo codes 1 to 4 become turns of 90, -90, 45 and -45 degrees; any other code
        /// means no turn.
        /// </summary>
        public float interpretarAnguloRelativo(t_colze un_colze)
        {
            float angulo;
            switch (un_colze.tipo)
            {
                case 1: angulo = 90; break;
                case 2: angulo = -90; break;
                case 3: angulo = 45; break;
                case 4: angulo = -45; break;
                default: angulo = 0; break;
            }
            return angulo;
        }

        /// <summary>
        /// Reduces fitting codes to the labels the table methods compare against. Unknown codes
        /// give an empty string, which matches none of the branch checks.
        /// </summary>
        public string interpretarTiposFit(fit un_fit)
        {
            string tipo;
            switch (un_fit.tipo)
            {
                case 0:
                    tipo = "T";
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    tipo = "ds";
                    break;
                case 5:
                case 6:
                    tipo = "dd";
                    break;
                case 20:
                    tipo = "difussor";
                    break;
                default:
                    tipo = "";
                    break;
            }
            return tipo;
        }

        /// <summary>
        /// Codes 0, 1 and 6 all give 90, so a "T" and one of the "dd" codes share the same angle.
        /// The diffuser code 20 and unknown codes give 0.
        /// </summary>
        public float interpretarAnguloFit(fit un_fit)
        {
            float angulo;
            switch (un_fit.tipo)
            {
                case 0:
                case 1:
                case 6:
                    angulo = 90;
                    break;
                case 2:
                    angulo = -90;
                    break;
                case 3:
                case 5:
                    angulo = 45;
                    break;
                case 4:
                    angulo = -45;
                    break;
                default:
                    angulo = 0;
                    break;
            }
            return angulo;
        }

        //tipo del ultimo elemento del tramo indicado
        private static string tipoUltimoElemento(int indice)
        {
            // elm is indexed with num_elm itself, so element lists are read as running from 1 to
            // num_elm.
            return miTabla.tramo[indice].elm[miTabla.tramo[indice].num_elm].tipo;
        }

        /// <summary>
        /// Swaps two table entries as a whole. Indexes held inside other entries (Tram_ant,
        /// ult_deriv) are left unchanged, so callers must adjust them.
        /// </summary>
        private static void intercambiarTramos(int primero, int segundo)
        {
            var aux = miTabla.tramo[primero];
            miTabla.tramo[primero] = miTabla.tramo[segundo];
            miTabla.tramo[segundo] = aux;
        }

        //asigna el tramo anterior a todos los tramos de la rama que empieza en desde
        private static void reasignarAnterior(int desde, int anterior)
        {
            // The loop bound is read from the entry at desde, which the loop never changes. If
            // that ult_deriv is below desde, nothing is set.
            for (int c = desde; c <= miTabla.tramo[desde].ult_deriv; c++)
            {
                miTabla.tramo[c].Tram_ant = anterior;
            }
        }

        //intercambia las dos ramas que salen de una derivacion
        private static void intercambiarRamas(int primera)
        {
            // Swaps the entry at primera with the entry at its ult_deriv and re-points the
            // followers of each. Followers are looked up before the swap: afterwards, the
            // followers of the entry that was at primera must name ultima, and the reverse.
            int ultima = miTabla.tramo[primera].ult_deriv;
            int siguientePrimera = buscarTramoSiguiente(primera);
            int siguienteUltima = buscarTramoSiguiente(ultima);

            intercambiarTramos(primera, ultima);

            // A follower index of 0 is taken as no follower, so no reassignment is made.
            if (siguientePrimera != 0)
            {
                reasignarAnterior(siguientePrimera, ultima);
            }
            if (siguienteUltima != 0)
            {
                reasignarAnterior(siguienteUltima, primera);
            }
        }

        /// <summary>
        /// For every section whose last element is a "T", swaps the two branches that start at the
        /// section buscarTramoSiguiente returns for it. This is a single pass by index while the
        /// table is being changed.
        /// </summary>
        public void cambiarRamasT()
        {
            for (int indice = 1; indice <= miTabla.numTramos; indice++)
            {
                if (tipoUltimoElemento(indice) == "T")
                {
                    intercambiarRamas(buscarTramoSiguiente(indice));
                }
            }
        }

        /// <summary>
        /// Works like cambiarRamasT for "dd" sections, but the swapped pair starts one entry past
        /// the found section, so that found section stays in place.
        /// </summary>
        public void cambiarRamasDD()
        {
            for (int indice = 1; indice <= miTabla.numTramos; indice++)
            {
                if (tipoUltimoElemento(indice) == "dd")
                {
                    intercambiarRamas(buscarTramoSiguiente(indice) + 1);
                }
            }
        }

        /// <summary>
        /// Works in two passes. The first pass stores in each entry's cerrado how many derivation
        /// ranges cover it, and counts the non-empty ranges in niveles. The second pass runs once
        /// per counted range. Each time it finds the first entry whose cerrado is one above the
        /// current level, moves a block of entries around it and lowers cerrado over the handled
        /// range.
        /// </summary>
        public void reordenarRed2()
        {
            int indice;
            int inicio;
            int fin = 0;
            int ultimo;
            int niveles = 0;

            for (indice = 1; indice <= miTabla.numTramos; indice++)
            {
                string tipo = tipoUltimoElemento(indice);
                if (tipo == "dd" || tipo == "ds")
                {
                    // This derivation's range runs from just past the branch end of the following
                    // section to just before the next derivation.
                    inicio = miTabla.tramo[buscarTramoSiguiente(indice)].ult_deriv + 1;
                    fin = buscarDerivacionSiguiente(indice) - 1;
                    // When buscarDerivacionSiguiente returns 0, fin is -1, and the range then runs
                    // to the last table entry.
                    if (fin == -1)
                    {
                        fin = miTabla.numTramos;
                    }
                    if (fin >= inicio)
                    {
                        niveles++;
                    }
                    for (int c = inicio; c <= fin; c++)
                    {
                        // cerrado grows by one for every range that contains the entry, so an
                        // entry inside two nested ranges ends at its starting value plus 2.
                        miTabla.tramo[c].cerrado += 1;
                    }
                }
            }

            for (; niveles > 0; niveles--)
            {
                bool encontrado = false;
                indice = 1;
                while (!encontrado && indice <= miTabla.numTramos)
                {
                    if (miTabla.tramo[indice].cerrado - 1 == niveles)
                    {
                        encontrado = true;
                    }
                    else
                    {
                        indice++;
                    }
                }
                inicio = indice;

                // Steps back from the found entry by 2 when the section before it hangs from a
                // "ds", and by 3 when it hangs from a "dd". Any other label leaves indice
                // unchanged.
                switch (tipoUltimoElemento(miTabla.tramo[indice - 1].Tram_ant))
                {
                    case "ds":
                        indice -= 2;
                        break;
                    case "dd":
                        indice -= 3;
                        break;
                }

                // When ultimo is 0 or less, the block move is skipped, but cerrado is still
                // lowered below.
                ultimo = buscarTramoSiguiente(indice) - 1;
                if (ultimo > 0)
                {
                    fin = buscarDerivacionSiguiente(miTabla.tramo[indice].Tram_ant) - 1;
                    if (fin == -1)
                    {
                        fin = miTabla.numTramos;
                    }

                    // Each entry from ultimo down to inicio is swapped with the one desplazamiento
                    // places higher, and its ult_deriv is raised by that amount. For example,
                    // inicio 5, ultimo 7 and fin 12 give desplazamiento 5, so 7 swaps with 12, 6
                    // with 11 and 5 with 10. Only Tram_ant values at or above inicio, which point
                    // into the block, are shifted.
                    int desplazamiento = fin - ultimo;
                    for (indice = ultimo; indice >= inicio; indice--)
                    {
                        if (miTabla.tramo[indice].Tram_ant >= inicio)
                        {
                            miTabla.tramo[indice].Tram_ant += desplazamiento;
                        }
                        miTabla.tramo[indice].ult_deriv += desplazamiento;
                        intercambiarTramos(indice + desplazamiento, indice);
                    }

                    // desplazamiento now holds the block length, 3 in the example above. Entries
                    // from inicio to fin minus that length have their in-block links and ult_deriv
                    // lowered by it.
                    desplazamiento = ultimo + 1 - inicio;
                    for (indice = fin - desplazamiento; indice >= inicio; indice--)
                    {
                        if (miTabla.tramo[indice].Tram_ant >= inicio)
                        {
                            miTabla.tramo[indice].Tram_ant -= desplazamiento;
                        }
                        miTabla.tramo[indice].ult_deriv -= desplazamiento;
                    }

                    // The swaps above leave the entries that followed the block, now at inicio
                    // to fin minus the block length, turned right by the block length modulo
                    // their count. As many one-step left turns put them back in order.
                    int ventana = fin - ultimo;
                    int rotaciones = ventana > 0 ? desplazamiento % ventana : 0;
                    for (int r = 0; r < rotaciones; r++)
                    {
                        for (int c = inicio; c < inicio + ventana - 1; c++)
                        {
                            intercambiarTramos(c, c + 1);
                        }
                    }
                }

                // Lowering cerrado by one across inicio..fin changes which entry the search at the
                // next level finds first.
                for (indice = inicio; indice <= fin; indice++)
                {
                    miTabla.tramo[indice].cerrado -= 1;
                }
            }
        }

        /// <summary>
        /// Walks the table from the last entry to the first. Where an entry's predecessor ends in a
        /// split, it marks the sibling entries with cerrado 2, calls reordenar, then skips past the
        /// marked siblings.
        /// </summary>
        public void reordenarRed()
        {
            for (int indice = miTabla.numTramos; indice >= 1; indice--)
            {
                string tipo = tipoUltimoElemento(miTabla.tramo[indice].Tram_ant);
                if (tipo == "dd" || tipo == "ds")
                {
                    // A "dd" marks three siblings: the current entry, and after the step back, two
                    // more. reordenar then runs on the middle one.
                    if (tipo == "dd")
                    {
                        miTabla.tramo[indice].cerrado = 2;
                        indice--;
                    }
                    miTabla.tramo[indice].cerrado = 2;
                    miTabla.tramo[indice - 1].cerrado = 2;
                    reordenar(indice);
                    // This extra step plus the loop's own step lands just below the last marked
                    // sibling.
                    indice--;
                }
            }
        }

        /// <summary>
        /// Swaps the block after tram's following section upward towards the entry
        /// buscarTramoMasAlto gives for tram - 1, relinks it and rotates a window of entries. It
        /// then resets the siblings' cerrado mark to 1.
        /// </summary>
        private void reordenar(int tram)
        {
            int siguiente = buscarTramoSiguiente(tram);
            // For a "dd" split, when tram has no following section, the following section of tram
            // + 1 is used instead.
            if (siguiente == 0 && tipoUltimoElemento(miTabla.tramo[tram].Tram_ant) == "dd")
            {
                siguiente = buscarTramoSiguiente(tram + 1);
            }

            if (siguiente > 0)
            {
                int ultimo = buscarTramoSiguiente(tram - 1) - 1;
                // The move only happens when the entry before the following section of tram - 1
                // lies beyond tram's own branch end.
                if (ultimo > 0 && ultimo > miTabla.tramo[tram].ult_deriv)
                {
                    int masAlto = buscarTramoMasAlto(tram - 1);
                    if (masAlto > 0)
                    {
                        // With siguiente 4, ultimo 8 and masAlto 11, desplazamiento is 3 and
                        // largo, the block length from siguiente to ultimo, is 5.
                        int desplazamiento = masAlto - ultimo;
                        int largo = ultimo + 1 - siguiente;

                        // This is the same swap-and-relink step as in reordenarRed2: each block
                        // entry swaps with the one desplazamiento above it, and its in-block links
                        // and ult_deriv are raised.
                        for (int indice = ultimo; indice >= siguiente; indice--)
                        {
                            if (miTabla.tramo[indice].Tram_ant >= siguiente)
                            {
                                miTabla.tramo[indice].Tram_ant += desplazamiento;
                            }
                            miTabla.tramo[indice].ult_deriv += desplazamiento;
                            intercambiarTramos(indice + desplazamiento, indice);
                        }

                        for (int indice = masAlto - largo; indice >= siguiente; indice--)
                        {
                            if (miTabla.tramo[indice].Tram_ant >= siguiente)
                            {
                                miTabla.tramo[indice].Tram_ant -= largo;
                            }
                            miTabla.tramo[indice].ult_deriv -= largo;
                        }

                        // rotaciones is largo modulo desplazamiento when desplazamiento is
                        // smaller, otherwise largo. With largo 5 and desplazamiento 3, veces stays
                        // 1 (5 - 3 = 2 < 3), so rotaciones is 2; largo 6 and desplazamiento 3 give
                        // 0.
                        int rotaciones;
                        if (desplazamiento < largo)
                        {
                            int veces = 1;
                            while (largo - desplazamiento * veces >= desplazamiento)
                            {
                                veces++;
                            }
                            rotaciones = largo - desplazamiento * veces;
                        }
                        else
                        {
                            rotaciones = largo;
                        }

                        // Each rotation moves the entry at siguiente to siguiente + desplazamiento
                        // - 1 and shifts the entries between down by one, a one-step left rotation
                        // of a window of desplazamiento entries.
                        for (int r = 1; r <= rotaciones; r++)
                        {
                            var aux = miTabla.tramo[siguiente];
                            for (int c = siguiente; c <= siguiente + desplazamiento - 2; c++)
                            {
                                miTabla.tramo[c] = miTabla.tramo[c + 1];
                            }
                            miTabla.tramo[siguiente + desplazamiento - 1] = aux;
                        }
                    }
                }
            }

            // Clears the mark that reordenarRed set to 2 on these siblings, whether or not
            // anything moved.
            miTabla.tramo[tram - 1].cerrado = 1;
            miTabla.tramo[tram].cerrado = 1;
            if (tipoUltimoElemento(miTabla.tramo[tram].Tram_ant) == "dd")
            {
                miTabla.tramo[tram + 1].cerrado = 1;
            }
        }

        public double maxim3(double v1, double v2, double v3)
        {
            double maximo = v1;
            if (v2 > maximo)
            {
                maximo = v2;
            }
            if (v3 > maximo)
            {
                maximo = v3;
            }
            return maximo;
        }

        //minimo de los tres valores, ignorando los ceros
        public double minim3(double v1, double v2, double v3)
        {
            // A zero v1 is always replaced by v2, and a zero running minimum by v3. For example,
            // (0, 5, 3) gives 5 then 3, (4, 0, 0) gives 4, and all zeros give 0. Negative values
            // are not skipped.
            double minimo = v1;
            if ((v2 < minimo && v2 != 0) || minimo == 0)
            {
                minimo = v2;
            }
            if ((v3 < minimo && v3 != 0) || minimo == 0)
            {
                minimo = v3;
            }
            return minimo;
        }

        /// <summary>
        /// Elbows are stored in v_colze from index 1 to n_colzes, which is how the length and angle
        /// methods read them. With n_colzes 0, the section runs straight from (xi, yi) to (xf, yf).
        /// </summary>
        public struct tram
        {
            public int codi;
            public int pendent;
            public double xi; //coordenada x inicial del tram
            public double yi; //coordenada y inicial del tram
            public double xf; //coordenada x final del tram
            public double yf; //coordenada y final del tram
            public double angulo;
            public int t_anterior; //tram anterior aguas arriba por el que fluye el gas
            public int f_anterior; //fitting anterior aguas arriba por el que fluye el gas
            public float longitud; //longitud del tramo
            public float[] posterior; //array de posteriores aguas abajo por el que fluye el gas. Un tramo puede
                                      //tener mas de un posterior, en el caso de ramas en T que tienen dos posteriores excluyentes y uno anterior comun
            public float diametre; //diametro del conducto del tram
            public float alçada; //alçada del conducto del tram
            public float amplada; //amplada del conducto del tram
            public float seccio; //seccion del tram del conducto
            public float superficie; //superficie del tramo del conducto
            public int n_colzes; //numero de curvas que tiene el conducto en el tramo
            public t_colze[] v_colze; //array de curvas del conducto

            public float velocitat; //velocidad del gas en el tramo del conducto
            public float cabal; //caudal del gas en el tramo del conducto
            public float ppresio; //pérdida de presión que sufre el gas en el tramo del conducto
            public string difusor; //difusor del tramo
            public double difus_cabal; //caudal del difusor del tramo
            public double difus_presio; //pérdida de presión del difusor del tramo
            public string difus_model; //modelo del difusor del tramo
            public double[] DIFUS_REGUL; //array del diámetro de regulación del difusor del tramo
            public double difus_regA; //parámetro A del difusor del tramo
            public double difus_regB; //parámetro B del difusor del tramo
            public double leq; //nivel equivalente de ruido del difusor del tramo
        }
        /// <summary>
        /// interpretarAnguloRelativo turns tipo into a turn angle.
        /// </summary>
        public struct t_colze
        {
            public int num; //numero de la pieza de colze en el dibujo
            public double X; //coordenada x del colze
            public double Y; //coordenada y del colze
            public int tipo; //tipo de colze (estandar, direccional...)
            public double radigir; //radio de giro del colze
        }
        /// <summary>
        /// interpretarTiposFit and interpretarAnguloFit turn tipo into a branch label and an angle.
        /// </summary>
        public struct fit
        {
            public int codi;
            public int t_anterior;
            public int f_anterior;
            public int tipo; //tipo de fitting, de horquilla o derivacion
            public float cabal; //caudal comun del fitting
            public float p_estatica;
            public int brancaup;
            public int brancadw;
            public int Principal;
        }

    }
}
