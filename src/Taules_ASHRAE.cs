/*
 * Fitting loss coefficients of the ASHRAE duct fitting tables, read with FuncionesConsulta. Each
 * coefficient is referred to the dynamic pressure of the section it is added to: an elbow to its
 * own section, Cder to the branch outlet (Vb) and Ccentre to the straight outlet (Vs). The junction
 * tables are referred to the upstream velocity Vc and are turned into Vb or Vs by (Vc/V)². Points
 * outside a table take its end values. Areas in any one unit (mm² from H·W or Calc_sup_D), D in mm.
 */
using System;

namespace Tortavel
{
    public class Taules_ASHRAE
    {
        // CR3-1 elbow, smooth radius, rectangular: angle factor K by angle (degrees).
        static float[] Angle = { 0, 20, 30, 45, 60, 75, 90, 110, 130, 150, 180 };
        static float[] K = { 0f, 0.31f, 0.45f, 0.60f, 0.78f, 0.90f, 1.00f, 1.13f, 1.20f, 1.28f, 1.40f };
        // CR3-1 C'p: rows R/W, columns H/W.
        static float[] RW = { 0.5f, 0.75f, 1.0f, 1.5f, 2.0f };
        static float[] HW = { 0.25f, 0.5f, 0.75f, 1.0f, 1.5f, 2.0f, 3.0f, 4.0f, 5.0f, 6.0f, 8.0f };
        static float[,] Cp = {
            { 1.50f, 1.40f, 1.30f, 1.20f, 1.10f, 1.00f, 1.00f, 1.10f, 1.10f, 1.20f, 1.20f },
            { 0.57f, 0.52f, 0.48f, 0.44f, 0.40f, 0.39f, 0.39f, 0.40f, 0.42f, 0.43f, 0.44f },
            { 0.27f, 0.25f, 0.23f, 0.21f, 0.19f, 0.18f, 0.18f, 0.19f, 0.20f, 0.21f, 0.21f },
            { 0.22f, 0.20f, 0.19f, 0.17f, 0.15f, 0.14f, 0.14f, 0.15f, 0.16f, 0.17f, 0.17f },
            { 0.20f, 0.18f, 0.16f, 0.15f, 0.14f, 0.13f, 0.13f, 0.14f, 0.14f, 0.15f, 0.15f } };
        // CD3-1 (90°) and CD3-3 (45°) round die-stamped elbows, r/D = 1.5: Co by D (mm).
        static float[] Dcolze = { 75, 100, 125, 150, 180, 200, 230, 250 };
        static float[] Co_CD3_1 = { 0.30f, 0.21f, 0.16f, 0.14f, 0.12f, 0.11f, 0.11f, 0.11f };
        static float[] Co_CD3_3 = { 0.18f, 0.13f, 0.10f, 0.08f, 0.07f, 0.07f, 0.06f, 0.06f };
        // SR5-1 smooth wye As + Ab >= Ac, 90° branch, R/Wb = 1, Cb and Cs referred to Vc:
        // [Ab/Ac, As/Ac, Qb/Qc]. The cell Ab/Ac 0.25, As/Ac 0.5 is not in the table and repeats As/Ac 0.75.
        static float[] AbAc = { 0.25f, 0.5f, 1.0f };
        static float[] AsAc = { 0.5f, 0.75f, 1.0f };
        static float[] QbQc = { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f };
        static float[,,] Cb_SR5_1 = {
            { { 0.35f, 0.35f, 0.50f, 0.80f, 1.30f, 2.00f, 2.80f, 3.80f, 5.00f },
              { 0.35f, 0.35f, 0.50f, 0.80f, 1.30f, 2.00f, 2.80f, 3.80f, 5.00f },
              { 0.55f, 0.50f, 0.60f, 0.85f, 1.20f, 1.80f, 3.10f, 4.40f, 6.00f } },
            { { 0.44f, 0.38f, 0.38f, 0.41f, 0.52f, 0.68f, 0.92f, 1.20f, 1.60f },
              { 0.52f, 0.40f, 0.32f, 0.30f, 0.34f, 0.44f, 0.62f, 0.92f, 1.40f },
              { 0.62f, 0.48f, 0.40f, 0.40f, 0.48f, 0.60f, 0.78f, 1.10f, 1.50f } },
            { { 0.60f, 0.52f, 0.43f, 0.33f, 0.24f, 0.17f, 0.15f, 0.17f, 0.21f },
              { 0.70f, 0.60f, 0.51f, 0.42f, 0.34f, 0.28f, 0.26f, 0.26f, 0.29f },
              { 0.67f, 0.55f, 0.46f, 0.37f, 0.32f, 0.29f, 0.29f, 0.30f, 0.37f } } };
        static float[,,] Cs_SR5_1 = {
            { { 0.08f, 0.00f, -0.02f, -0.01f, 0.02f, 0.08f, 0.16f, 0.24f, 0.34f },
              { 0.08f, 0.00f, -0.02f, -0.01f, 0.02f, 0.08f, 0.16f, 0.24f, 0.34f },
              { -0.01f, -0.03f, -0.01f, 0.05f, 0.13f, 0.21f, 0.29f, 0.38f, 0.46f } },
            { { 0.72f, 0.48f, 0.28f, 0.13f, 0.05f, 0.04f, 0.09f, 0.18f, 0.30f },
              { 0.04f, -0.02f, -0.04f, -0.03f, -0.01f, 0.04f, 0.12f, 0.23f, 0.37f },
              { -0.03f, -0.06f, -0.05f, 0.00f, 0.06f, 0.12f, 0.19f, 0.27f, 0.35f } },
            { { 0.62f, 0.38f, 0.23f, 0.13f, 0.06f, 0.02f, 0.03f, 0.10f, 0.20f },
              { 0.10f, 0.00f, 0.01f, -0.03f, -0.01f, 0.03f, 0.10f, 0.20f, 0.30f },
              { -0.02f, -0.04f, -0.04f, -0.01f, 0.06f, 0.13f, 0.22f, 0.30f, 0.38f } } };
        // SR5-14 symmetrical wye, branch Cb referred to Vb, by Qb/Qc only (the rectangular "T" passes
        // no main area): the SR5-1 branch at Vb = Vc and As = Ac.
        static float[] QbQc_SR5_14 = { 0.25f, 0.5f, 1.0f };
        static float[] Cb_SR5_14 = { 0.55f, 0.48f, 0.44f };
        // Diverging branch referred to Vc, by Vb/Vc: 1 + (Vb/Vc)² - 2(Vb/Vc)cos θ of the 90° tee
        // (SD5-1, SD5-24) and of the 45° wye (SD5-9, SR5-3).
        static float[] VbVc = { 0.2f, 0.4f, 0.6f, 0.8f, 1.0f, 1.2f, 1.4f, 1.6f, 1.8f, 2.0f };
        static float[] Cb_90 = { 1.04f, 1.16f, 1.36f, 1.64f, 2.00f, 2.44f, 2.96f, 3.56f, 4.24f, 5.00f };
        static float[] Cb_45 = { 0.76f, 0.59f, 0.51f, 0.51f, 0.59f, 0.74f, 0.98f, 1.30f, 1.69f, 2.17f };
        // Straight-through of a diverging tee, wye or cross, Cs referred to Vc, by Vs/Vc.
        static float[] VsVc = { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.8f, 1.0f };
        static float[] Cs_recte = { 0.35f, 0.28f, 0.22f, 0.17f, 0.13f, 0.09f, 0.06f, 0.02f, 0f };

