using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IBridge
{
    // STRUCTURES - BASIC ELEMENTS

    /// <summary> Basic structure (array) when to the project's file are stored (input) data. Included in it are all project points </summary>
    [Serializable]
    public class CFile : ISerializable
    {
        public string m_sPathAndFileName;

        public List<CAbutment> m_aoAbutments;
        public List<CFooting> m_aoFootings;

        public CSettings m_oSettings;

        /// <summary>
        /// A new project starts with empty abutment and footing lists and default settings, so
        /// callers can add items without null checks.
        /// </summary>
        public CFile()
        {
            m_sPathAndFileName = "Project1";

            m_aoAbutments = new List<CAbutment>();
            m_aoFootings = new List<CFooting>();

            m_oSettings = new CSettings();
        }

        #region Serialization

        /// <summary> Deserialization - binary input (from file) </summary>
        public CFile(SerializationInfo info, StreamingContext ctxt)
        {
            // Every key is required: a file written without one of these entries throws
            // SerializationException instead of falling back to the defaults of the parameterless
            // constructor.
            m_sPathAndFileName = (string)info.GetValue("m_sPathAndFileName", typeof(string));
            // The lists come from the file as stored; an empty list stays empty, and a null
            // written by GetObjectData comes back as null.
            m_aoAbutments = (List<CAbutment>)info.GetValue("m_aoAbutments", typeof(List<CAbutment>));
            m_aoFootings = (List<CFooting>)info.GetValue("m_aoFootings", typeof(List<CFooting>));
            m_oSettings = (CSettings)info.GetValue("m_oSettings", typeof(CSettings));
        }

        /// <summary> Serialization - binary output (to file) </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // The order of AddValue calls does not matter, but each name must stay identical to
            // the one read in the deserialization constructor, and renaming a field here breaks
            // reading older files.
            info.AddValue("m_sPathAndFileName", m_sPathAndFileName);
            info.AddValue("m_aoAbutments", m_aoAbutments);
            info.AddValue("m_aoFootings", m_aoFootings);
            info.AddValue("m_oSettings", m_oSettings);
        }

        #endregion
    }

    /// <summary> Soil properties </summary>
    [Serializable]
    public class CSoil : ISerializable
    {
        public ESoilType m_eSoilType;
        /// <summary> SW, SP, SF, SM, SC, GW, GP, GF, GM, GC </summary>
        public ESoilClass m_eSoilClass;

        /// <summary> Deformation modulus </summary>
        public float m_fEdef;
        /// <summary> Derived shear modulus </summary>
        public float m_fGdef;
        /// <summary> Poisson's ratio </summary>
        public float m_fPois;

        /// <summary>
        /// Fields keep their defaults: enums take their first member (Sand, SW) and floats are
        /// zero, so Gdef stays zero until MSetGdef runs.
        /// </summary>
        public CSoil()
        {

        }

        #region Serialization

        /// <summary> Deserialization - binary input (from file) </summary>
        public CSoil(SerializationInfo info, StreamingContext ctxt)
        {
            // Key names here must match those written in GetObjectData exactly; a missing key
            // makes GetValue throw and the whole file fails to load.
            m_eSoilType = (ESoilType)info.GetValue("m_eSoilType", typeof(ESoilType));
            m_eSoilClass = (ESoilClass)info.GetValue("m_eSoilClass", typeof(ESoilClass));
            m_fEdef = (float)info.GetValue("m_fEdef", typeof(float));
            // Gdef is saved and read back as stored, so a file keeps the value from the last
            // MSetGdef call even if it no longer matches Edef and Pois.
            m_fGdef = (float)info.GetValue("m_fGdef", typeof(float));
            m_fPois = (float)info.GetValue("m_fPois", typeof(float));
        }

        /// <summary> Serialization - binary output (to file) </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_eSoilType", m_eSoilType);
            info.AddValue("m_eSoilClass", m_eSoilClass);
            info.AddValue("m_fEdef", m_fEdef);
            info.AddValue("m_fGdef", m_fGdef);
            info.AddValue("m_fPois", m_fPois);
        }

        #endregion

        #region Method

        public void MSetGdef()
        {
            // Shear modulus from isotropic elasticity, G = E / (2(1 + v)). Example: Edef 30 with
            // Pois 0.25 gives 30 / 2.5 = 12. The value is stored, not computed on read, so this
            // must be called again after Edef or Pois changes; Pois of -1 divides by zero and
            // yields infinity or NaN.
            this.m_fGdef = this.m_fEdef / (2 * (1 + this.m_fPois));
        }

        #endregion
    }

    /// <summary> Basic properties of the project </summary>
    [Serializable]
    public class CSettings : ISerializable
    {
        /// <summary>
        /// Selected language; the default is English.
        /// </summary>
        public ELanguage m_eLanguage;

        /// <summary>
        /// These flags choose which result sections are included in printed output.
        /// </summary>
        public bool m_bPrintInterRes;
        public bool m_bPrintFootVertRes;
        public bool m_bPrintFootHorRes;

        /// <summary>
        /// All print options are enabled by default, and English is the default language.
        /// </summary>
        public CSettings()
        {
            this.m_eLanguage = ELanguage.English;

            this.m_bPrintInterRes = true;
            this.m_bPrintFootVertRes = true;
            this.m_bPrintFootHorRes = true;
        }

        #region Serialization

        /// <summary> Deserialization - binary input (from file) </summary>
        public CSettings(SerializationInfo info, StreamingContext ctxt)
        {
            // Enums are stored as values of their enum type, so reordering or removing members of
            // ELanguage or the soil enums changes what older files map to.
            this.m_eLanguage = (ELanguage)info.GetValue("m_eLanguage", typeof(ELanguage));
            this.m_bPrintInterRes = (bool)info.GetValue("m_bPrintInterRes", typeof(bool));
            this.m_bPrintFootVertRes = (bool)info.GetValue("m_bPrintFootVertRes", typeof(bool));
            this.m_bPrintFootHorRes = (bool)info.GetValue("m_bPrintFootHorRes", typeof(bool));
        }

        /// <summary> Serialization - binary output (to file) </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_eLanguage", this.m_eLanguage);
            info.AddValue("m_bPrintInterRes", this.m_bPrintInterRes);
            info.AddValue("m_bPrintFootVertRes", this.m_bPrintFootVertRes);
            info.AddValue("m_bPrintFootHorRes", this.m_bPrintFootHorRes);
        }

        #endregion
    }

    // ENUMERATIONS

    /// <summary> Type of soil </summary>
    public enum ESoilType
    {
        /// <summary> Sand </summary>
        Sand,
        /// <summary> Gravel </summary>
        Gravel,
        /// <summary> Cohesive Eff. </summary>
        CohEff,
        /// <summary> Cohesive Tot. </summary>
        CohTot
    };

    /// <summary> Class of soil </summary>
    public enum ESoilClass
    {
        // coarse-grained
        // sand
        /// <summary> Well-graded sand </summary>
        SW,
        /// <summary> Poorly-graded SAND </summary>
        SP,
        /// <summary> SAND with fines </summary>
        SF,
        /// <summary> SILTY SAND </summary>
        SM,
        /// <summary> CLAYEY SAND </summary>
        SC,
        // gravel
        /// <summary> Well-graded GRAVEL </summary>
        GW,
        /// <summary> Poorly-graded GRAVEL </summary>
        GP,
        /// <summary> GRAVEL with fines </summary>
        GF,
        /// <summary> SILTY GRAVEL </summary>
        GM,
        /// <summary> CLAYEY GRAVEL </summary>
        GC,
        // fine-grained
        // Cohesive Eff. - GC Effective
        /// <summary> ML or MH SILT </summary>
        MGe,
        /// <summary> CL and CH CLAY </summary>
        CGe,
        // Cohesive Eff. - GS Effective
        /// <summary> ML or MH SILT </summary>
        MSe,
        /// <summary> CL and CH CLAY </summary>
        CSe,
        // Cohesive Eff. - Lis
        /// <summary> ML and MI SILT </summary>
        MLMIe,
        /// <summary> CL and CI CLAY </summary>
        CLCIe,
        // Cohesive Tot. - GC Total
        /// <summary> ML or MH SILT </summary>
        MGt,
        /// <summary> CL and CH CLAY </summary>
        CGt,
        // Cohesive Tot. - GS Total
        /// <summary> ML or MH SILT </summary>
        MSt,
        /// <summary> CL and CH CLAY </summary>
        CSt,
        // Cohesive Tot. - Lis
        /// <summary> ML and MI SILT </summary>
        MLMIt,
        /// <summary> CL and CI CLAY </summary>
        CLCIt
    };

    /// <summary> Description of displacement at the top of middle section for analysis of comb. of deforms. </summary>
    public enum EDisplMode
    {
        /// <summary> Translation </summary>
        Translation,
        /// <summary> Rotation </summary>
        Rotation,
        /// <summary> Combination </summary>
        Combination

    };

    /// <summary> Factor </summary>
    public enum EFactor
    {
        /// <summary> Factor "A" </summary>
        A,
        /// <summary> Factor "B" </summary>
        B,
        /// <summary> Factor "C" </summary>
        C,
        /// <summary> Factor "D" </summary>
        D,
        /// <summary> Factor "K" </summary>
        K,
        /// <summary> Factor "L" </summary>
        L,
        /// <summary> Factor "M" </summary>
        M,
        /// <summary> Factor "N" </summary>
        N,
        /// <summary> Factor "P" </summary>
        P,
        /// <summary> Factor "Q" </summary>
        Q,
        /// <summary> Factor "R" </summary>
        R,
        /// <summary> Factor "S" </summary>
        S,
        /// <summary> Factor "T" </summary>
        T,
        /// <summary> Factor "U" </summary>
        U
    }

    /// <summary> Vertical boundary position of "Fz" </summary>
    public enum EFzBound
    {
        /// <summary> Fz1 </summary>
        Fz1,
        /// <summary> Fz2 </summary>
        Fz2,
        /// <summary> Fz3 </summary>
        Fz3
    };

    /// <summary> Orientation to horizontal axes of bearing springs </summary>
    public enum EOrientation
    {
        /// <summary> Left edge </summary>
        Left,
        /// <summary> Right edge </summary>
        Right,
        /// <summary> Upper edge </summary>
        Up,
        /// <summary> Lower edge </summary>
        Down,
    };

    /// <summary> Detecting soil-layer-bound locatin to footing </summary>
    public enum ELayerLoc
    {
        /// <summary> Inside footing </summary>
        Inside,
        /// <summary> Partly inside footing </summary>
        Partly,
        /// <summary> Outside footing </summary>
        Outside
    };

    /// <summary> Grid column </summary>
    public enum EGrdColumn
    {
        /// <summary> Soil </summary>
        Soil,
        /// <summary> Edef </summary>
        Edef,
        /// <summary> Pois </summary>
        Pois,
        /// <summary> Gdef </summary>
        Gdef,
        /// <summary> Hi </summary>
        Hi,
        /// <summary> Zt </summary>
        Zt,
        /// <summary> Zb </summary>
        Zb
    };

    /// <summary>
    /// Direction of analysis; Z is the first member and therefore the default value of an unset
    /// field.
    /// </summary>
    public enum EDirection
    {
        /// <summary> Z </summary>
        Z,
        /// <summary> X </summary>
        X
    };

    /// <summary> Type of point to footing </summary>
    public enum EPoint
    {
        /// <summary> p1 </summary>
        p1,
        /// <summary> p2T </summary>
        p2T,
        /// <summary> p2R </summary>
        p2R,
        /// <summary> p3T </summary>
        p3T,
        /// <summary> p3R </summary>
        p3R,
        /// <summary> pZ2 </summary>
        pZ2
    }

    /// <summary> Language </summary>
    public enum ELanguage
    {
        /// <summary>
        /// Members carry implicit values 0 to 3 and are serialized by value, so new languages
        /// belong at the end.
        /// </summary>
        English,
        German,
        Czech,
        Polish
    }
}
