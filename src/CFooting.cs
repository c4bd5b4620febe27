/*
 * Computes, for one footing on a layered soil profile, the values Ks for vertical (Z) and
 * horizontal (X) loading, and keeps every intermediate value in m_oResults for display. Geological
 * layers get their depths from MSetAllZtZb and are split at the water level into calculation
 * layers. MCalculate runs a Z pass and then an X pass through MGetKs, which sums per-layer values
 * from MGetKi. Each of these combines a factor-table value (MGetKz or MGetKx) with the layer's
 * share of a unit influence curve, read at depth ratios to an interpolated Hs. Every step appends
 * to result lists, so MDeleteResults must run before each recalculation, and MCheckInput checks
 * inputs against the table ranges and per-class load limits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IBridge
{
    /// <summary>
    /// With both [Serializable] and ISerializable, the formatter saves through GetObjectData and
    /// loads through the (SerializationInfo, StreamingContext) constructor. Only the keys written
    /// and read there are stored, not the fields found by reflection. A field added to the class is
    /// not saved or restored unless both members are extended.
    /// </summary>
    [Serializable]
    public class CFooting:ISerializable
    {
        /// <summary>
        /// Footing's name.
        /// </summary>
        public string m_sName;
        /// <summary>
        /// Footing's width [m].
        /// </summary>
        public float m_fBf = 0;
        /// <summary>
        /// Footing's length [m].
        /// </summary>
        public float m_fLf = 0;
        /// <summary>
        /// Average loading in direction z [kN/m2].
        /// </summary>
        public float m_fFz = 0;
        /// <summary>
        /// Average loading in direction x [kN/m2].
        /// </summary>
        public float m_fFx = 0;
        /// <summary>
        /// Level of ground water [m].
        /// </summary>
        public float m_fGwl = 0;
        /// <summary>
        /// Table of geological layers.
        /// </summary>
        public List<CLayer> m_aoLayersTab = null;
        /// <summary>
        /// Table of calculation layers.
        /// </summary>
        public List<CLayer> m_aoLayersCalc = null;
        /// <summary>
        /// A container for calculation results.
        /// </summary>
        public CResFooting m_oResults = null;

        /// <summary>
        /// Set a name and standard parameters of new CFooting.
        /// </summary>
        /// <param name="sName">Proposed name.</param>
        public CFooting(string sName)
        {
            // The profile starts with one default layer, so the geological list is never empty
            // after construction.
            m_sName = sName;
            // The numeric inputs keep their initial value of 0, so a new footing fails the Bf and
            // Lf range checks in MCheckInput until they are set. m_aoLayersCalc starts empty and
            // is filled only by MCreateLayersCalc. m_oResults must exist because MDeleteResults
            // and the calculation methods use it without a null check.
            CLayer oLayerZero = new CLayer();
            m_aoLayersTab = new List<CLayer>();
            m_aoLayersTab.Add(oLayerZero);
            m_aoLayersCalc = new List<CLayer>();
            m_oResults = new CResFooting();
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        public CFooting(SerializationInfo info, StreamingContext ctxt)
        {
            // The keys must match those written in GetObjectData exactly. A renamed field breaks
            // loading of files saved earlier.
            m_sName = (string)info.GetValue("m_sName", typeof(string));
            // GetValue looks values up by name, so the order of these reads need not match the
            // order of the AddValue calls in GetObjectData. A name that is absent from the stream
            // makes GetValue throw SerializationException, and the whole load fails. The casts
            // also throw if a stored value has a different type.
            m_fBf = (float)info.GetValue("m_fBf", typeof(float));
            m_fLf = (float)info.GetValue("m_fLf", typeof(float));
            m_fFz = (float)info.GetValue("m_fFz", typeof(float));
            m_fFx = (float)info.GetValue("m_fFx", typeof(float));
            m_fGwl = (float)info.GetValue("m_fGwl", typeof(float));
            // The layer lists and the result container come back as whole object graphs, so
            // CLayer, the types it holds and CResFooting must be serializable as well for both
            // saving and loading to work.
            m_aoLayersTab = (List<CLayer>)info.GetValue("m_aoLayersTab", typeof(List<CLayer>));
            m_aoLayersCalc = (List<CLayer>)info.GetValue("m_aoLayersCalc", typeof(List<CLayer>));
            // Results are restored as saved rather than recalculated, so a loaded footing holds
            // whatever result lists were stored until MCalculate runs again.
            m_oResults = (CResFooting)info.GetValue("m_oResults", typeof(CResFooting));
        }

        /// <summary>
        /// Serialization of object.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Each field is written under its own name. A file saved before a key was introduced
            // does not contain it, and the matching read in the deserialization constructor then
            // throws.
            info.AddValue("m_sName", m_sName);
            info.AddValue("m_fBf", m_fBf);
            info.AddValue("m_fLf", m_fLf);
            info.AddValue("m_fFz", m_fFz);
            info.AddValue("m_fFx", m_fFx);
            info.AddValue("m_fGwl", m_fGwl);
            // m_aoLayersCalc is saved too, although MCalculate rebuilds it from m_aoLayersTab and
            // m_fGwl on every run. The stored copy is replaced at the next calculation.
            info.AddValue("m_aoLayersTab", m_aoLayersTab);
            info.AddValue("m_aoLayersCalc", m_aoLayersCalc);
            info.AddValue("m_oResults", m_oResults);
        }

        /// <summary>
        /// Set Zt and Zb parameters of layers in m_aoLayersTab.
        /// </summary>
        public void MSetAllZtZb()
        {
            // Depths accumulate from the surface downward: each layer's top is the previous
            // layer's bottom, and its bottom adds its own thickness m_fHi. Example: thicknesses 2,
            // 3 and 1.5 give 0–2, 2–5 and 5–6.5. MCalculate does not call this method, so Zt and
            // Zb must be refreshed after any change to a thickness or to the layer order, before
            // MCreateLayersCalc reads them.
            for (int i = 0; i < m_aoLayersTab.Count; i++)
            {
                // The first layer is always reset to start at depth 0, whatever Zt it carried
                // before.
                if (i == 0)
                    m_aoLayersTab[i].m_fZt = 0;
                else
                    m_aoLayersTab[i].m_fZt = m_aoLayersTab[i - 1].m_fZb;
                // The loop runs top-down, so layer i − 1 already has its new bottom when layer i
                // reads it. Any other order would mix old and new depths.
                m_aoLayersTab[i].m_fZb = m_aoLayersTab[i].m_fZt + m_aoLayersTab[i].m_fHi;
            }
        }

        /// <summary>
        /// Delete all calculated results.
        /// </summary>
        public void MDeleteResults()
        {
            // Every result list is cleared here because the calculation only appends to them.
            // m_fKzs and m_fKxs are reset together with the flag.
            m_oResults.m_bIsUpToDate = false;

            // Z-pass lists: the factors K, L, M and N and the wet factor Wz, each with one entry
            // per calculation layer after a full calculation.
            m_oResults.m_afK.Clear();
            m_oResults.m_afL.Clear();
            m_oResults.m_afM.Clear();
            m_oResults.m_afN.Clear();
            m_oResults.m_afWz.Clear();

            // X-pass lists: the factors P to U and the wet factor Wx, filled in the same per-layer
            // order as the Z lists.
            m_oResults.m_afP.Clear();
            m_oResults.m_afQ.Clear();
            m_oResults.m_afR.Clear();
            m_oResults.m_afS.Clear();
            m_oResults.m_afT.Clear();
            m_oResults.m_afU.Clear();
            m_oResults.m_afWx.Clear();

            // Kz and Kx per layer, and Hs, which MGetZrtb fills only once per layer. If m_afHs
            // were left full, its count check would stop any new Hs, Zrt or Zrb from being
            // recorded.
            m_oResults.m_afKz.Clear();
            m_oResults.m_afKx.Clear();
            m_oResults.m_afHs.Clear();

            // The depth ratios Zrt and Zrb (one entry per layer) and the curve readings Urt and
            // Urb (one entry per layer and direction).
            m_oResults.m_afZrt.Clear();
            m_oResults.m_afZrb.Clear();
            m_oResults.m_afUrtz.Clear();
            m_oResults.m_afUrbz.Clear();
            m_oResults.m_afUrtx.Clear();
            m_oResults.m_afUrbx.Clear();

            // Per-layer Ki values, including the −1 entries that mark layers left out of the sums.
            m_oResults.m_afKzi.Clear();
            m_oResults.m_afKxi.Clear();
            m_oResults.m_fKzs = 0;
            m_oResults.m_fKxs = 0;
        }

        /// <summary>
        /// Create calculation layers from geological layers. Divide geological layers by Gwl.
        /// </summary>
        public void MCreateLayersCalc()
        {
            // Calculation layers are rebuilt from scratch on every call. A geological layer is
            // split at m_fGwl when the water level cuts through it. The m_bWater flag marks the
            // part below the water and later switches on the Wz and Wx reductions.
            m_aoLayersCalc.Clear();
            // Each geological layer yields one or two calculation layers, in the same top-down
            // order. With contiguous, positive-thickness layers at most one can straddle m_fGwl,
            // so the calculation list has at most one more entry than the geological one. With
            // m_fGwl at its initial 0, every layer of positive thickness has its top at or below
            // the water and is built wet by the last branch.
            for(int i = 0; i < m_aoLayersTab.Count; i++)
            {
                // A layer whose bottom is at or above the water level stays entirely dry. A bottom
                // exactly at m_fGwl counts as dry, so no zero-thickness wet slice is created.
                if (m_aoLayersTab[i].m_fZb <= m_fGwl)
                    m_aoLayersCalc.Add(new CLayer(m_aoLayersTab[i].m_oSoil, m_aoLayersTab[i].m_fZt, m_aoLayersTab[i].m_fZb, false));
                else if(m_aoLayersTab[i].m_fZt < m_fGwl)
                {
                    // Example: a layer from 0 to 5 m with m_fGwl = 3 becomes a dry layer 0–3 and a
                    // wet layer 3–5. The two parts share the same soil object.
                    m_aoLayersCalc.Add(new CLayer(m_aoLayersTab[i].m_oSoil, m_aoLayersTab[i].m_fZt, m_fGwl, false));
                    m_aoLayersCalc.Add(new CLayer(m_aoLayersTab[i].m_oSoil, m_fGwl, m_aoLayersTab[i].m_fZb, true));
                }
                else
                    m_aoLayersCalc.Add(new CLayer(m_aoLayersTab[i].m_oSoil, m_aoLayersTab[i].m_fZt, m_aoLayersTab[i].m_fZb, true));
            }
        }

        /// <summary>
        /// Calculate Kzs and Kxs.
        /// </summary>
        public void MCalculate()
        {
            // Result lists are only ever appended to, one entry per calculation layer and
            // direction. Call MDeleteResults before recalculating, otherwise the old entries stay
            // in front of the new ones and the per-layer positions no longer match m_aoLayersCalc.
            MCreateLayersCalc();
            // Z is computed before X. So m_afHs, m_afZrt and m_afZrb are filled during the Z pass,
            // and the X pass reuses the same depths without adding more.
            float fKzs = MGetKs(EDirection.Z);
            // The X pass appends its own curve readings, Ki values and P-to-U factors but reuses
            // the Hs and depth ratios recorded during the Z pass. The X curve reaches zero sooner,
            // so a layer can contribute to Kzs and still be skipped for Kxs.
            float fKxs = MGetKs(EDirection.X);
            // A −1 from MGetKs is stored unchanged, so m_fKzs or m_fKxs reads −1 when no layer
            // contributed in that direction.
            m_oResults.m_fKzs = fKzs;
            m_oResults.m_fKxs = fKxs;
            // The flag is set only after both passes return. If either pass throws, this line is
            // not reached and the flag keeps the value it had before.
            m_oResults.m_bIsUpToDate = true;
        }

        /// <summary>
        /// Get Ks value.
        /// </summary>
        /// <param name="eDir">Direction of loading.</param>
        /// <returns>Ks [m/kN].</returns>
        public float MGetKs(EDirection eDir)
        {
            // Layer compliances are summed like springs in series: 1/Ks = sum of 1/Ki. Example: Ki
            // values 2 and 3 give 1/(0.5 + 0.333) = 1.2.
            float fKs = 0;
            // Example: calculation layers with Ki 120, −1 and 40 give 1/120 + 1/40 ≈ 0.0333, so Ks
            // = 30, and the −1 layer is skipped. Because all added terms are positive, Ks never
            // exceeds the smallest contributing Ki.
            float fKsReversed = 0;
            float fKi;
            // Layers are visited in list order, and each MGetKi call appends to the result lists,
            // so list positions follow the order of m_aoLayersCalc.
            for(int i = 0; i < m_aoLayersCalc.Count; i++)
            {
                fKi = MGetKi(i, eDir);
                // A negative Ki marks a layer that lies wholly outside the influenced depth or has
                // no thickness there. It is left out of the sum rather than dividing by it.
                if (fKi < 0)
                    continue;
                // A Ki of exactly 0 passes the negative test. In float arithmetic 1/0 is positive
                // infinity, the total stays infinite, and the division below makes Ks 0. A NaN Ki
                // also passes the test and makes the total NaN. NaN > 0 is false, so Ks then
                // becomes −1.
                fKsReversed += 1 / fKi;
            }
            // When no layer contributes, the result is -1 instead of a division by zero. Callers
            // must treat a negative Ks as "no value".
            if (fKsReversed > 0)
                fKs = 1 / fKsReversed;
            else
                fKs = -1;

            return fKs;
        }

        /// <summary>
        /// Get Kiz / Kix.
        /// </summary>
        /// <param name="iLayer">Index of analyzed calculation layer.</param>
        /// <param name="eDir">Direction of loading.</param>
        /// <returns>Ki [m/kN].</returns>
        public float MGetKi(int iLayer, EDirection eDir)
        {
            // MGetUrtb writes both readings through ref. The zeros here only satisfy definite
            // assignment for the ref arguments.
            float fUrt = 0;
            float fUrb = 0;
            // MGetUrtb must run before MGetKz/MGetKx. That order fixes the sequence in which the
            // per-layer result lists are filled.
            MGetUrtb(iLayer, eDir, ref fUrt, ref fUrb);

            float fK = 0;
            // The direction selects both the formula and the lists that grow: the Z branch appends
            // K, L, M, N, Wz and Kz, and the X branch appends P to U, Wx and Kx. The layer value
            // does not depend on depth directly, only on the soil, footing size, loads and wet
            // flag.
            if (eDir == EDirection.Z)
                fK = MGetKz(iLayer);
            else
                fK = MGetKx(iLayer);

            // Example: Kz = 15 for a layer spanning Zr 0.1 to 0.2 reads Urt = 0.903 and Urb =
            // 0.779 on the Z curve, so Ki = 15 / 0.124 ≈ 121. A thinner slice of the curve gives a
            // larger Ki and a smaller contribution 1/Ki to the sum in MGetKs.
            float fKi = 0;
            // Urt = 0 means the top of the layer is already at or below the depth where the
            // reduction curve reaches zero. Urt == Urb means the layer has no share of the curve.
            // Both cases return -1 so that MGetKs skips the layer.
            if (fUrt.Equals(0f) || fUrt.Equals(fUrb))
                fKi = -1;
            else
                fKi = fK / (fUrt - fUrb);
            // The −1 marker is stored like any other value, so m_afKzi and m_afKxi keep exactly
            // one entry per calculation layer and stay aligned with the other per-layer lists.
            if (eDir == EDirection.Z)
                m_oResults.m_afKzi.Add(fKi);
            else
                m_oResults.m_afKxi.Add(fKi);

            return fKi;
        }

        /// <summary>
        /// Get Kz from equation.
        /// </summary>
        /// <param name="iLayer">Index of analyzed layer.</param>
        /// <returns>Kz [m/kN].</returns>
        public float MGetKz(int iLayer)
        {
            // Each factor is interpolated from its own table at the footing's Bf and Lf for the
            // layer's soil class. None of them depends on depth, so two layers of the same class
            // get the same K, L, M and N. Only their Edef, wet flag and curve share set them
            // apart.
            float fK = MGetFactor(iLayer, EFactor.K);
            float fL = MGetFactor(iLayer, EFactor.L);
            float fM = MGetFactor(iLayer, EFactor.M);
            float fN = MGetFactor(iLayer, EFactor.N);
            // A dry layer gets Wz = 1, so wetness enters Kz only through this multiplier. Example:
            // the SW value of about 15.0 from the worked formula below becomes 15.0 · 0.65 ≈ 9.75
            // when the layer lies below the water.
            float fWz = MGetWz(iLayer);
            // Edef comes from the soil object that both parts of a split layer share. Both parts
            // therefore use the same modulus and differ only in Wz and in their depth range.
            float fEdef = m_aoLayersCalc[iLayer].m_oSoil.m_fEdef;
            // N and the Wz reduction both scale the layer value, and Fz enters only through the
            // first term. Example: K = 7730, L = 95, Fz = 200, M = 11.32, Edef = 30, N = 75, Wz =
            // 1 gives (7730/295 + 11.32) · 30 / 75 ≈ 15.0.
            float fKz = ((fK / (fL + m_fFz) + fM)) * fEdef / fN * fWz;

            // These appends happen once per layer in the Z pass, so index i in each list matches
            // calculation layer i.
            m_oResults.m_afK.Add(fK);
            m_oResults.m_afL.Add(fL);
            m_oResults.m_afM.Add(fM);
            m_oResults.m_afN.Add(fN);
            m_oResults.m_afWz.Add(fWz);
            m_oResults.m_afKz.Add(fKz);
            return fKz;
        }

        /// <summary>
        /// Get Kx from equation.
        /// </summary>
        /// <param name="iLayer">Index of analyzed layer.</param>
        /// <returns>Kx [m/kN].</returns>
        public float MGetKx(int iLayer)
        {
            // Kx uses Gdef in place of Edef, and Fx enters only through the P and Q terms. With Fx
            // = 0 the expression reduces to (T − S·Fz) · Gdef / U · Wx for every class, the form
            // that the zero-P-and-Q classes always have.
            float fP = MGetFactor(iLayer, EFactor.P);
            float fQ = MGetFactor(iLayer, EFactor.Q);
            float fR = MGetFactor(iLayer, EFactor.R);
            float fS = MGetFactor(iLayer, EFactor.S);
            float fT = MGetFactor(iLayer, EFactor.T);
            float fU = MGetFactor(iLayer, EFactor.U);
            // Wx comes from its own table, so a wet layer's Kx and Kz are reduced by different
            // factors.
            float fWx = MGetWx(iLayer);
            // Example: SW with Bf = 3, Lf = 6, Fz = 200, Fx = 50, Gdef = 10 and Wx = 1 gives
            // (0.00977·50·200 − 13.4·50) / 100 = −5.723. Then −5.723 − 0.0126·200 + 29.3 ≈ 21.06,
            // and 21.06 · 10 / 29.3 ≈ 7.19.
            float fGdef = m_aoLayersCalc[iLayer].m_oSoil.m_fGdef;
            // For classes whose P and Q tables are all zero, the Fx terms drop out and R is set to
            // 1 only to keep the division defined. Kx then reduces to (T - S·Fz) · Gdef / U · Wx.
            float fKx = (( ( fP * m_fFx * m_fFz - fQ * m_fFx) / fR - fS * m_fFz + fT)) * fGdef / fU * fWx;

            // These appends mirror the Z-pass ones, one entry per layer in layer order. Index i of
            // m_afP, m_afWx and m_afKx refers to the same calculation layer as index i of m_afK.
            m_oResults.m_afP.Add(fP);
            m_oResults.m_afQ.Add(fQ);
            m_oResults.m_afR.Add(fR);
            m_oResults.m_afS.Add(fS);
            m_oResults.m_afT.Add(fT);
            m_oResults.m_afU.Add(fU);
            m_oResults.m_afWx.Add(fWx);
            m_oResults.m_afKx.Add(fKx);
            return fKx;
        }

        /// <summary>
        /// Get factor from tables using given calculation layer.
        /// </summary>
        /// <param name="iLayer">Calculation layer index.</param>
        /// <param name="eFactor">Factor to search.</param>
        /// <returns>Value of factor ( K,..., U ).</returns>
        public float MGetFactor(int iLayer, EFactor eFactor)
        {
            // MGetArraysTabCD replaces these empty arrays with Array.Resize, which is why they
            // travel by ref. The caller sees the new four-element arrays afterwards.
            float[] afBf = new float[0];
            float[] afTableLine6 = new float[0];
            float[] afTableLine32 = new float[0];
            // Each table gives four values for Bf = 3, 4, 6, 8 in two rows, one for Lf = 6 and one
            // for Lf = 32.
            MGetArraysTabCD(iLayer, eFactor, ref afBf, ref afTableLine6, ref afTableLine32);
            // First the two rows are blended by Lf, then the result is read at Bf. Example: Lf =
            // 19 lies halfway between 6 and 32.
            float[] afInterpolated = CMethods.STwoVectInterpol(ref afTableLine6, ref afTableLine32, 6, 32, m_fLf);
            // The Bf axis from 3 to 8 and the Lf rows 6 and 32 match the ranges MCheckInput
            // enforces, so input that passed the check lies inside both table axes.
            float fFactorValue = CMethods.SGetFunctValue(ref afBf, ref afInterpolated, m_fBf);
            // For every class, N, R and U hold one constant in all eight cells, so Bf and Lf have
            // nothing to vary over and those factors equal the table constant. The other factors
            // can vary with Bf or Lf.
            return fFactorValue;
        }

        /// <summary>
        /// Get arrays containing Bf/Lf and factor values in lines 6 and 32.
        /// </summary>
        /// <param name="iLayer">Calculation layer.</param>
        /// <param name="eFactor">Factor to load.</param>
        /// <param name="afBf">Reference on the array containing Bf values.</param>
        /// <param name="afTableLine6">Reference on the array containing factor values for Lf = 6.</param>
        /// <param name="afTableLine32">Reference on the array containing factor values for Lf = 32.</param>
        public void MGetArraysTabCD(int iLayer, EFactor eFactor, ref float[] afBf, ref float[] afTableLine6, ref float[] afTableLine32)
        {
            // The arrays are resized to four entries because MFillArrays writes indexes 0–3
            // without any check.
            Array.Resize(ref afBf, 4);
            // Array.Resize on a zero-length array allocates a new array of four zeros and hands it
            // back through the ref. Any row the switch below does not write stays all 0.
            Array.Resize(ref afTableLine6, 4);
            Array.Resize(ref afTableLine32, 4);
            // The Bf axis is the same for every class and factor; only the two factor rows change
            // between cases.
            float[] aBf = {3, 4, 6, 8};
            aBf.CopyTo(afBf,0);
            // The class is read from the calculation layer's soil, so both parts of a layer split
            // at the water read the same rows.
            ESoilClass eSC = m_aoLayersCalc[iLayer].m_oSoil.m_eSoilClass;

            // A class with no case here leaves both rows at zero, so every factor comes out as 0.
            switch(eSC)
            {
                // SW: N = 75, R = 100 and U = 29.3 in every cell. K falls only slightly with Bf in
                // both rows, while L and M change much more strongly over Bf.
                case ESoilClass.SW:
                    switch(eFactor)
                    {
                        // Example: at Bf = 6 the K rows hold 7520 for Lf = 6 and 4960 for Lf = 32,
                        // and the blend over Lf works between these two values.
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7730, 7660, 7520, 7380, 4990, 4980, 4960, 4930);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                95, 103, 120, 137, 65, 78, 103, 128);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                11.32f, 8.7f, 7.51f, 6.9f, 9.26f, 7.11f, 5.32f, 4.46f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                75, 75, 75, 75, 75, 75, 75, 75);
                            break;
                        // This P row is the same for SW, SP, SF, SM and SC, so among these classes
                        // the P·Fx·Fz term differs only through the R it is divided by.
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00977f, 0.00674f, 0.00535f, 0.00464f, 0.00653f, 0.00445f, 0.00317f, 0.00225f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                13.4f, 9.01f, 6.35f, 5.28f, 9.53f, 6.31f, 3.92f, 3.06f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                100, 100, 100, 100, 100, 100, 100, 100);
                            break;
                        // The S row is also common to SW, SP, SF, SM and SC, so for a given
                        // footing and Fz the S·Fz term in Kx is the same for all of them.
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0126f, 0.0095f, 0.0081f, 0.0075f, 0.009f, 0.0071f, 0.0057f, 0.005f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                29.3f, 23.5f, 19.8f, 18, 22.2f, 18.4f, 14.5f, 12.3f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                29.3f, 29.3f, 29.3f, 29.3f, 29.3f, 29.3f, 29.3f, 29.3f);
                            break;
                        // An EFactor outside K to U falls to this default, which writes nothing
                        // and leaves both rows at zero, as in every class below.
                        default:
                            break;
                    }
                    break;
                // SP: N = 40, R = 75 and U = 15.6 throughout. In the Lf = 32 row K falls from 2250
                // to 1890 over Bf, a steeper drop than SW's 4990 to 4930.
                case ESoilClass.SP:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3080f, 3070f, 3040f, 3010f, 2250f, 2180f, 2030f, 1890f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                57f, 62f, 71f, 80, 56f, 56f, 57f, 58f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                4.68f, 4.01f, 3.4f, 2.94f, 3.95f, 3.2f, 2.49f, 2.24f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                40, 40, 40, 40, 40, 40, 40, 40);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00977f, 0.00674f, 0.00535f, 0.00464f, 0.00653f, 0.00445f, 0.00317f, 0.00225f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                8.1f, 5.88f, 4.63f, 3.63f, 5.87f, 4.35f, 2.95f, 2.05f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                75, 75, 75, 75, 75, 75, 75, 75);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0126f, 0.0095f, 0.0081f, 0.0075f, 0.009f, 0.0071f, 0.0057f, 0.005f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                16.4f, 13.2f, 11.3f, 10.3f, 12.6f, 10.3f, 8.2f, 7.1f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                15.6f, 15.6f, 15.6f, 15.6f, 15.6f, 15.6f, 15.6f, 15.6f);
                            break;
                        default:
                            break;
                    }
                    break;
                // SF: N = 21, R = 50 and U = 8.1. Its K rises slightly with Bf in the Lf = 6 row
                // (1280 to 1300) but falls in the Lf = 32 row (950 to 910).
                case ESoilClass.SF:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1280, 1280, 1290, 1300, 950, 940, 930, 910);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                29, 33, 40, 47, 29, 32, 37, 41);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                2, 1.91f, 1.63f, 1.36f, 1.95f, 1.49f, 1.12f, 0.98f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                21, 21, 21, 21, 21, 21, 21, 21);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00977f, 0.00674f, 0.00535f, 0.00464f, 0.00653f, 0.00445f, 0.00317f, 0.00225f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                4.85f, 3.65f, 2.55f, 2.05f, 3.5f, 2.63f, 1.85f, 1.23f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                50, 50, 50, 50, 50, 50, 50, 50);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0126f, 0.0095f, 0.0081f, 0.0075f, 0.009f, 0.0071f, 0.0057f, 0.005f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.4f, 7.7f, 6.5f, 5.9f, 7.3f, 6.0f, 4.8f, 4.1f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                8.1f, 8.1f, 8.1f, 8.1f, 8.1f, 8.1f, 8.1f, 8.1f);
                            break;
                        default:
                            break;
                    }
                    break;
                // SM and SC fall through to one branch, so this method gives them identical
                // factors. They still differ in their Fz bounds, Hs tables and load limits, though
                // their wet factors in MGetWz and MGetWx match.
                case ESoilClass.SM:
                case ESoilClass.SC:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                680f, 670f, 650f, 630f, 480f, 460f, 430f, 410f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                21f, 25f, 31f, 37f, 15f, 17f, 22f, 26f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.84f, 0.8f, 0.74f, 0.67f, 0.75f, 0.69f, 0.57f, 0.44f);
                            break;
                        // N = 10 for SM and SC, the smallest divisor among the sand and gravel
                        // classes, so for the same bracket and Edef their Kz comes out larger than
                        // for the other sands.
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                10, 10, 10, 10, 10, 10, 10, 10);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00977f, 0.00674f, 0.00535f, 0.00464f, 0.00653f, 0.00445f, 0.00317f, 0.00225f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1.5f, 0.98f, 0.9f, 0.71f, 1.16f, 0.95f, 0.65f, 0.41f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                37.5f, 37.5f, 37.5f, 37.5f, 37.5f, 37.5f, 37.5f, 37.5f);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0126f, 0.0095f, 0.0081f, 0.0075f, 0.009f, 0.0071f, 0.0057f, 0.005f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                5f, 4.1f, 3.5f, 3.3f, 3.9f, 3.3f, 2.6f, 2.3f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3.8f, 3.8f, 3.8f, 3.8f, 3.8f, 3.8f, 3.8f, 3.8f);
                            break;
                        default:
                            break;
                    }
                    break;
                // GW has the largest constants in this method, N = 430 and U = 179.2, and its own
                // S row. In the Lf = 32 row its K rises with Bf (21900 to 23200), while the Lf = 6
                // row falls (39700 to 36100).
                case ESoilClass.GW:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                39700f, 39000f, 37500f, 36100f, 21900f, 22100f, 22600f, 23200f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                130f, 134f, 142f, 150f, 68f, 81f, 106f, 132f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                51.2f, 42.18f, 34.57f, 31.35f, 43.76f, 33.05f, 22.5f, 19.62f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                430, 430, 430, 430, 430, 430, 430, 430);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0372f, 0.0345f, 0.0292f, 0.0238f, 0.0243f, 0.0225f, 0.0189f, 0.0154f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                73.4f, 56f, 44.2f, 34.9f, 47.8f, 40.6f, 30.5f, 23.5f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                150, 150, 150, 150, 150, 150, 150, 150);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0401f, 0.0384f, 0.035f, 0.0316f, 0.0247f, 0.0241f, 0.0228f, 0.0215f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                152.7f, 121.7f, 105.7f, 96.4f, 106.9f, 89.8f, 74.6f, 64.7f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                179.2f, 179.2f, 179.2f, 179.2f, 179.2f, 179.2f, 179.2f, 179.2f);
                            break;
                        default:
                            break;
                    }
                    break;
                // GP: N = 210, R = 125 and U = 87.5. K is nearly flat over Bf, 16000 to 16100 for
                // Lf = 6 and 9200 to 9400 for Lf = 32.
                case ESoilClass.GP:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                16000f, 16000f, 16000f, 16100f, 9200f, 9200f, 9300f, 9400f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                100f, 109f, 127f, 144f, 58f, 67f, 84f, 101f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                21.15f, 17.63f, 14.32f, 12.44f, 18.73f, 15.73f, 10.89f, 8.64f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                210, 210, 210, 210, 210, 210, 210, 210);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0275f, 0.0247f, 0.0193f, 0.0139f, 0.0157f, 0.0146f, 0.0124f, 0.0102f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                41.1f, 30f, 23.1f, 19.2f, 25.4f, 21.1f, 16.9f, 13.2f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                125, 125, 125, 125, 125, 125, 125, 125);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0316f, 0.029f, 0.0239f, 0.0187f, 0.0184f, 0.0174f, 0.0155f, 0.0135f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                76.9f, 61.1f, 52.3f, 48.2f, 53.7f, 45.4f, 37.9f, 32.7f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                87.5f, 87.5f, 87.5f, 87.5f, 87.5f, 87.5f, 87.5f, 87.5f);
                            break;
                        default:
                            break;
                    }
                    break;
                // GF keeps K constant over Bf in each row, 7800 for Lf = 6 and 4800 for Lf = 32,
                // so its K varies only with Lf.
                case ESoilClass.GF:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7800f, 7800f, 7800f, 7800f, 4800f, 4800f, 4800f, 4800f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                70f, 79f, 97f, 115f, 48f, 54f, 67f, 80f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.06f, 7.86f, 6.87f, 6.53f, 7.5f, 6.8f, 4.78f, 4.0f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                95, 95, 95, 95, 95, 95, 95, 95);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0166f, 0.0149f, 0.0117f, 0.0085f, 0.0104f, 0.0094f, 0.0073f, 0.0051f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                19.6f, 14.8f, 11.4f, 9.5f, 13.1f, 10.9f, 7.9f, 6.1f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                100, 100, 100, 100, 100, 100, 100, 100);
                            break;
                        // GF, GM and GC share this S row; the sand classes above use a different
                        // one.
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0202f, 0.0186f, 0.0154f, 0.0122f, 0.0138f, 0.0127f, 0.0106f, 0.0085f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                36f, 29f, 24.7f, 22.7f, 26.7f, 22.6f, 17.9f, 15.3f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                38.0f, 38.0f, 38.0f, 38.0f, 38.0f, 38.0f, 38.0f, 38.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // GM: N = 70, R = 75 and U = 26.9. Its K rows fall gently with Bf, from 6330 to
                // 6240 and from 4030 to 3630.
                case ESoilClass.GM:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                6330f, 6310f, 6270f, 6240f, 4030f, 3950f, 3790f, 3630f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                52f, 59f, 74f, 88f, 36f, 40f, 50f, 60f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                6.72f, 6.18f, 5.08f, 3.99f, 6.42f, 5.77f, 4.48f, 3.18f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                70, 70, 70, 70, 70, 70, 70, 70);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0113f, 0.0104f, 0.0086f, 0.0068f, 0.0068f, 0.0061f, 0.0048f, 0.0034f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                13.2f, 10.1f, 7.7f, 5.9f, 9.3f, 7.4f, 5.0f, 3.4f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                75, 75, 75, 75, 75, 75, 75, 75);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0202f, 0.0186f, 0.0154f, 0.0122f, 0.0138f, 0.0127f, 0.0106f, 0.0085f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                29.6f, 24f, 20.3f, 18.3f, 22.6f, 18.7f, 14.9f, 12.4f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                26.9f, 26.9f, 26.9f, 26.9f, 26.9f, 26.9f, 26.9f, 26.9f);
                            break;
                        default:
                            break;
                    }
                    break;
                // GC: N = 50, R = 50 and U = 19.2. Its P row for Lf = 32 is almost flat (0.0032 to
                // 0.0031), so for long footings Bf barely changes P.
                case ESoilClass.GC:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3910f, 4090f, 4440f, 4790f, 2510f, 2560f, 2660f, 2760f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                28f, 38f, 59f, 80f, 14f, 23f, 40f, 58f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                4.73f, 4.03f, 2.62f, 1.22f, 4.51f, 3.92f, 2.74f, 1.56f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                50, 50, 50, 50, 50, 50, 50, 50);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0084f, 0.0074f, 0.0054f, 0.0034f, 0.0032f, 0.0032f, 0.0031f, 0.0031f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.5f, 5.7f, 3.8f, 3.0f, 5.4f, 4.3f, 2.5f, 2.2f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                50, 50, 50, 50, 50, 50, 50, 50);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0202f, 0.0186f, 0.0154f, 0.0122f, 0.0138f, 0.0127f, 0.0106f, 0.0085f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                23.6f, 19.4f, 16f, 14.7f, 17.6f, 15.2f, 11.8f, 10.2f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                19.2f, 19.2f, 19.2f, 19.2f, 19.2f, 19.2f, 19.2f, 19.2f);
                            break;
                        default:
                            break;
                    }
                    break;
                // MGe and CGe carry the same rows for every factor except R (50 against 38). With
                // P = 0 the Fx part of Kx reduces to −Q·Fx / R, so CGe's smaller R makes a given
                // Fx lower its Kx more than MGe's.
                case ESoilClass.MGe:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1360f, 1280f, 1120f, 960f, 1110f, 1010f, 820f, 630f);
                            break;
                        // This L row is shared by MGe, CGe, MSe, CSe, MLMIe and CLCIe. Unlike the
                        // sand and gravel rows, it falls as Bf grows, from 62 to 36 for Lf = 6.
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                62f, 57f, 46f, 36f, 54f, 48f, 36f, 25f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                6.88f, 5.49f, 4.44f, 4.19f, 4.72f, 3.86f, 3.15f, 2.58f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                21.5f, 21.5f, 21.5f, 21.5f, 21.5f, 21.5f, 21.5f, 21.5f);
                            break;
                        // An all-zero P row removes the P·Fx·Fz term. Q is not zero here, so the
                        // Kx of MGe still depends on Fx.
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.89f, 0.73f, 0.4f, 0.07f, 0.77f, 0.63f, 0.34f, 0.05f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                50, 50, 50, 50, 50, 50, 50, 50);
                            break;
                        // This S row is shared by all classes from MGe through CLCIe.
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0066f, 0.0061f, 0.0052f, 0.0042f, 0.0051f, 0.0047f, 0.0039f, 0.0030f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.6f, 7.8f, 6.3f, 5.7f, 7.5f, 6.2f, 4.6f, 4.0f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                8.5f, 8.5f, 8.5f, 8.5f, 8.5f, 8.5f, 8.5f, 8.5f);
                            break;
                        default:
                            break;
                    }
                    break;
                // CGe repeats MGe apart from R = 38. Its wet factors Wz = 0.4 and Wx = 0.45 are
                // the lowest in MGetWz and MGetWx, so below the water its values shrink the most.
                case ESoilClass.CGe:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1360f, 1280f, 1120f, 960f, 1110f, 1010f, 820f, 630f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                62f, 57f, 46f, 36f, 54f, 48f, 36f, 25f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                6.88f, 5.49f, 4.44f, 4.19f, 4.72f, 3.86f, 3.15f, 2.58f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                21.5f, 21.5f, 21.5f, 21.5f, 21.5f, 21.5f, 21.5f, 21.5f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.89f, 0.73f, 0.4f, 0.07f, 0.77f, 0.63f, 0.34f, 0.05f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                38, 38, 38, 38, 38, 38, 38, 38);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0066f, 0.0061f, 0.0052f, 0.0042f, 0.0051f, 0.0047f, 0.0039f, 0.0030f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.6f, 7.8f, 6.3f, 5.7f, 7.5f, 6.2f, 4.6f, 4.0f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                8.5f, 8.5f, 8.5f, 8.5f, 8.5f, 8.5f, 8.5f, 8.5f);
                            break;
                        default:
                            break;
                    }
                    break;
                // MSe has P and Q both zero and R = 1, so its Kx ignores Fx. Example: Bf = 3, Lf =
                // 6, Fz = 100, Gdef = 10, dry: (5.9 − 0.0066·100) · 10 / 5.0 = 5.24 · 10 / 5.0 ≈
                // 10.5.
                case ESoilClass.MSe:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                790f, 740f, 640f, 550f, 600f, 560f, 470f, 370f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                62f, 57f, 46f, 36f, 54f, 48f, 36f, 25f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                4.46f, 3.59f, 2.8f, 2.7f, 3.25f, 2.62f, 1.96f, 1.72f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                13.5f, 13.5f, 13.5f, 13.5f, 13.5f, 13.5f, 13.5f, 13.5f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0066f, 0.0061f, 0.0052f, 0.0042f, 0.0051f, 0.0047f, 0.0039f, 0.0030f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                5.9f, 4.9f, 4.0f, 3.6f, 4.7f, 3.8f, 3.0f, 2.6f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // CSe, MLMIe and CLCIe share the K, L and M rows, so their Z brackets match. CSe
                // differs from the other two in N and in its own T and U rows.
                case ESoilClass.CSe:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                670f, 620f, 520f, 430f, 510f, 450f, 350f, 240f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                62f, 57f, 46f, 36f, 54f, 48f, 36f, 25f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                2.9f, 2.2f, 1.76f, 1.8f, 2.13f, 1.7f, 1.4f, 1.29f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                10f, 10f, 10f, 10f, 10f, 10f, 10f, 10f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0066f, 0.0061f, 0.0052f, 0.0042f, 0.0051f, 0.0047f, 0.0039f, 0.0030f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                4.4f, 3.6f, 3.0f, 2.7f, 3.6f, 2.8f, 2.2f, 1.9f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3.5f, 3.5f, 3.5f, 3.5f, 3.5f, 3.5f, 3.5f, 3.5f);
                            break;
                        default:
                            break;
                    }
                    break;
                // MLMIe and CLCIe have identical rows except N (9.5 against 10.3). For equal Edef
                // their dry Kz differ only by the ratio of N, and for equal Gdef their dry Kx are
                // the same.
                case ESoilClass.MLMIe:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                670f, 620f, 520f, 430f, 510f, 450f, 350f, 240f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                62f, 57f, 46f, 36f, 54f, 48f, 36f, 25f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                2.9f, 2.2f, 1.76f, 1.8f, 2.13f, 1.7f, 1.4f, 1.29f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0066f, 0.0061f, 0.0052f, 0.0042f, 0.0051f, 0.0047f, 0.0039f, 0.0030f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3.8f, 3.1f, 2.6f, 2.4f, 3.0f, 2.4f, 1.9f, 1.5f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3f, 3f, 3f, 3f, 3f, 3f, 3f, 3f);
                            break;
                        default:
                            break;
                    }
                    break;
                // N = 10.3 is the only entry in this case that differs from MLMIe.
                case ESoilClass.CLCIe:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                670f, 620f, 520f, 430f, 510f, 450f, 350f, 240f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                62f, 57f, 46f, 36f, 54f, 48f, 36f, 25f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                2.9f, 2.2f, 1.76f, 1.8f, 2.13f, 1.7f, 1.4f, 1.29f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                10.3f, 10.3f, 10.3f, 10.3f, 10.3f, 10.3f, 10.3f, 10.3f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0066f, 0.0061f, 0.0052f, 0.0042f, 0.0051f, 0.0047f, 0.0039f, 0.0030f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3.8f, 3.1f, 2.6f, 2.4f, 3.0f, 2.4f, 1.9f, 1.5f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                3f, 3f, 3f, 3f, 3f, 3f, 3f, 3f);
                            break;
                        default:
                            break;
                    }
                    break;
                // MGt and CGt again share every row except R (50 against 38), as MGe and CGe do.
                // The L and S rows here are shared by all classes from MGt through CLCIt, and
                // their L falls with Bf, from 46 to 21 for Lf = 6.
                case ESoilClass.MGt:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                2330f, 2170f, 1840f, 1510f, 1730f, 1610f, 1380f, 1140f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                46f, 41f, 31f, 21f, 41f, 37f, 28f, 20f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                15.71f, 12.30f, 10.31f, 9.59f, 11.42f, 8.95f, 6.72f, 5.78f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                43, 43, 43, 43, 43, 43, 43, 43);
                            break;
                        // As for MGe, P is zero but Q is not, so Fx still lowers Kx through −Q·Fx
                        // / R.
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1.10f, 0.93f, 0.58f, 0.24f, 1.05f, 0.86f, 0.46f, 0.07f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                50, 50, 50, 50, 50, 50, 50, 50);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0132f, 0.0123f, 0.0105f, 0.0086f, 0.0097f, 0.0090f, 0.0077f, 0.0064f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                19.5f, 15.5f, 12.6f, 11.5f, 15.0f, 12.3f, 9.5f, 7.9f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // CGt: the same rows as MGt, with R = 38.
                case ESoilClass.CGt:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                2330f, 2170f, 1840f, 1510f, 1730f, 1610f, 1380f, 1140f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                46f, 41f, 31f, 21f, 41f, 37f, 28f, 20f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                15.71f, 12.30f, 10.31f, 9.59f, 11.42f, 8.95f, 6.72f, 5.78f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                43, 43, 43, 43, 43, 43, 43, 43);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1.10f, 0.93f, 0.58f, 0.24f, 1.05f, 0.86f, 0.46f, 0.07f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                38, 38, 38, 38, 38, 38, 38, 38);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0132f, 0.0123f, 0.0105f, 0.0086f, 0.0097f, 0.0090f, 0.0077f, 0.0064f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                19.5f, 15.5f, 12.6f, 11.5f, 15.0f, 12.3f, 9.5f, 7.9f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // MSt has P = Q = 0 and R = 1 like MSe, so its Kx ignores Fx. Its K, M, T and U
                // are all higher than MSe's, for example K 1460 against 790 at Bf = 3 and Lf = 6.
                case ESoilClass.MSt:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1460f, 1350f, 1140f, 920f, 1180f, 1080f, 890f, 700f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                46f, 41f, 31f, 21f, 41f, 37f, 28f, 20f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.76f, 7.56f, 6.23f, 5.95f, 6.77f, 5.5f, 4.11f, 3.59f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                27f, 27f, 27f, 27f, 27f, 27f, 27f, 27f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0132f, 0.0123f, 0.0105f, 0.0086f, 0.0097f, 0.0090f, 0.0077f, 0.0064f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                12.1f, 9.6f, 7.8f, 7.1f, 9.2f, 7.5f, 5.8f, 4.9f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                10.0f, 10.0f, 10.0f, 10.0f, 10.0f, 10.0f, 10.0f, 10.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // CSt, MLMIt and CLCIt share the K, L and M rows. CSt has its own T row and U = 7.
                case ESoilClass.CSt:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                990f, 910f, 760f, 600f, 780f, 720f, 600f, 480f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                46f, 41f, 31f, 21f, 41f, 37f, 28f, 20f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.41f, 5.83f, 4.71f, 4.47f, 5.40f, 4.38f, 3.18f, 2.69f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                20.0f, 20.0f, 20.0f, 20.0f, 20.0f, 20.0f, 20.0f, 20.0f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0132f, 0.0123f, 0.0105f, 0.0086f, 0.0097f, 0.0090f, 0.0077f, 0.0064f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                9.0f, 7.3f, 5.9f, 5.3f, 7.0f, 5.8f, 4.3f, 3.7f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.0f, 7.0f, 7.0f, 7.0f, 7.0f, 7.0f, 7.0f, 7.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // MLMIt and CLCIt differ only in N (19 against 20.5), just as MLMIe and CLCIe
                // differ only in N.
                case ESoilClass.MLMIt:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                990f, 910f, 760f, 600f, 780f, 720f, 600f, 480f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                46f, 41f, 31f, 21f, 41f, 37f, 28f, 20f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.41f, 5.83f, 4.71f, 4.47f, 5.40f, 4.38f, 3.18f, 2.69f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                19f, 19f, 19f, 19f, 19f, 19f, 19f, 19f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0132f, 0.0123f, 0.0105f, 0.0086f, 0.0097f, 0.0090f, 0.0077f, 0.0064f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.5f, 6.1f, 5.2f, 4.7f, 5.9f, 4.8f, 3.8f, 3.4f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                6.0f, 6.0f, 6.0f, 6.0f, 6.0f, 6.0f, 6.0f, 6.0f);
                            break;
                        default:
                            break;
                    }
                    break;
                // CLCIt takes the same T and U rows as MLMIt. It is the last class handled, so any
                // other class value reaches the end of the switch without a match.
                case ESoilClass.CLCIt:
                    switch (eFactor)
                    {
                        case EFactor.K:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                990f, 910f, 760f, 600f, 780f, 720f, 600f, 480f);
                            break;
                        case EFactor.L:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                46f, 41f, 31f, 21f, 41f, 37f, 28f, 20f);
                            break;
                        case EFactor.M:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.41f, 5.83f, 4.71f, 4.47f, 5.40f, 4.38f, 3.18f, 2.69f);
                            break;
                        case EFactor.N:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                20.5f, 20.5f, 20.5f, 20.5f, 20.5f, 20.5f, 20.5f, 20.5f);
                            break;
                        case EFactor.P:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.Q:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f, 0.00f);
                            break;
                        case EFactor.R:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                1, 1, 1, 1, 1, 1, 1, 1);
                            break;
                        case EFactor.S:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                0.0132f, 0.0123f, 0.0105f, 0.0086f, 0.0097f, 0.0090f, 0.0077f, 0.0064f);
                            break;
                        case EFactor.T:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                7.5f, 6.1f, 5.2f, 4.7f, 5.9f, 4.8f, 3.8f, 3.4f);
                            break;
                        case EFactor.U:
                            MFillArrays(ref afTableLine6, ref afTableLine32,
                                6.0f, 6.0f, 6.0f, 6.0f, 6.0f, 6.0f, 6.0f, 6.0f);
                            break;
                        default:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Get Wz value for Kiz calculation from dimentionless tables.
        /// </summary>
        /// <param name="iLayer">Index of analyzed  calculation layer.</param>
        /// <returns>Wz value.</returns>
        public float MGetWz(int iLayer)
        {
            // Dry layers keep the factor 1. Only layers flagged m_bWater get the reduced
            // stiffness.
            float fWz = 1;
            // MCreateLayersCalc sets the wet flag, so a geological layer cut by the water gives Wz
            // = 1 for its upper part and the class factor for its lower part.
            if (m_aoLayersCalc[iLayer].m_bWater == true)
            {
                // A class without a case here keeps the factor 1 even when wet.
                switch (m_aoLayersCalc[iLayer].m_oSoil.m_eSoilClass)
                {
                    // Example: a wet SW layer gets 0.65, so its Kz is 65 % of the dry value for
                    // the same class, footing and Edef.
                    case ESoilClass.SW:
                        fWz = 0.65f;
                        break;
                    case ESoilClass.SP:
                        fWz = 0.65f;
                        break;
                    case ESoilClass.SF:
                        fWz = 0.7f;
                        break;
                    // SM and SC have separate cases but the same 0.75, matching their shared
                    // branch in MGetArraysTabCD.
                    case ESoilClass.SM:
                        fWz = 0.75f;
                        break;
                    case ESoilClass.SC:
                        fWz = 0.75f;
                        break;
                    case ESoilClass.GW:
                        fWz = 0.7f;
                        break;
                    case ESoilClass.GP:
                        fWz = 0.7f;
                        break;
                    case ESoilClass.GF:
                        fWz = 0.75f;
                        break;
                    case ESoilClass.GM:
                        fWz = 0.75f;
                        break;
                    case ESoilClass.GC:
                        fWz = 0.75f;
                        break;
                    // The 'e' classes range from 0.4 for CGe to 0.6 for MSe and MLMIe, below every
                    // sand and gravel factor.
                    case ESoilClass.MGe:
                        fWz = 0.55f;
                        break;
                    case ESoilClass.CGe:
                        fWz = 0.4f;
                        break;
                    case ESoilClass.MSe:
                        fWz = 0.6f;
                        break;
                    case ESoilClass.CSe:
                        fWz = 0.5f;
                        break;
                    case ESoilClass.MLMIe:
                        fWz = 0.6f;
                        break;
                    case ESoilClass.CLCIe:
                        fWz = 0.55f;
                        break;
                    // The 't' classes range from 0.5 for CGt to 0.75 for MSt and MLMIt, each
                    // higher than its 'e' counterpart.
                    case ESoilClass.MGt:
                        fWz = 0.7f;
                        break;
                    case ESoilClass.CGt:
                        fWz = 0.5f;
                        break;
                    case ESoilClass.MSt:
                        fWz = 0.75f;
                        break;
                    case ESoilClass.CSt:
                        fWz = 0.65f;
                        break;
                    case ESoilClass.MLMIt:
                        fWz = 0.75f;
                        break;
                    case ESoilClass.CLCIt:
                        fWz = 0.7f;
                        break;
                    // An unknown class leaves fWz at 1, so a wet layer of that class is treated as
                    // dry in Z.
                    default:
                        break;
                }
            }
            return fWz;
        }

        /// <summary>
        /// Get Wx value for Kix calculation from dimentionless tables.
        /// </summary>
        /// <param name="iLayer">Index of analyzed  calculation layer.</param>
        /// <returns>Wx value.</returns>
        public float MGetWx(int iLayer)
        {
            // Dry layers keep the factor 1. The wet factors for horizontal loading are never below
            // the matching Wz value in this table.
            float fWx = 1;
            // Example: a wet SW layer gets Wx = 0.75 against Wz = 0.65, so its Kx is cut to 75 %
            // while its Kz is cut to 65 %.
            if (m_aoLayersCalc[iLayer].m_bWater == true)
            {
                switch (m_aoLayersCalc[iLayer].m_oSoil.m_eSoilClass)
                {
                    case ESoilClass.SW:
                        fWx = 0.75f;
                        break;
                    case ESoilClass.SP:
                        fWx = 0.75f;
                        break;
                    case ESoilClass.SF:
                        fWx = 0.8f;
                        break;
                    case ESoilClass.SM:
                        fWx = 0.85f;
                        break;
                    case ESoilClass.SC:
                        fWx = 0.85f;
                        break;
                    // GW gets 0.75 here, the lowest Wx among the gravels, which run from 0.75 to
                    // 0.85.
                    case ESoilClass.GW:
                        fWx = 0.75f;
                        break;
                    case ESoilClass.GP:
                        fWx = 0.8f;
                        break;
                    case ESoilClass.GF:
                        fWx = 0.8f;
                        break;
                    case ESoilClass.GM:
                        fWx = 0.8f;
                        break;
                    case ESoilClass.GC:
                        fWx = 0.85f;
                        break;
                    case ESoilClass.MGe:
                        fWx = 0.65f;
                        break;
                    case ESoilClass.CGe:
                        fWx = 0.45f;
                        break;
                    case ESoilClass.MSe:
                        fWx = 0.65f;
                        break;
                    case ESoilClass.CSe:
                        fWx = 0.55f;
                        break;
                    case ESoilClass.MLMIe:
                        fWx = 0.65f;
                        break;
                    case ESoilClass.CLCIe:
                        fWx = 0.6f;
                        break;
                    // Among the 't' classes Wx equals Wz except for MGt (0.75 against 0.7). For
                    // CGt, MSt, CSt, MLMIt and CLCIt the wet reduction is therefore the same in
                    // both directions.
                    case ESoilClass.MGt:
                        fWx = 0.75f;
                        break;
                    case ESoilClass.CGt:
                        fWx = 0.5f;
                        break;
                    case ESoilClass.MSt:
                        fWx = 0.75f;
                        break;
                    case ESoilClass.CSt:
                        fWx = 0.65f;
                        break;
                    case ESoilClass.MLMIt:
                        fWx = 0.75f;
                        break;
                    case ESoilClass.CLCIt:
                        fWx = 0.7f;
                        break;
                    // As in MGetWz, an unknown class keeps the factor 1.
                    default:
                        break;
                }
            }
            return fWx;
        }

        /// <summary>
        /// Get reductive factors for calculation layers.
        /// </summary>
        /// <param name="iLayer">Analyzed layer index.</param>
        /// <param name="eDir">Direction of loading.</param>
        /// <param name="fUrt">Reference of a float where Urt value will be passed into.</param>
        /// <param name="fUrb">Reference of a float where Urb value will be passed into.</param>
        public void MGetUrtb(int iLayer, EDirection eDir, ref float fUrt, ref float fUrb)
        {
            // MGetZrtb fills both ratios through ref, capped at 1, so they do not run past the end
            // of the unit curve. MGetZrtb also does the recording of Hs and the ratios.
            float fZrt = 0;
            float fZrb = 0;
            //Get Zrt and Zrb
            MGetZrtb(iLayer, ref fZrt, ref fZrb);

            float[] afZ = new float[0];
            float[] afU = new float[0];
            // The eleven-point curve is rebuilt on every call, taking the Z or X set of Ur values
            // according to eDir.
            MGetArraysUnitGraph(eDir, ref afZ, ref afU);
            // Both ends of the layer are read from the same curve. The pair (Urt, Urb) decides the
            // layer's share in MGetKi.
            fUrt = CMethods.SGetFunctValue(ref afZ, ref afU, fZrt);
            // Example: Zrt = 0.1 and Zrb = 0.2 sit on table points that carry 0.903 and 0.779 on
            // the Z curve, and 0.786 and 0.561 on the X curve.
            fUrb = CMethods.SGetFunctValue(ref afZ, ref afU, fZrb);
            // Each direction has its own pair of lists, so each list gets exactly one entry per
            // layer during its own pass.
            if (eDir == EDirection.Z)
            {
                m_oResults.m_afUrtz.Add(fUrt);
                m_oResults.m_afUrbz.Add(fUrb);
            }
            else
            {
                m_oResults.m_afUrtx.Add(fUrt);
                m_oResults.m_afUrbx.Add(fUrb);
            }
        }

        /// <summary>
        /// Get dimentionless Zr values.
        /// </summary>
        /// <param name="iLayer">Analyzed layer index.</param>
        /// <param name="fZrt">A reference to float where result will be passed for further calculations.</param>
        /// <param name="fZrb">A reference to float where result will be passed for further calculations.</param>
        public void MGetZrtb(int iLayer, ref float fZrt, ref float fZrb)
        {
            // Hs depends only on the layer's soil class, Fz, Lf and Bf, not on depth. All layers
            // of one class share it, and the second call for the X pass recomputes the same value.
            float fHs = MGetHs(iLayer);
            // Zt and Zb come from the calculation layer, so the two parts of a layer split at the
            // water cover adjacent Zr ranges. Together they span the same stretch of the curve as
            // the unsplit layer.
            float fZt = m_aoLayersCalc[iLayer].m_fZt;
            float fZb = m_aoLayersCalc[iLayer].m_fZb;

            // The ratios are capped at 1, the end of the unit curve. Any layer part deeper than Hs
            // therefore adds nothing. Example: Zt = 4, Zb = 9, Hs = 6 gives Zrt = 0.667 and Zrb =
            // 1.
            fZrt = Math.Min(fZt / fHs, 1);
            fZrb = Math.Min(fZb / fHs, 1);

            // MGetZrtb runs once for Z and once for X on every layer. The count check stores Hs,
            // Zrt and Zrb only during the first pass, so each layer appears once in these lists.
            // This relies on MDeleteResults having emptied m_afHs.
            if (m_oResults.m_afHs.Count < m_aoLayersCalc.Count)
            {
                m_oResults.m_afHs.Add(fHs);
                m_oResults.m_afZrt.Add(fZrt);
                m_oResults.m_afZrb.Add(fZrb);
            }
        }

        /// <summary>
        /// Fill arrays containing plottable points on a graphical presentation of Urtb reductive factor.
        /// </summary>
        /// <param name="eDir">Direction of loading.</param>
        /// <param name="afZr">Reference to an array which will contain Zr values.</param>
        /// <param name="afUr">Reference to an array which will contain Ur values.</param>
        public void MGetArraysUnitGraph(EDirection eDir, ref float[] afZr, ref float[] afUr)
        {
            // The eleven Zr points are evenly spaced from 0 to 1, and the curve falls from 1 to 0
            // along them.
            Array.Resize(ref afZr, 11);
            // Resizing replaces the caller's arrays, as in MGetArraysTabCD, and afZr then receives
            // the fixed axis from 0 to 1.
            Array.Resize(ref afUr, 11);
            float[] aZ = { 0, 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1 };
            aZ.CopyTo(afZr, 0);

            // Both curves start at Ur = 1, so a layer starting at the surface has Urt = 1 and
            // never meets the Urt = 0 skip in MGetKi.
            if (eDir == EDirection.Z)
            {
                // Example: a layer from Zr 0 to 0.1 gets a Z share of 1 − 0.903 = 0.097, and one
                // from 0.5 to 0.6 gets 0.345 − 0.232 = 0.113.
                float[] aU = { 1, 0.903f, 0.779f, 0.628f, 0.475f, 0.345f,
                               0.232f, 0.139f, 0.070f, 0.024f, 0       };
                aU.CopyTo(afUr, 0);
            }
            else
            {
                // The horizontal curve already reaches 0 at Zr = 0.9. A layer starting at or below
                // 0.9 therefore yields Urt = 0 and is skipped for X.
                float[] aU = { 1, 0.786f, 0.561f, 0.352f, 0.211f, 0.122f,
                               0.063f, 0.026f, 0.003f, 0f, 0           };
                // The same top slice from Zr 0 to 0.1 gets an X share of 1 − 0.786 = 0.214, more
                // than twice its Z share. The slice from 0.5 to 0.6 gets only 0.122 − 0.063 =
                // 0.059.
                aU.CopyTo(afUr, 0);
            }
        }


        /// <summary>
        /// Get Hs - range of affected soil mass / width.
        /// </summary>
        /// <param name="iLayer">Analyzed layer index.</param>
        /// <returns>Hs / Bf value based on tabulished values.</returns>
        public float MGetHs(int iLayer)
        {
            //get Fz boundaries
            EFzBound eFzLower = EFzBound.Fz1;
            // Both bounds start at Fz1 only to satisfy definite assignment. Every branch of
            // MGetFzBoundaries overwrites all four values.
            EFzBound eFzUpper = EFzBound.Fz1;
            float fFzLower = 0;
            float fFzUpper = 0;
            // The Fz bounds depend on this layer's soil class, so layers of different classes in
            // one profile may interpolate between different tables.
            MGetFzBoundaries(iLayer, ref eFzLower, ref eFzUpper, ref fFzLower, ref fFzUpper);
            //obtain two vectors ( TableF ) with values from two tables where m_fFz lies between tables boundaries
            float[] afBf = new float[0];
            float[] afTableLine6 = new float[0];
            float[] afTableLine32 = new float[0];
            // When Fz lies below the first boundary or above the last, both boundaries are the
            // same and one table is used as is, with no interpolation in Fz.
            if (eFzLower == eFzUpper)
            {
                // Only one table is read here, and afBf still receives the 3, 4, 6, 8 axis from
                // MGetVectorsTabF.
                MGetVectorsTabF(iLayer, eFzLower, ref afBf, ref afTableLine6, ref afTableLine32);
            }
            else
            {
                float[] afInterpolated6_1 = new float[0];
                float[] afInterpolated6_2 = new float[0];
                float[] afInterpolated32_1 = new float[0];
                float[] afInterpolated32_2 = new float[0];
                // Both calls write the same Bf axis into afBf, so the second call leaves it
                // unchanged. Only the row arrays differ between the two tables.
                MGetVectorsTabF(iLayer, eFzLower, ref afBf, ref afInterpolated6_1, ref afInterpolated32_1);
                MGetVectorsTabF(iLayer, eFzUpper, ref afBf, ref afInterpolated6_2, ref afInterpolated32_2);
                // Interpolation runs over three parameters in turn: Fz between the two load
                // tables, then Lf between the rows, then Bf. Example: SW with Fz = 300 blends the
                // Fz1 (200) and Fz2 (400) tables half and half.
                afTableLine6 = CMethods.STwoVectInterpol(ref afInterpolated6_1, ref afInterpolated6_2, fFzLower, fFzUpper, m_fFz);
                // Example: SW at Fz = 300 and Bf = 3 blends the Lf = 6 entries, 4.9 from the Fz1
                // table and 6.5 from the Fz2 table, half and half. This gives 5.7 before the Lf
                // step.
                afTableLine32 = CMethods.STwoVectInterpol(ref afInterpolated32_1, ref afInterpolated32_2, fFzLower, fFzUpper, m_fFz);
            }
            //do the second interpolation using two vectors TableF and Lf
            float[] afFinalInterpolation = CMethods.STwoVectInterpol(ref afTableLine6, ref afTableLine32, 6, 32, m_fLf);
            //get single value of HsBf
            float fHsBf = CMethods.SGetFunctValue(ref afBf, ref afFinalInterpolation, m_fBf);
            // MGetZrtb uses the result as the divisor for layer depths. Example: with 4.9 from the
            // SW Fz1 table at Bf = 3 and Lf = 6, a layer from 0 to 2 m gets Zr from 0 to about
            // 0.41.
            return fHsBf;
        }

        /// <summary>
        /// Get lower and upper boundaries for Fz value interpolation.
        /// </summary>
        /// <param name="iLayer">Analyzed layer index.</param>
        /// <param name="eFzLower">Reference to id of lower Fz interpolation boundary.</param>
        /// <param name="eFzUpper">Reference to id of upper Fz interpolation boundary.</param>
        /// <param name="fFzLower">Reference to float where Fz value is given.</param>
        /// <param name="fFzUpper">Reference to float where Fz value is given.</param>
        public void MGetFzBoundaries(int iLayer, ref EFzBound eFzLower, ref EFzBound eFzUpper, ref float fFzLower, ref float fFzUpper)
        {
            //establish boundaries
            ESoilClass eSC = m_aoLayersCalc[iLayer].m_oSoil.m_eSoilClass;
            // The bounds stay 0 for a class with no case, so every non-negative Fz reaches the
            // last branch and the Fz3 table.
            float fFz1 = 0, fFz2 = 0, fFz3 = 0;
            // For every class the bounds double from step to step: Fz2 = 2·Fz1 and Fz3 = 4·Fz1.
            switch (eSC)
            {
                case ESoilClass.SW:
                    fFz1 = 200;
                    fFz2 = 400;
                    fFz3 = 800;
                    break;
                case ESoilClass.SP:
                    fFz1 = 150;
                    fFz2 = 300;
                    fFz3 = 600;
                    break;
                case ESoilClass.SF:
                    fFz1 = 100;
                    fFz2 = 200;
                    fFz3 = 400;
                    break;
                case ESoilClass.SM:
                    fFz1 = 75;
                    fFz2 = 150;
                    fFz3 = 300;
                    break;
                case ESoilClass.SC:
                    fFz1 = 50;
                    fFz2 = 100;
                    fFz3 = 200;
                    break;
                case ESoilClass.GW:
                    fFz1 = 300;
                    fFz2 = 600;
                    fFz3 = 1200;
                    break;
                case ESoilClass.GP:
                    fFz1 = 250;
                    fFz2 = 500;
                    fFz3 = 1000;
                    break;
                case ESoilClass.GF:
                    fFz1 = 200;
                    fFz2 = 400;
                    fFz3 = 800;
                    break;
                case ESoilClass.GM:
                    fFz1 = 150;
                    fFz2 = 300;
                    fFz3 = 600;
                    break;
                case ESoilClass.GC:
                    fFz1 = 100;
                    fFz2 = 200;
                    fFz3 = 400;
                    break;
                // MGe and MGt share their bounds here and their Hs tables in MGetVectorsTabF,
                // though MGetArraysTabCD gives them different factor rows.
                case ESoilClass.MGe:
                case ESoilClass.MGt:
                    fFz1 = 100;
                    fFz2 = 200;
                    fFz3 = 400;
                    break;
                // These eight classes use 75, 150 and 300, the same bounds as SM.
                case ESoilClass.CGe:
                case ESoilClass.MSe:
                case ESoilClass.CSe:
                case ESoilClass.MLMIe:
                case ESoilClass.CGt:
                case ESoilClass.MSt:
                case ESoilClass.CSt:
                case ESoilClass.MLMIt:
                    fFz1 = 75;
                    fFz2 = 150;
                    fFz3 = 300;
                    break;
                // CLCIe and CLCIt use 50, 100 and 200, the same bounds as SC.
                case ESoilClass.CLCIe:
                case ESoilClass.CLCIt:
                    fFz1 = 50;
                    fFz2 = 100;
                    fFz3 = 200;
                    break;
            }

            // The comparisons are strict, so a load exactly at a boundary uses the upper interval.
            // Example: SW with Fz = 200 gives the pair Fz1–Fz2 with weight 0 on Fz2.
            if (m_fFz < fFz1)
            {
                // Below Fz1 the Fz1 table is used alone, so every load under Fz1 gives the same Hs
                // as Fz1 itself.
                eFzLower = EFzBound.Fz1;
                fFzLower = fFz1;
                eFzUpper = EFzBound.Fz1;
                fFzUpper = fFz1;
            }
            else if (m_fFz < fFz2)
            {
                // For Fz1 ≤ Fz < Fz2 the Fz1 and Fz2 tables are blended.
                eFzLower = EFzBound.Fz1;
                fFzLower = fFz1;
                eFzUpper = EFzBound.Fz2;
                fFzUpper = fFz2;
            }
            else if (m_fFz < fFz3)
            {
                // For Fz2 ≤ Fz < Fz3 the Fz2 and Fz3 tables are blended. Example: SM at Fz = 200
                // lies between its bounds 150 and 300.
                eFzLower = EFzBound.Fz2;
                fFzLower = fFz2;
                eFzUpper = EFzBound.Fz3;
                fFzUpper = fFz3;
            }
            else
            {
                // Loads at or above Fz3 use the Fz3 table alone. Fz3 equals the Z limit from
                // MGetFLim_i for every class, so this case only occurs at the limit itself or when
                // MCheckInput was not passed.
                eFzLower = EFzBound.Fz3;
                fFzLower = fFz3;
                eFzUpper = EFzBound.Fz3;
                fFzUpper = fFz3;
            }
        }

        /// <summary>
        /// Get arrays containing F values from tables.
        /// </summary>
        /// <param name="iLayer">Analyzed layer index.</param>
        /// <param name="eFzBound">Type of Fz boundary.</param>
        /// <param name="afBf">Reference to an array containing Bf values.</param>
        /// <param name="afTableLine6">Reference to an array containing F values for Lf = 6.</param>
        /// <param name="afTableLine32">Reference to an array containing F values for Lf = 32.</param>
        public void MGetVectorsTabF(int iLayer, EFzBound eFzBound, ref float[] afBf, ref float[] afTableLine6,
                                                                                     ref float[] afTableLine32)
        {
            // Same resize-and-fill pattern as MGetArraysTabCD. Each row holds four Hs values for
            // Bf = 3, 4, 6 and 8, one row for Lf = 6 and one for Lf = 32, chosen by class and by
            // the Fz table asked for.
            Array.Resize(ref afBf, 4);
            Array.Resize(ref afTableLine6, 4);
            Array.Resize(ref afTableLine32, 4);
            // This Bf axis matches the one for the factor tables, so Hs and the factors are read
            // at the same Bf points.
            float[] aBf = { 3, 4, 6, 8 };
            aBf.CopyTo(afBf, 0);
            // The class comes from the calculation layer's soil, as in MGetFzBoundaries, so the
            // bounds and the tables refer to the same class.
            ESoilClass eSC = m_aoLayersCalc[iLayer].m_oSoil.m_eSoilClass;

            // In the rows below, the values rise with Bf, from the Lf = 6 row to the Lf = 32 row
            // and from Fz1 to Fz3. A larger footing or load therefore gives a larger Hs and
            // smaller depth ratios.
            switch (eSC)
            {
                // Example: SW with Fz below 200 uses only this Fz1 table. At Bf = 3 and Lf = 6
                // that gives 4.9, and at Bf = 8 and Lf = 32 it gives 9.4.
                case ESoilClass.SW:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.9f, 5.5f, 6.4f, 7.1f, 6.4f, 7.2f, 8.5f, 9.4f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.5f, 7.4f, 8.5f, 9.4f, 8.5f, 9.5f, 11.3f, 12.6f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 8.6f, 9.8f, 11.3f, 12.5f, 11.3f, 12.7f, 15.1f, 16.8f);
                    }
                    break;
                // SP shares its Fz1 row for Lf = 6 with SW (4.9 to 7.1) but has its own Lf = 32
                // row. The two classes match only for the shortest footings, when both use the Fz1
                // table alone.
                case ESoilClass.SP:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.9f, 5.5f, 6.4f, 7.1f, 5.6f, 6.3f, 7.5f, 8.3f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.1f, 7.0f, 8.1f, 8.9f, 7.6f, 8.6f, 10.2f, 11.3f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.7f, 8.8f, 10.2f, 11.3f, 10.4f, 11.6f, 13.9f, 15.4f);
                    }
                    break;
                case ESoilClass.SF:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.1f, 4.7f, 5.4f, 6.0f, 4.9f, 5.5f, 6.5f, 7.2f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.7f, 6.4f, 7.4f, 8.2f, 6.5f, 7.3f, 8.7f, 9.7f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.8f, 8.8f, 10.2f, 11.3f, 8.8f, 9.8f, 11.7f, 13f);
                    }
                    break;
                case ESoilClass.SM:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 3.4f, 3.8f, 4.4f, 4.9f, 3.9f, 4.3f, 5.2f, 5.7f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.7f, 5.4f, 6.2f, 6.9f, 5.5f, 6.1f, 7.3f, 8.1f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.7f, 7.6f, 8.7f, 9.7f, 7.7f, 8.6f, 10.3f, 11.4f);
                    }
                    break;
                case ESoilClass.SC:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 2.6f, 3.0f, 3.4f, 3.8f, 3.4f, 3.8f, 4.5f, 5.0f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 3.7f, 4.2f, 4.9f, 5.4f, 4.8f, 5.4f, 6.4f, 7.1f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.3f, 6.0f, 6.9f, 7.7f, 6.9f, 7.7f, 9.2f, 10.2f);
                    }
                    break;
                // GW and GP have the same Fz1 table but different bounds (300 against 250), and
                // they differ from the Fz2 table on.
                case ESoilClass.GW:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.6f, 6.7f, 7.6f, 8.3f, 7.1f, 8.2f, 9.4f, 10.7f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.2f, 8.5f, 9.7f, 10.6f, 9.5f, 11.0f, 12.6f, 14.3f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 9.1f, 10.8f, 12.3f, 13.6f, 12.8f, 14.7f, 16.8f, 19.2f);
                    }
                    break;
                case ESoilClass.GP:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.6f, 6.7f, 7.6f, 8.3f, 7.1f, 8.2f, 9.4f, 10.7f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.0f, 8.3f, 9.5f, 10.4f, 9.6f, 11.0f, 12.6f, 14.4f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 8.8f, 10.4f, 11.8f, 13.1f, 12.8f, 14.7f, 16.9f, 19.2f);
                    }
                    break;
                case ESoilClass.GF:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.9f, 5.8f, 6.6f, 7.2f, 6.4f, 7.3f, 8.4f, 9.6f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.5f, 7.6f, 8.7f, 9.6f, 8.7f, 10.1f, 11.5f, 13.1f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 8.5f, 10.1f, 11.5f, 12.7f, 12.0f, 13.8f, 15.8f, 18.0f);
                    }
                    break;
                case ESoilClass.GM:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.9f, 5.8f, 6.6f, 7.2f, 5.6f, 6.5f, 7.4f, 8.5f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.5f, 7.7f, 8.7f, 9.6f, 7.4f, 8.5f, 9.8f, 11.2f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 8.7f, 10.3f, 11.7f, 12.8f, 9.8f, 11.3f, 12.9f, 14.7f);
                    }
                    break;
                case ESoilClass.GC:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.1f, 4.9f, 5.6f, 6.1f, 4.9f, 5.6f, 6.4f, 7.3f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.5f, 6.6f, 7.5f, 8.2f, 6.5f, 7.5f, 8.6f, 9.7f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.4f, 8.8f, 10.0f, 11.0f, 8.6f, 9.9f, 11.4f, 13.0f);
                    }
                    break;
                // From here each case pairs an 'e' class with its 't' counterpart, so both members
                // of a pair get the same Hs for the same footing and load.
                case ESoilClass.MGe:
                case ESoilClass.MGt:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.9f, 5.7f, 6.3f, 7.1f, 5.6f, 6.5f, 7.5f, 8.4f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.5f, 7.7f, 8.4f, 9.4f, 7.5f, 8.6f, 10.0f, 11.1f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 8.7f, 10.2f, 11.2f, 12.5f, 9.9f, 11.4f, 13.2f, 14.8f);
                    }
                    break;
                // CGe/CGt, MSe/MSt, CSe/CSt and MLMIe/MLMIt all use the same Fz1 table (4.1 to
                // 7.3) and the same bounds, so they share Hs whenever Fz is below 75. From the Fz2
                // table on they differ.
                case ESoilClass.CGe:
                case ESoilClass.CGt:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.1f, 4.9f, 5.3f, 6.0f, 4.9f, 5.6f, 6.5f, 7.3f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.7f, 6.7f, 7.4f, 8.2f, 6.6f, 7.6f, 8.8f, 9.9f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.9f, 9.3f, 10.2f, 11.4f, 9.0f, 10.3f, 12.0f, 13.4f);
                    }
                    break;
                case ESoilClass.MSe:
                case ESoilClass.MSt:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.1f, 4.9f, 5.3f, 6.0f, 4.9f, 5.6f, 6.5f, 7.3f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.6f, 6.6f, 7.3f, 8.2f, 6.8f, 7.7f, 9.0f, 10.1f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.7f, 9.1f, 10.0f, 11.2f, 9.4f, 10.7f, 12.5f, 13.9f);
                    }
                    break;
                case ESoilClass.CSe:
                case ESoilClass.CSt:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.1f, 4.9f, 5.3f, 6.0f, 4.9f, 5.6f, 6.5f, 7.3f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.7f, 6.7f, 7.4f, 8.3f, 6.7f, 7.7f, 8.9f, 10.0f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.9f, 9.3f, 10.2f, 11.4f, 9.2f, 10.6f, 12.3f, 13.7f);
                    }
                    break;
                case ESoilClass.MLMIe:
                case ESoilClass.MLMIt:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.1f, 4.9f, 5.3f, 6.0f, 4.9f, 5.6f, 6.5f, 7.3f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 5.7f, 6.7f, 7.3f, 8.2f, 6.6f, 7.5f, 8.8f, 9.8f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 7.7f, 9.1f, 10.0f, 11.2f, 8.9f, 10.2f, 11.8f, 13.2f);
                    }
                    break;
                // CLCIe and CLCIt have the lowest Fz1 and Fz3 tables among the paired classes.
                case ESoilClass.CLCIe:
                case ESoilClass.CLCIt:
                    if (eFzBound == EFzBound.Fz1)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 3.4f, 4.0f, 4.4f, 4.9f, 4.1f, 4.7f, 5.5f, 6.1f);
                    }
                    else if (eFzBound == EFzBound.Fz2)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 4.7f, 5.5f, 6.1f, 6.8f, 5.8f, 6.6f, 7.7f, 8.6f);
                    }
                    else if (eFzBound == EFzBound.Fz3)
                    {
                        MFillArrays(ref afTableLine6, ref afTableLine32, 6.5f, 7.7f, 8.4f, 9.4f, 8.1f, 9.3f, 10.8f, 12.0f);
                    }
                    break;
                // Any other class, or a bound other than Fz1 to Fz3, leaves both rows at the zeros
                // from Array.Resize.
                default:
                    break;
            }
        }

        /// <summary>
        /// Fill arrays with given values.
        /// </summary>
        /// <param name="afTableLine6">An array corresponding to the first table line.</param>
        /// <param name="afTableLine32">An array corresponding to the second table line.</param>
        public void MFillArrays(ref float[] afTableLine6, ref float[] afTableLine32, float f1, float f2, float f3, float f4,
                                                                                     float f5, float f6, float f7, float f8)
        {
            // Both arrays must already hold at least four entries. The first four values fill the
            // Lf = 6 row and the last four fill the Lf = 32 row.
            afTableLine6[0] = f1;
            afTableLine6[1] = f2;
            afTableLine6[2] = f3;
            afTableLine6[3] = f4;
            // Nothing checks the order of the eight arguments, so passing the two groups the other
            // way round would swap the Lf rows with no error raised.
            afTableLine32[0] = f5;
            afTableLine32[1] = f6;
            afTableLine32[2] = f7;
            afTableLine32[3] = f8;
        }

        /// <summary>
        /// Check if input data is valid. Show message box containing list of violated restrictions.
        /// </summary>
        /// <returns>Returns true if input is valid, false otherwise.</returns>
        public bool MCheckInput()
        {
            // The messages are built up front, and those for failed checks are appended in the
            // fixed order Bf, Lf, Fz, Fx, Edef, Pois, Hi.
            String sMsgBf = "Bf required in range <3m, 8m>.\n";
            String sMsgLf = "Lf required in range <6m, 32m>.\n";
            // The load limits depend on the geological layers, not the calculation layers. The
            // weakest layer class sets the bound for the whole profile.
            float fMaxFz = MGetFLim(EDirection.Z);
            // Example: a profile of SW over SC gives min(800, 200) = 200 as the Fz limit and
            // min(100, 25) = 25 as the Fx limit.
            float fMaxFx = MGetFLim(EDirection.X);
            // The invariant culture keeps a decimal point in the message, for example 37.5,
            // whatever the system locale.
            String strMaxFz = fMaxFz.ToString(System.Globalization.CultureInfo.InvariantCulture);
            String strMaxFx = fMaxFx.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // With a class unknown to MGetFLim_i in the profile the limit is −1, and this line
            // then reads "Fz =< -1 kN/m2 required."
            String sMsgFz = "Fz =< " + strMaxFz + " kN/m2 required.\n";
            String sMsgFx = "Fx =< " + strMaxFx + " kN/m2 required.\n";
            String sMsgEdef = "Edef required in range <1MPa, 1000MPa>.\n";
            String sMsgPois = "Pois required in range <0, 0.5>.\n";
            String sMsgHi = "Hi required in range <0.1m, 100m>.\n";
            String sMsgResult = "";
            // Both ends of each range are inclusive, matching the <a, b> notation in the messages.
            if (m_fBf < 3 || m_fBf > 8)
                sMsgResult += sMsgBf;
            if (m_fLf < 6 || m_fLf > 32)
                sMsgResult += sMsgLf;
            // A load equal to the limit passes, since only a strictly greater value adds the
            // message.
            if (m_fFz > fMaxFz)
                sMsgResult += sMsgFz;
            if (m_fFx > fMaxFx)
                sMsgResult += sMsgFx;
            // Edef, Pois and Hi are tested over all geological layers at once through their
            // minimum and maximum. The message names the property but not the layer that is out of
            // range.
            if (MGetEdefMin() < 1 || MGetEdefMax() > 1000)
                sMsgResult += sMsgEdef;
            // Example: layers with Pois 0.3 and 0.55 give a maximum of 0.55 and add the Pois line;
            // with 0.3 and 0.5 the check passes.
            if (MGetPoisMin() < 0 || MGetPoisMax() > 0.5f)
                sMsgResult += sMsgPois;
            if (MGetHiMin() <0.1f || MGetHiMax() > 100)
                sMsgResult += sMsgHi;

            // All violated rules are collected first, so the user sees them in one message box
            // rather than one at a time.
            if (sMsgResult != "")
            {
                // MessageBox.Show blocks until the user closes it. The method then returns false
                // without having changed any field.
                System.Windows.Forms.MessageBox.Show(sMsgResult, "Incorrect Input", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            // Reached only when every check passed, in which case no message is shown.
            return true;
        }

        /// <summary>
        /// Get maximum Fz/Fx value for given layers configuration.
        /// </summary>
        /// <param name="eDir">Direction of loading.</param>
        /// <returns>Maximum value of loading in kN/m.</returns>
        public float MGetFLim(EDirection eDir)
        {
            // The limit is the minimum over all geological layers. With an empty layer list the
            // result stays 0, which rejects any positive load.
            float fFLim = 0;
            // Example: geological layers SW, GW and SM give min(800, 1200, 300) = 300 for Z and
            // min(100, 150, 37.5) = 37.5 for X.
            for (int i = 0; i < m_aoLayersTab.Count; i++)
            {
                // The first layer seeds the minimum. Seeding with 0 would always win the Math.Min.
                if (i == 0)
                    fFLim = MGetFLim_i(i, eDir);
                else
                    fFLim = Math.Min(fFLim, MGetFLim_i(i, eDir));
            }
            // The weakest layer sets the limit regardless of its depth or thickness, so even a
            // thin deep layer of a weaker class lowers the allowed load for the whole footing.
            return fFLim;
        }

        /// <summary>
        /// Get maximum Fz/Fx value for TableLayer.
        /// </summary>
        /// <param name="iLayer">Table layer index to analyze.</param>
        /// <param name="eDir">Direction of loading.</param>
        /// <returns>Maximum value of loading in kN/m.</returns>
        public float MGetFLim_i(int iLayer, EDirection eDir)
        {
            // The layer is read from m_aoLayersTab, so iLayer indexes geological layers, unlike
            // the calculation-layer indexes used by the table lookups.
            ESoilClass eSC = m_aoLayersTab[iLayer].m_oSoil.m_eSoilClass;
            switch (eSC)
            {
                // For every class the X limit is one eighth of the Z limit, for example 800 and
                // 100 for SW.
                case ESoilClass.SW:
                    if (eDir == EDirection.Z)
                        return 800;
                    else
                        return 100;
                case ESoilClass.SP:
                    if (eDir == EDirection.Z)
                        return 600;
                    else
                        return 75;
                case ESoilClass.SF:
                    if (eDir == EDirection.Z)
                        return 400;
                    else
                        return 50;
                case ESoilClass.SM:
                    if (eDir == EDirection.Z)
                        return 300;
                    else
                        return 37.5f;
                case ESoilClass.SC:
                    if (eDir == EDirection.Z)
                        return 200;
                    else
                        return 25;
                case ESoilClass.GW:
                    if (eDir == EDirection.Z)
                        return 1200;
                    else
                        return 150;
                case ESoilClass.GP:
                    if (eDir == EDirection.Z)
                        return 1000;
                    else
                        return 125;
                case ESoilClass.GF:
                    if (eDir == EDirection.Z)
                        return 800;
                    else
                        return 100;
                case ESoilClass.GM:
                    if (eDir == EDirection.Z)
                        return 600;
                    else
                        return 75;
                // GC shares its limits and its Fz bounds with MGe and MGt, but its Hs tables and
                // factor rows are its own.
                case ESoilClass.GC:
                case ESoilClass.MGe:
                case ESoilClass.MGt:
                    if (eDir == EDirection.Z)
                        return 400;
                    else
                        return 50;
                case ESoilClass.CGe:
                case ESoilClass.MSe:
                case ESoilClass.CSe:
                case ESoilClass.MLMIe:
                case ESoilClass.CGt:
                case ESoilClass.MSt:
                case ESoilClass.CSt:
                case ESoilClass.MLMIt:
                    if (eDir == EDirection.Z)
                        return 300;
                    else
                        return 37.5f;
                case ESoilClass.CLCIe:
                case ESoilClass.CLCIt:
                    if (eDir == EDirection.Z)
                        return 200;
                    else
                        return 25;
                default:
                    // An unknown class returns -1. Through the minimum in MGetFLim this makes
                    // every non-negative load fail the check.
                    return -1;
            }
        }

        /// <summary>
        /// Get maximum Edef from TabelLayers table.
        /// </summary>
        /// <returns>Maximum Edef value.</returns>
        public float MGetEdefMax()
        {
            // Seeding with 0 works for a maximum because the valid Edef values are positive. An
            // empty list returns 0.
            float fEdefMax = 0;
            for(int i = 0; i < m_aoLayersTab.Count; i++)
                fEdefMax = Math.Max(fEdefMax, m_aoLayersTab[i].m_oSoil.m_fEdef);
            return fEdefMax;
        }

        /// <summary>
        /// Get minimum Edef from TableLayers table.
        /// </summary>
        /// <returns>Minimum Edef value.</returns>
        public float MGetEdefMin()
        {
            // The first value seeds the minimum, since a start of 0 would always be the smallest.
            // An empty list returns 0 and fails the Edef check.
            float fEdefMin = 0;
            // Example: Edef values 30, 0.5 and 80 give a minimum of 0.5, which fails the 1 MPa
            // lower bound.
            for(int i = 0; i < m_aoLayersTab.Count; i++)
            {
                if (i == 0)
                    fEdefMin = m_aoLayersTab[i].m_oSoil.m_fEdef;
                else
                    fEdefMin = Math.Min(fEdefMin, m_aoLayersTab[i].m_oSoil.m_fEdef);
            }
            return fEdefMin;
        }

        /// <summary>
        /// Get maximum Pois from TableLayers table.
        /// </summary>
        /// <returns>Maximum Pois value.</returns>
        public float MGetPoisMax()
        {
            // Seeding with 0 matches the lower bound of the valid Poisson range.
            float fPoisMax = 0;
            for(int i = 0; i < m_aoLayersTab.Count; i++)
                fPoisMax = Math.Max(fPoisMax, m_aoLayersTab[i].m_oSoil.m_fPois);
            return fPoisMax;
        }

        /// <summary>
        /// Get minimum Pois from TableLayers table.
        /// </summary>
        /// <returns>Minimum Pois value.</returns>
        public float MGetPoisMin()
        {
            // The first value seeds the minimum. An empty list returns 0, which passes the lower
            // Pois bound.
            float fPoisMin = 0;
            for(int i = 0; i < m_aoLayersTab.Count; i++)
            {
                if (i == 0)
                    fPoisMin = m_aoLayersTab[i].m_oSoil.m_fPois;
                else
                    fPoisMin = Math.Min(fPoisMin, m_aoLayersTab[i].m_oSoil.m_fPois);
            }
            return fPoisMin;
        }

        /// <summary>
        /// Get maximum Hi from TableLayers table.
        /// </summary>
        /// <returns>Maximum Hi value.</returns>
        public float MGetHiMax()
        {
            float fHiMax = 0;
            // Seeding with 0 does not change the check. A thickness below 0.1 m already fails
            // through MGetHiMin, and a maximum above 100 m is found whatever the seed.
            for (int i = 0; i < m_aoLayersTab.Count; i++)
                fHiMax = Math.Max(fHiMax, m_aoLayersTab[i].m_fHi);
            return fHiMax;
        }

        /// <summary>
        /// Get minimum Hi from TableLayers table.
        /// </summary>
        /// <returns>Minimum Hi value.</returns>
        public float MGetHiMin()
        {
            // The first value seeds the minimum. An empty list returns 0, which fails the 0.1 m
            // thickness check.
            float fHiMin = 0;
            for(int i = 0; i < m_aoLayersTab.Count; i++)
            {
                if (i == 0)
                    fHiMin = m_aoLayersTab[i].m_fHi;
                else
                    fHiMin = Math.Min(fHiMin, m_aoLayersTab[i].m_fHi);
            }
            return fHiMin;
        }
    }
}
