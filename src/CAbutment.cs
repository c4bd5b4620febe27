/*
 * Computes Kh values from height Ha, displacements Ut and Ub and the backfill soil, and keeps them
 * in a CResAbutment that is saved with the object through ISerializable. MCheckInput validates the
 * inputs and reports every violation in one warning box; MCalculate should come after it, because
 * MCalculate divides by Ha and, in the mixed case, by Ut without checking them. MCalculate asks
 * MGetKh for values at named points. MGetKh builds each value from four factors found by
 * MGetFactor, and MGetFactor gets an 11-point table row from MGetVectors keyed on soil type, point
 * and factor. Each MGetKh call also writes its four factors into the results, and MDeleteResults
 * zeroes the results again.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace IBridge
{
    #region CAbutment

    [Serializable]
    public class CAbutment : ISerializable
    {
        public string m_sName;
        public float m_fHa;			//[m]
        /// <summary>
        /// Ut and Ub are compared exactly in MCalculate to pick the displacement mode, and
        /// MCheckInput requires Ut &gt;= Ub.
        /// </summary>
        public float m_fUt;			//[mm]
        public float m_fUb;			//[mm]

        /// <summary>
        /// Its m_eSoilType selects the Sand or Gravel tables in MGetVectors, and its m_fEdef enters
        /// every Kh through MGetKh.
        /// </summary>
        public CSoil m_oBackfill;
        /// <summary>
        /// Created empty by the constructor and replaced by the stored object on deserialization.
        /// </summary>
        public CResAbutment m_oResults;

        #region Konstruktory a serializace
        /// <summary>
        /// Only the name is set. Ha, Ut and Ub start at 0, which MCheckInput rejects, so the inputs
        /// must be filled before MCalculate.
        /// </summary>
        public CAbutment(string sName)
        {
            m_sName = sName;
            m_oBackfill = new CSoil();
            m_oResults = new CResAbutment();
        }

        /// <summary>
        /// Reads the same keys GetObjectData writes. SerializationInfo.GetValue throws
        /// SerializationException when a key is absent, so renaming a key in only one of the two
        /// methods breaks loading of stored data.
        /// </summary>
        public CAbutment(SerializationInfo info, StreamingContext ctxt)
        {
            m_sName = (string)info.GetValue("m_sName", typeof(string));
            m_fHa = (float)info.GetValue("m_fHa", typeof(float));
            m_fUt = (float)info.GetValue("m_fUt", typeof(float));
            m_fUb = (float)info.GetValue("m_fUb", typeof(float));
            m_oBackfill = (CSoil)info.GetValue("m_oBackfill", typeof(CSoil));
            m_oResults = (CResAbutment)info.GetValue("m_oResults", typeof(CResAbutment));
        }


        /// <summary>
        /// The backfill and results objects are written as nested serialized objects under their
        /// field names.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_sName", m_sName);
            info.AddValue("m_fHa", m_fHa);
            info.AddValue("m_fUt", m_fUt);
            info.AddValue("m_fUb", m_fUb);
            info.AddValue("m_oBackfill", m_oBackfill);
            info.AddValue("m_oResults", m_oResults);
        }
        #endregion


        /// <summary>
        /// Runs every range check and collects all failures, so one box lists them all; it returns
        /// true only when none failed. The bounds are inclusive, so Ha = 2 or Ha = 15 passes. For
        /// example, Ut = 5 with Ub = 8 fails only the Ut &gt;= Ub check.
        /// </summary>
        public bool MCheckInput()
        {
            string sHa = "Ha required in range <2m, 15m>.\n";
            string sUt = "Ut required in range <1mm, 36mm>.\n";
            string sUb = "Ub required in range <0mm, 36mm>.\n";
            string sUtUb = "Ut >= Ub required.\n";
            string sEdef = "Edef required in range <1MPa, 1000MPa>.\n";

            string sMessage = "";

            if (m_fHa < 2 || m_fHa > 15)
                sMessage += sHa;

            if (m_fUt < 1 || m_fUt > 36)
                sMessage += sUt;

            if (m_fUb < 0 || m_fUb > 36)
                sMessage += sUb;

            if (m_fUt < m_fUb)
                sMessage += sUtUb;

            if (m_oBackfill.m_fEdef < 1 || m_oBackfill.m_fEdef > 1000)
                sMessage += sEdef;

            // Any failure shows a modal warning box before returning false, so the caller needs no
            // message of its own.
            if (sMessage != "")
            {
                MessageBox.Show(sMessage, "Incorrect Input",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
                return true;
        }


        /// <summary>
        /// Chooses one of three displacement modes by comparing Ut and Ub exactly, then stores the
        /// final Kh1, Kh2 and Kh3 and the intermediates of that mode in m_oResults. Only the fields
        /// of the chosen mode are written, and the fields of the other modes keep whatever they
        /// held.
        /// </summary>
        public void MCalculate()
        {
            float fKh1, fKh2, fKh3;

            // Every mode needs Kh at point 1 and the depth Z2. Z2 comes from the same MGetKh
            // formula applied to the pZ2 tables.
            fKh1 = MGetKh(EPoint.p1);
            float fZ2 = MGetKh(EPoint.pZ2);
            m_oResults.m_fKh1 = fKh1;
            m_oResults.m_fZ2 = fZ2;
            EDisplMode eDisplMode;

            // If Ut equals Ub, the mode is translation. Kh3 comes from the tables, and Kh2 is the
            // straight-line value between Kh1 and Kh3 at depth Z2 over height Ha. For example, Kh1
            // = 4, Kh3 = 12, Z2 = 3 and Ha = 6 give 4 + 8 * 3 / 6 = 8.
            if (m_fUt == m_fUb)
            {
                fKh3 = MGetKh(EPoint.p3T);
                fKh2 = fKh1 + (fKh3 - fKh1) * fZ2 / m_fHa;
                eDisplMode = EDisplMode.Translation;

                m_oResults.m_fKh2T = fKh2;
                m_oResults.m_fKh3T = fKh3;
            }
            else if (m_fUb == 0.0f)
            {
                // If Ub is zero and Ut is not, the mode is rotation. Kh2 comes from the p2R
                // tables, and Kh3 is set equal to it.
                fKh2 = MGetKh(EPoint.p2R);
                fKh3 = fKh2;
                eDisplMode = EDisplMode.Rotation;

                m_oResults.m_fKh2R = fKh2;
                m_oResults.m_fKh3R = fKh3;
            }
            else
            {
                // Otherwise, for valid input, 0 < Ub < Ut. Both the translation and the rotation
                // values are computed first, exactly as in the two branches above.
                float fKh3T = MGetKh(EPoint.p3T);
                float fKh2T = fKh1 + (fKh3T - fKh1) * fZ2 / m_fHa;

                float fKh2R = MGetKh(EPoint.p2R);
                float fKh3R = fKh2R;

                // Mixed values move from the rotation value toward the translation value in
                // proportion to Ub / Ut, so Ub = 0 would give the rotation value and Ub = Ut the
                // translation value. For example, Kh2R = 20, Kh2T = 10, Ut = 20 and Ub = 5 give 20
                // - 10 * 0.25 = 17.5.
                float fKh2M = fKh2R - (fKh2R - fKh2T) * m_fUb / m_fUt;
                float fKh3M = fKh3R - (fKh3R - fKh3T) * m_fUb / m_fUt;

                fKh2 = fKh2M;
                fKh3 = fKh3M;
                eDisplMode = EDisplMode.Combination;

                m_oResults.m_fKh2T = fKh2T;
                m_oResults.m_fKh2R = fKh2R;
                m_oResults.m_fKh2M = fKh2M;

                m_oResults.m_fKh3T = fKh3T;
                m_oResults.m_fKh3R = fKh3R;
                m_oResults.m_fKh3M = fKh3M;
            }


            // Only this method sets the flag true, and MDeleteResults clears it again.
            m_oResults.m_bIsUpToDate = true;
            m_oResults.m_eDisplMode = eDisplMode;
            m_oResults.m_fKh1 = fKh1;
            m_oResults.m_fKh2 = fKh2;
            m_oResults.m_fKh3 = fKh3;
        }

        /// <summary>
        /// Zeroes every numeric result and clears the up-to-date flag. m_eDisplMode is left as it
        /// was, so m_bIsUpToDate is the field that tells whether the results are valid.
        /// </summary>
        public void MDeleteResults()
        {
            m_oResults.m_bIsUpToDate = false;
            m_oResults.m_fKh1 = 0;
            m_oResults.m_fKh2 = 0;
            m_oResults.m_fKh3 = 0;
            m_oResults.m_fZ2 = 0;
            m_oResults.m_fA1 = 0;
            m_oResults.m_fB1 = 0;
            m_oResults.m_fC1 = 0;
            m_oResults.m_fD1 = 0;
            m_oResults.m_fA2 = 0;
            m_oResults.m_fB2 = 0;
            m_oResults.m_fC2 = 0;
            m_oResults.m_fD2 = 0;
            m_oResults.m_fA3 = 0;
            m_oResults.m_fB3 = 0;
            m_oResults.m_fC3 = 0;
            m_oResults.m_fD3 = 0;
            m_oResults.m_fAz = 0;
            m_oResults.m_fBz = 0;
            m_oResults.m_fCz = 0;
            m_oResults.m_fDz = 0;
            m_oResults.m_fKh2T = 0;
            m_oResults.m_fKh2R = 0;
            m_oResults.m_fKh2M = 0;
            m_oResults.m_fKh3T = 0;
            m_oResults.m_fKh3R = 0;
            m_oResults.m_fKh3M = 0;
        }

        /// <summary>
        /// For example, A = -10, B = 5, C = 0 and D = 1 with Edef = 100 and Ut = 10 give -1 + 5 + 0
        /// + 1 = 5. Besides returning Kh, it stores the four factors in m_oResults for the given
        /// point, so every call changes the results.
        /// </summary>
        public float MGetKh(EPoint ePoint)
        {
            float A = MGetFactor(ePoint, EFactor.A);
            float B = MGetFactor(ePoint, EFactor.B);
            float C = MGetFactor(ePoint, EFactor.C);
            float D = MGetFactor(ePoint, EFactor.D);
            float fEdef = m_oBackfill.m_fEdef;

            float fKh = A * fEdef * m_fUt / 10000 + B * fEdef / 100 + C * m_fUt / 100 + D;
            MSaveFactorsInResults(ePoint, A, B, C, D);

            return fKh;
        }


        /// <summary>
        /// Copies the factors into the result slots of one point. A point with no case below stores
        /// nothing.
        /// </summary>
        public void MSaveFactorsInResults(EPoint ePoint, float fA, float fB, float fC, float fD)
        {
            switch (ePoint)
            {
                case EPoint.p1:
                    m_oResults.m_fA1 = fA;
                    m_oResults.m_fB1 = fB;
                    m_oResults.m_fC1 = fC;
                    m_oResults.m_fD1 = fD;
                    break;
                case EPoint.p2R:
                    m_oResults.m_fA2 = fA;
                    m_oResults.m_fB2 = fB;
                    m_oResults.m_fC2 = fC;
                    m_oResults.m_fD2 = fD;
                    break;
                case EPoint.p3T:
                    m_oResults.m_fA3 = fA;
                    m_oResults.m_fB3 = fB;
                    m_oResults.m_fC3 = fC;
                    m_oResults.m_fD3 = fD;
                    break;
                case EPoint.pZ2:
                    m_oResults.m_fAz = fA;
                    m_oResults.m_fBz = fB;
                    m_oResults.m_fCz = fC;
                    m_oResults.m_fDz = fD;
                    break;
            }
        }


        /// <summary>
        /// Reads the same four factors as MGetKh through ref parameters but, unlike MGetKh, leaves
        /// m_oResults untouched.
        /// </summary>
        public void MGetFactors(EPoint ePoint, ref float fA, ref float fB, ref float fC, ref float fD)
        {
            fA = MGetFactor(ePoint, EFactor.A);
            fB = MGetFactor(ePoint, EFactor.B);
            fC = MGetFactor(ePoint, EFactor.C);
            fD = MGetFactor(ePoint, EFactor.D);
        }


        /// <summary>
        /// Starts from empty arrays because MGetVectors replaces them through ref.
        /// CMethods.SGetFunctValue then takes the Ha grid, the table row and m_fHa and returns the
        /// factor.
        /// </summary>
        public float MGetFactor(EPoint ePoint, EFactor eFactor)
        {
            float[] afHa = new float[] { };
            float[] afTableLine = new float[] { };
            MGetVectors(ePoint, eFactor, ref afHa, ref afTableLine);
            return CMethods.SGetFunctValue(ref afHa, ref afTableLine, m_fHa);
        }


        /// <summary>
        /// Fills afHa with the Ha grid and afTableLine with the row for the soil type, point and
        /// factor. The two arrays match index by index: row value i belongs to Ha = afHa[i].
        /// </summary>
        public void MGetVectors(EPoint ePoint, EFactor eFactor, ref float[] afHa, ref float[] afTableLine)
        {
            // Array.Resize gives the caller new 11-element arrays, which is why both parameters
            // are ref. New elements are zero, so a soil type, point or factor with no table leaves
            // the row as 11 zeros.
            Array.Resize(ref afHa, 11);
            Array.Resize(ref afTableLine, 11);

            // The grid spans the Ha range MCheckInput allows, 2 to 15 m, in steps of 1 up to 10
            // and then 12 and 15. Every table row must list 11 values in this order, because
            // CopyTo into an 11-element array throws if a row is longer.
            float[] fHa = { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 15 };
            fHa.CopyTo(afHa, 0);

            // Each branch below copies one row and returns at once, so at most one row is ever
            // copied.
            if (m_oBackfill.m_eSoilType == ESoilType.Sand)
            {
                #region Faktory A
                if (ePoint == EPoint.p1)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fA1_A = { -34.0f, -25.0f, -16.0f, -12.3f, -8.5f, -6.8f, -5.2f, -3.9f, -2.7f, -1.3f, -0.3f };
                        fA1_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fA1_B = { 15.5f, 12.1f, 8.7f, 7.1f, 5.5f, 4.8f, 4.1f, 3.7f, 3.3f, 2.7f, 2.3f };
                        fA1_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fA1_C = { 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f };
                        fA1_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fA1_D = { 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f };
                        fA1_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

                #region Faktory B
                // Rows for point p2R, which MCalculate uses for the rotation value.
                if (ePoint == EPoint.p2R)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fB2_A = { -73.0f, -53.0f, -33.0f, -23.8f, -14.6f, -9.0f, -3.4f, -1.7f, 0.0f, 0.0f, 0.0f };
                        fB2_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fB2_B = { 42.5f, 34.7f, 27.0f, 23.0f, 19.0f, 16.3f, 13.5f, 12.0f, 10.5f, 9.0f, 7.8f };
                        fB2_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fB2_C = { 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f };
                        fB2_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fB2_D = { 1.3f, 1.2f, 1.1f, 1.0f, 0.9f, 0.8f, 0.7f, 0.6f, 0.5f, 0.3f, 0.0f };
                        fB2_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

                #region Faktory C
                // Rows for point p3T, which MCalculate uses for the translation value.
                if (ePoint == EPoint.p3T)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fC3_A = { -67.1f, -52.0f, -37.0f, -29.3f, -21.6f, -17.9f, -14.1f, -11.6f, -9.1f, -5.2f, -0.9f };
                        fC3_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fC3_B = { 36.0f, 30.0f, 23.9f, 21.3f, 18.7f, 17.2f, 15.8f, 14.8f, 13.9f, 12.3f, 10.6f };
                        fC3_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fC3_C = { 1.8f, 1.7f, 1.5f, 1.4f, 1.2f, 1.1f, 1.0f, 0.8f, 0.7f, 0.4f, 0.0f };
                        fC3_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fC3_D = { 1.0f, 0.9f, 0.8f, 0.8f, 0.7f, 0.6f, 0.5f, 0.5f, 0.4f, 0.2f, 0.0f };
                        fC3_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

                #region Faktory Z
                // The pZ2 rows give the depth Z2 through the Kh formula rather than a Kh value.
                if (ePoint == EPoint.pZ2)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fZ_A = { -0.4f, -0.1f, 0.2f, 0.5f, 0.8f, 1.1f, 1.4f, 1.7f, 2.0f, 2.6f, 3.5f };
                        fZ_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fZ_B = { 0.5f, 0.4f, 0.4f, 0.3f, 0.3f, 0.3f, 0.2f, 0.2f, 0.1f, 0.1f, -0.1f };
                        fZ_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fZ_C = { 2.7f, 2.5f, 2.2f, 2.0f, 1.8f, 1.5f, 1.3f, 1.1f, 0.9f, 0.4f, -0.3f };
                        fZ_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fZ_D = { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.8f, 0.9f, 1.0f, 1.2f, 1.5f };
                        fZ_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion


            }
            else if (m_oBackfill.m_eSoilType == ESoilType.Gravel)
            {


                #region Faktory A
                // Gravel rows follow the same point and factor layout as the sand rows above.
                if (ePoint == EPoint.p1)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fA1_A = { -11.9f, -11.1f, -10.3f, -9.5f, -8.7f, -7.9f, -7.1f, -6.2f, -5.4f, -3.8f, -1.4f };
                        fA1_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fA1_B = { 4.3f, 4.2f, 4.0f, 3.9f, 3.7f, 3.6f, 3.4f, 3.3f, 3.1f, 2.8f, 2.4f };
                        fA1_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fA1_C = { -14.0f, -9.7f, -5.5f, -3.0f, -0.6f, 0.7f, 2.0f, 2.2f, 2.3f, 1.4f, -0.7f };
                        fA1_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fA1_D = { 5.0f, 3.9f, 2.8f, 2.1f, 1.4f, 0.9f, 0.5f, 0.4f, 0.3f, 0.3f, 0.5f };
                        fA1_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

                #region Faktory B
                if (ePoint == EPoint.p2R)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fB2_A = { -73.2f, -61.7f, -50.2f, -40.8f, -31.5f, -25.4f, -19.2f, -15.6f, -12.0f, -5.9f, 0.0f };
                        fB2_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fB2_B = { 27.2f, 24.1f, 21.0f, 18.6f, 16.3f, 14.9f, 13.4f, 12.4f, 11.4f, 9.9f, 8.5f };
                        fB2_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fB2_C = { -2.2f, 1.3f, 4.8f, 5.8f, 6.8f, 6.5f, 6.2f, 5.4f, 4.5f, 2.8f, 0.0f };
                        fB2_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fB2_D = { 10.4f, 7.6f, 4.8f, 3.6f, 2.3f, 1.7f, 1.0f, 0.5f, 0.0f, 0.0f, 0.0f };
                        fB2_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

                #region Faktory C
                if (ePoint == EPoint.p3T)
                {
                    if (eFactor == EFactor.A)
                    {
                        // In this row and the next three, the entries for Ha = 6, 7 and 8 repeat,
                        // so the looked-up factor is flat over that range.
                        float[] fC3_A = { -55.6f, -52.1f, -48.7f, -45.2f, -41.8f, -41.8f, -41.8f, -34.9f, -28.1f, -21.2f, -10.9f };
                        fC3_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fC3_B = { 22.7f, 21.7f, 20.7f, 19.7f, 18.7f, 18.7f, 18.7f, 16.7f, 14.7f, 12.7f, 9.7f };
                        fC3_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fC3_C = { -24.1f, -12.2f, -0.3f, 4.4f, 9.1f, 9.1f, 9.1f, 10.9f, 12.7f, 9.8f, 4.5f };
                        fC3_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fC3_D = { 12.1f, 8.5f, 4.8f, 3.2f, 1.6f, 1.6f, 1.6f, 1.1f, 0.7f, 1.1f, 2.5f };
                        fC3_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

                #region Faktory Z
                if (ePoint == EPoint.pZ2)
                {
                    if (eFactor == EFactor.A)
                    {
                        float[] fZ_A = { -0.3f, -0.1f, 0.1f, 0.3f, 0.5f, 0.7f, 0.9f, 1.1f, 1.3f, 1.7f, 2.3f };
                        fZ_A.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.B)
                    {
                        float[] fZ_B = { 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f };
                        fZ_B.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.C)
                    {
                        float[] fZ_C = { 2.8f, 2.7f, 2.6f, 2.4f, 2.3f, 2.2f, 2.1f, 1.9f, 1.8f, 1.6f, 1.2f };
                        fZ_C.CopyTo(afTableLine, 0);
                        return;
                    }
                    else if (eFactor == EFactor.D)
                    {
                        float[] fZ_D = { 0.5f, 0.6f, 0.6f, 0.7f, 0.8f, 0.9f, 0.9f, 1.0f, 1.1f, 1.2f, 1.5f };
                        fZ_D.CopyTo(afTableLine, 0);
                        return;
                    }
                }
                #endregion

            }
        }
    }
    #endregion

}