        // Keeps v inside the table axis X (also a 0/0 ratio, which goes to the first value).
        static float Lim(float v, float[] X) { return v > X[0] ? Math.Min(v, X[X.Length - 1]) : X[0]; }
        // Turns a coefficient referred to vc into one referred to v; an outlet without flow gets 0.
        static float A_V(float C, float vc, float v) { return v > 0 ? C * (vc / v) * (vc / v) : 0; }

        public float T_CR3_1(float H, float W, float R, float angle)
        {
            return FuncionesConsulta.llegir_taula_1(Lim(angle, Angle), Angle, K) * FuncionesConsulta.llegir_taula_2(Lim(R / W, RW), Lim(H / W, HW), RW, HW, Cp);
        }

        public float T_CD3_1(float D) { return FuncionesConsulta.llegir_taula_1(Lim(D, Dcolze), Dcolze, Co_CD3_1); }

        public float T_CD3_3(float D) { return FuncionesConsulta.llegir_taula_1(Lim(D, Dcolze), Dcolze, Co_CD3_3); }

        public void T_SR5_14(float supPrinc, float supDer, float Q, float Qder, ref float Cder)
        {
            Cder = FuncionesConsulta.llegir_taula_1(Lim(Qder / Q, QbQc_SR5_14), QbQc_SR5_14, Cb_SR5_14);
        }

        public void T_SR5_1(float sPrinc, float sDer, float sCentre, float Q, float Qder, float Qcentre, ref float Cder, ref float Ccentre)
        {
            float x = Lim(sDer / sPrinc, AbAc), y = Lim(sCentre / sPrinc, AsAc), z = Lim(Qder / Q, QbQc);
            Cder = A_V(FuncionesConsulta.llegir_taula_3(x, y, z, AbAc, AsAc, QbQc, Cb_SR5_1), Q / sPrinc, Qder / sDer);
            Ccentre = A_V(FuncionesConsulta.llegir_taula_3(x, y, z, AbAc, AsAc, QbQc, Cs_SR5_1), Q / sPrinc, Qcentre / sCentre);
        }

        // Branch from the Vb/Vc table Cb, straight-through from Cs_recte.
        static void Derivacio(float[] Cb, float sPrinc, float sDer, float sCentre, float Q, float Qder, float Qcentre, ref float Cder, ref float Ccentre)
        {
            float vc = Q / sPrinc, vb = Qder / sDer, vs = Qcentre / sCentre;
            Cder = A_V(FuncionesConsulta.llegir_taula_1(Lim(vb / vc, VbVc), VbVc, Cb), vc, vb);
            Ccentre = A_V(FuncionesConsulta.llegir_taula_1(Lim(vs / vc, VsVc), VsVc, Cs_recte), vc, vs);
        }

        public void T_SR5_3(float sPrinc, float sDer, float sCentre, float Q, float Qder, float Qcentre, ref float Cder, ref float Ccentre)
        { Derivacio(Cb_45, sPrinc, sDer, sCentre, Q, Qder, Qcentre, ref Cder, ref Ccentre); }

        public void T_SD5_1(float sPrinc, float sDer, float sCentre, float Q, float Qder, float Qcentre, ref float Cder, ref float Ccentre)
        { Derivacio(Cb_90, sPrinc, sDer, sCentre, Q, Qder, Qcentre, ref Cder, ref Ccentre); }

        public void T_SD5_9(float sPrinc, float sDer, float sCentre, float Q, float Qder, float Qcentre, ref float Cder, ref float Ccentre)
        { Derivacio(Cb_45, sPrinc, sDer, sCentre, Q, Qder, Qcentre, ref Cder, ref Ccentre); }

        public void T_SD5_24(float sPrinc, float sDer, float sCentre, float Q, float Qder, float Qcentre, ref float Cder, ref float Ccentre)
        { Derivacio(Cb_90, sPrinc, sDer, sCentre, Q, Qder, Qcentre, ref Cder, ref Ccentre); }
    }
}
