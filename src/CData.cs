/*
 * Keeps the selection state of the program and gives flat access to the abutments, footings,
 * settings and path of one loaded CFile. Most members read or write through the active abutment or
 * footing index. Setting the open-file flag or either active index raises a matching event with no
 * arguments, so listeners re-read whatever they need. AFile must be assigned before any
 * file-backed member is used, and an active index must be in range before any member that reads
 * through it. Two methods render into a caller-supplied bitmap: a Kh-over-depth graph of the
 * active abutment's results, and a fixed, labelled footing scheme.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IBridge
{
    public class CData
    {
        #region Events
        //event definition : for raising events
        public event DVoid EvIsOpenFileChanged;
        /// <summary>
        /// Raised by the AActAbutIndex setter on every assignment, including one that repeats the
        /// same index or sets -1, so handlers must cope with "nothing selected".
        /// </summary>
        public event DVoid EvActualAbutmentChanged;
        /// <summary>
        /// Raised by the AActFootIndex setter on every assignment, with the same rules as the
        /// abutment event.
        /// </summary>
        public event DVoid EvActualFootingChanged;
        #endregion

        #region Members
        /// <summary>
        /// Backing field for AIsOpenFile, whose setter raises EvIsOpenFileChanged.
        /// </summary>
        private bool m_bIsOpenFile;
        /// <summary>
        /// Only stored and returned here; changing it raises no event.
        /// </summary>
        private int m_iActPageIndex;
        /// <summary>
        /// Index into the file's abutment list, where -1 means no abutment is selected. The
        /// abutment accessors below index the list with it directly, so with -1 they throw
        /// ArgumentOutOfRangeException. AActAbutResIsUpToDate's getter is the only one that checks
        /// for a negative value.
        /// </summary>
        private int m_iActAbutIndex;
        /// <summary>
        /// Index into the file's footing list, with the same -1 convention. Only
        /// AActFootResIsUpToDate's getter and MDrawFootScheme check it before use.
        /// </summary>
        private int m_iActFootIndex;
        /// <summary>
        /// Not created by the constructor, so it stays null until AFile is set. Every file-backed
        /// member dereferences it.
        /// </summary>
        private CFile m_oFile;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts with no file open and every index at -1. No events fire here because the fields
        /// are written directly, not through the properties.
        /// </summary>
        public CData()
        {
            m_bIsOpenFile = false;
            m_iActPageIndex = -1;
            m_iActAbutIndex = -1;
            m_iActFootIndex = -1;
        }
        #endregion

        #region Common data members
        public bool AIsOpenFile
        {
            get { return m_bIsOpenFile; }
            // The field is stored before the event is raised, so handlers that read AIsOpenFile
            // see the new value.
            set { m_bIsOpenFile = value; if(EvIsOpenFileChanged!=null)EvIsOpenFileChanged(); }
        }
        public int AActPageIndex
        {
            get { return m_iActPageIndex; }
            set { m_iActPageIndex = value; }
        }
        /// <summary>
        /// Reads and writes the path held in the CFile, so AFile has to be set first.
        /// </summary>
        public string APathAndFileName
        {
            get { return m_oFile.m_sPathAndFileName; }
            set { m_oFile.m_sPathAndFileName = value; }
        }
        #endregion

        #region Abutment data members
        public int AActAbutIndex
        {
            get { return m_iActAbutIndex; }
            // The index is not range-checked against AAbutCount. Any int is accepted and reported
            // to listeners.
            set { m_iActAbutIndex = value; if (EvActualAbutmentChanged != null) EvActualAbutmentChanged(); }
        }
        public int AActFootIndex
        {
            get { return m_iActFootIndex; }
            set { m_iActFootIndex = value; if (EvActualFootingChanged != null) EvActualFootingChanged(); }
        }
        /// <summary>
        /// Counts the file's list and does not depend on the active index, so it is usable while
        /// AActAbutIndex is -1.
        /// </summary>
        public int AAbutCount
        {
            get { return m_oFile.m_aoAbutments.Count; }
        }
        public int AFootCount
        {
            get { return m_oFile.m_aoFootings.Count; }
        }
        public CFile AFile
        {
            get { return m_oFile; }
            set { m_oFile = value; }
        }
        public CSettings ASettings
        {
            get { return m_oFile.m_oSettings; }
            set { m_oFile.m_oSettings = value; }
        }
        /// <summary>
        /// The setter replaces the list entry at the active index rather than inserting a new one.
        /// </summary>
        public CAbutment AActAbut
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex]; }
            set { m_oFile.m_aoAbutments[AActAbutIndex] = value; }
        }
        public string AActAbutName
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_sName; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_sName = value; }
        }
        /// <summary>
        /// Like the other AAct abutment pass-throughs, writing here changes the stored abutment but
        /// raises no event and leaves the results' up-to-date flag as it was.
        /// </summary>
        public float AActHa
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_fHa; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_fHa = value; }
        }
        public float AActUt
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_fUt; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_fUt = value; }
        }
        public float AActUb
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_fUb; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_fUb = value; }
        }
        public ESoilType AActBackSoilType
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oBackfill.m_eSoilType; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oBackfill.m_eSoilType = value; }
        }
        public float AActBackEdef
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oBackfill.m_fEdef; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oBackfill.m_fEdef = value; }
        }
        public bool AActAbutResIsUpToDate
        {
            get
            {
                // Returning false for a negative index lets MDrawActGraphKh call this before any
                // abutment is chosen and show "No Results". The setter below has no such guard and
                // throws when no abutment is selected.
                if (m_iActAbutIndex < 0) return false;
                return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_bIsUpToDate;
            }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_bIsUpToDate = value; }
        }
        public bool AActFootResIsUpToDate
        {
            get
            {
                // The same guard for footings: a negative index reads as "not up to date" instead
                // of throwing.
                if (m_iActFootIndex < 0) return false;
                return m_oFile.m_aoFootings[AActFootIndex].m_oResults.m_bIsUpToDate;
            }
            set { m_oFile.m_aoFootings[AActFootIndex].m_oResults.m_bIsUpToDate = value; }
        }
        /// <summary>
        /// The display mode is stored on the abutment's results object, not on the abutment itself,
        /// so replacing AActAbutRes also replaces it.
        /// </summary>
        public EDisplMode AActDisplMode
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_eDisplMode; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_eDisplMode = value; }
        }
        public float AActKh1
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh1; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh1 = value; }
        }
        public float AActKh2
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh2; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh2 = value; }
        }
        public float AActKh3
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh3; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh3 = value; }
        }
        public float AActZ2
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fZ2; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fZ2 = value; }
        }
        public string MGetActHaString()
        {
            // The invariant culture keeps '.' as the decimal separator whatever the user's locale,
            // so 2.5 always gives "2.5" and never "2,5".
            return m_oFile.m_aoAbutments[AActAbutIndex].m_fHa.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActUtString()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_fUt.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActUbString()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_fUb.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActBackSoilTypeString()
        {
            // The enum's ToString yields the member name, not its numeric value.
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oBackfill.m_eSoilType.ToString();
        }
        public string MGetActBackEdefString()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oBackfill.m_fEdef.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActDisplModeString()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_eDisplMode.ToString();
        }
        public string MGetActKh1String()
        {
            // "F3" always gives three decimals: 0.5 becomes "0.500" and 1.23456 becomes "1.235".
            // MDrawActGraphKh uses these strings as the Kh axis labels and compares them to choose
            // the label alignment.
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh1.ToString("F3", CultureInfo.InvariantCulture);
        }
        public string MGetActKh2String()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh2.ToString("F3", CultureInfo.InvariantCulture);
        }
        public string MGetActKh3String()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fKh3.ToString("F3", CultureInfo.InvariantCulture);
        }
        public string MGetActZ2String()
        {
            return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults.m_fZ2.ToString("F3", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Exposes the whole results object of the active abutment. The graph fields and the
        /// up-to-date flag above all live inside it.
        /// </summary>
        public CResAbutment AActAbutRes
        {
            get { return m_oFile.m_aoAbutments[AActAbutIndex].m_oResults; }
            set { m_oFile.m_aoAbutments[AActAbutIndex].m_oResults = value; }
        }
        /// <summary>
        /// Appends to the end of the list, so the new abutment's index is AAbutCount - 1. The
        /// active index is not changed, and names are not checked for duplicates.
        /// </summary>
        public void MAddNewAbut(string sName)
        {
            m_oFile.m_aoAbutments.Add(new CAbutment(sName));
        }
        /// <summary>
        /// AActAbutIndex is not touched here, so removing at or below the active index leaves that
        /// index naming a different abutment or none.
        /// </summary>
        public void MRemoveAbut(int iIndex)
        {
            m_oFile.m_aoAbutments.RemoveAt(iIndex);
        }
        /// <summary>
        /// A linear search with ordinal == comparison that returns the first match. With duplicate
        /// names, later ones are never found. Returns -1 when no name matches, including for an
        /// empty list.
        /// </summary>
        public int MGetAbutIndex(string sName)
        {
            for (int i = 0; i < m_oFile.m_aoAbutments.Count; i++)
                if (m_oFile.m_aoAbutments[i].m_sName == sName) return i;
            return -1;
        }
        #endregion
        //-----------------------end of region

        #region Footing data
        public CResFooting AActFootRes
        {
            // The footing counterpart of AActAbutRes. It holds the flag read by
            // AActFootResIsUpToDate and the values formatted by MGetActKzsString and
            // MGetActKxsString.
            get { return m_oFile.m_aoFootings[AActFootIndex].m_oResults; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_oResults = value; }
        }
        /// <summary>
        /// Appends without changing AActFootIndex or checking names. The new footing is at index
        /// AFootCount - 1.
        /// </summary>
        public void MAddNewFoot(string sName)
        {
            m_oFile.m_aoFootings.Add(new CFooting(sName));
        }
        /// <summary>
        /// Leaves AActFootIndex unchanged, with the same index shift as MRemoveAbut.
        /// </summary>
        public void MRemoveFoot(int iIndex)
        {
            m_oFile.m_aoFootings.RemoveAt(iIndex);
        }
        public CFooting AActFoot
        {
            get { return m_oFile.m_aoFootings[AActFootIndex]; }
            set { m_oFile.m_aoFootings[AActFootIndex] = value; }
        }
        public string AActFootName
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_sName; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_sName = value; }
        }
        public float AActBf
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_fBf; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_fBf = value; }
        }
        public float AActLf
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_fLf; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_fLf = value; }
        }
        public float AActFz
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_fFz; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_fFz = value; }
        }
        public float AActFx
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_fFx; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_fFx = value; }
        }
        public float AActGwl
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_fGwl; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_fGwl = value; }
        }
        /// <summary>
        /// The footing carries two separate layer lists. This one, m_aoLayersTab, is the list that
        /// AActLayersCount and all per-layer accessors below use.
        /// </summary>
        public List<CLayer> AActLayers
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab = value; }
        }
        /// <summary>
        /// Exposes the second list, m_aoLayersCalc. None of the per-layer methods in this class
        /// read or write it.
        /// </summary>
        public List<CLayer> AActLayersCalc
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersCalc; }
            set { m_oFile.m_aoFootings[AActFootIndex].m_aoLayersCalc = value; }
        }
        /// <summary>
        /// Counts m_aoLayersTab only, so it can differ from the length of AActLayersCalc.
        /// </summary>
        public int AActLayersCount
        {
            get { return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab.Count; }
        }
        /// <summary>
        /// Same first-match, ordinal search as MGetAbutIndex, returning -1 when nothing matches.
        /// </summary>
        public int MGetFootIndex(string sName)
        {
            for (int i = 0; i < m_oFile.m_aoFootings.Count; i++)
                if (m_oFile.m_aoFootings[i].m_sName == sName) return i;
            return -1;
        }
        //---------------------------only for get and set actual subsoil parameters
        public ESoilClass MGetActSubSoilClass(int iLayer)
        {
            // Needs both AActFootIndex and iLayer in range. iLayer indexes m_aoLayersTab, so its
            // valid range is 0 to AActLayersCount - 1.
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_eSoilClass;
        }
        public void MSetActSubSoilClass(int iLayer, ESoilClass sSoilClass)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_eSoilClass = sSoilClass;
        }
        public float MGetActSubEdef(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fEdef;
        }
        public void MSetActSubEdef(int iLayer, float fEdef)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fEdef = fEdef;
        }
        public float MGetActSubGdef(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fGdef;
        }
        public void MSetActSubGdef(int iLayer, float fGdef)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fGdef = fGdef;
        }
        public float MGetActSubPois(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fPois;
        }
        public void MSetActSubPois(int iLayer, float fPois)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fPois = fPois;
        }
        /// <summary>
        /// Hi, Zt and Zb are fields of the layer itself, while soil class, Edef, Gdef and Pois
        /// belong to the layer's m_oSoil object.
        /// </summary>
        public float MGetActSubHi(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fHi;
        }
        public void MSetActSubHi(int iLayer, float fHi)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fHi = fHi;
        }
        public float MGetActSubZt(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fZt;
        }
        public void MSetActSubZt(int iLayer, float fZt)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fZt = fZt;
        }
        public float MGetActSubZb(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fZb;
        }
        public void MSetActSubZb(int iLayer, float fZb)
        {
            m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fZb = fZb;
        }
        public string MGetActBfString()
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_fBf.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActLfString()
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_fLf.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActFzString()
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_fFz.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActFxString()
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_fFx.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActGwlString()
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_fGwl.ToString(CultureInfo.InvariantCulture);
        }
        public string MGetActSubSoilClassString(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_eSoilClass.ToString();
        }
        public string MGetActSubEdefString(int iLayer)
        {
            // "0.###" shows up to three decimals and drops trailing zeros: 2 becomes "2", 0.35
            // stays "0.35" and 1.23456 becomes "1.235".
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fEdef.ToString("0.###", CultureInfo.InvariantCulture);
        }
        public string MGetActSubGdefString(int iLayer)
        {
            // Unlike the "0.###" methods around it, Gdef, Zt and Zb use "F3", so 2 becomes
            // "2.000". Code that parses these strings must accept both forms.
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fGdef.ToString("F3",CultureInfo.InvariantCulture);
        }
        public string MGetActSubPoisString(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_oSoil.m_fPois.ToString("0.###",CultureInfo.InvariantCulture);
        }
        public string MGetActSubHiString(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fHi.ToString("0.###",CultureInfo.InvariantCulture);
        }
        public string MGetActSubZtString(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fZt.ToString("F3",CultureInfo.InvariantCulture);
        }
        public string MGetActSubZbString(int iLayer)
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_aoLayersTab[iLayer].m_fZb.ToString("F3",CultureInfo.InvariantCulture);
        } 
        #endregion
        //-----------------------end of region

        #region Results
        public string MGetActKzsString()
        {
            // Reads the active footing's results whether or not they are marked up to date. Check
            // AActFootResIsUpToDate first to know whether the value is current.
            return m_oFile.m_aoFootings[AActFootIndex].m_oResults.m_fKzs.ToString("F3",CultureInfo.InvariantCulture);
        }
        public string MGetActKxsString()
        {
            return m_oFile.m_aoFootings[AActFootIndex].m_oResults.m_fKxs.ToString("F3",CultureInfo.InvariantCulture);
        }
        public string MGetFileNameWithoutPath()
        {
            // Only '\' counts as a separator. Without one, LastIndexOf returns -1 and Substring(0)
            // returns the whole path. For example "C:\a\b.ibr" gives "b.ibr".
            int index = APathAndFileName.LastIndexOf("\\");
            return APathAndFileName.Substring(index + 1);
        }
        public string MGetFileNameWithoutPathAndExtension()
        {
            string sName = MGetFileNameWithoutPath();
            // EndsWith is case-sensitive here, so ".IBR" is kept. "b.ibr" has length 5, and
            // Remove(1) leaves "b".
            if (sName.EndsWith(".ibr"))
                return sName.Remove(sName.Length-4); 
            return sName;
        }
        #endregion
        //------------end of region

        #region Graphic functions
        /// <summary>
        /// Paints in the given bitmap the Kh graph corrsponding to the actual
        /// abutment data. If no results is calculated or if the results are not 
        /// up to date, then a text informing that no 
        /// up to date results are available is printed instead.
        /// </summary>
        /// <param name="oBitmap">the bitmap to be printed</param>
        /// <param name="clrBackground">The background color</param>
        public void MDrawActGraphKh(Bitmap oBitmap, Color clrBackground)
        {
            //Get the graphics object of the given bitmap
            Graphics grf = Graphics.FromImage(oBitmap);
            // Antialiasing smooths the diagonal Kh lines. Clearing first removes any earlier
            // picture from the reused bitmap.
            grf.SmoothingMode = SmoothingMode.AntiAlias;
            //Set the backColor of the graph to bckground color
            grf.Clear(clrBackground);

            //some constants
            int iWidth = oBitmap.Width;
            int iHeight = oBitmap.Height;

            //Print a message if there are no up to date results
            if (!AActAbutResIsUpToDate)
            {
                // An early exit that draws only this centred text when no abutment is selected or
                // its results are stale. None of the values below are read in that case.
                string sNoResults = "No Results";
                Font oFont = new Font("Arial", 12, FontStyle.Bold);
                SolidBrush oBrush = new SolidBrush(System.Drawing.Color.Black);
                Point ptCenter = new Point(iWidth / 2, iHeight / 2);
                StringFormat oSF = new StringFormat();
                oSF.Alignment = StringAlignment.Center;
                oSF.LineAlignment = StringAlignment.Center;

                // With both alignments set to Center, the text is centred on the point rather than
                // starting there.
                grf.DrawString(sNoResults, oFont, oBrush, ptCenter, oSF);
                return;
            }

            //Get some data from the actual abutment
            float fKh1 = AActKh1;
            float fKh2 = AActKh2;
            float fKh3 = AActKh3;
            float fZ2 = AActZ2;
            float fHa = AActHa;

            //Define pens
            Pen penAxes = new Pen(System.Drawing.Color.Black, 1.0F);
            penAxes.DashStyle = DashStyle.Solid;
            Pen penKhAll = new Pen(System.Drawing.Color.Black, 2.0F);
            penAxes.DashStyle = DashStyle.Solid;
            Pen penKhTrapz = new Pen(System.Drawing.Color.Black, 3.0F);
            penAxes.DashStyle = DashStyle.Solid;
            Pen penKhRest = new Pen(System.Drawing.Color.Black, 1.0F);
            Pen penKhRestDash = new Pen(System.Drawing.Color.Black, 1.0F);
            // The dash pattern draws 5 units on and 5 off, in multiples of the 1 px pen width.
            penKhRestDash.DashPattern = new float[] { 5, 5 };

            //points for axes
            Point ptTL = new Point(40, 20);//Top-left;
            Point ptTLhord = new Point(ptTL.X - 5, ptTL.Y);//Horizontal arrow's left
            Point ptTRhord = new Point(iWidth - 10, ptTL.Y);//Horizontal arrow's right
            Point ptTLvert = new Point(ptTL.X, ptTL.Y - 5);//Vertical arrow's top
            Point ptBLvert = new Point(ptTL.X, iHeight - 10);//Vertical arrow's bottom
            // The plot frame is inset from the axis arrows: the Kh axis runs right to iWidth - 10
            // and the frame ends 45 px before that. For a 400x300 bitmap, ptTL is (40,20), ptTR is
            // (345,20), ptBL is (40,265) and ptBR is (345,265).
            Point ptTR = new Point(ptTRhord.X - 45, ptTL.Y);//Top-right
            // The frame bottom sits 25 px above the tip of the depth arrow, leaving room for the
            // "z [m]" label.
            Point ptBL = new Point(ptTL.X, ptBLvert.Y - 25);//Bottom-left
            Point ptBR = new Point(ptTR.X, ptBL.Y);//Bottom-right
            //  - points for Kh1
            Point ptTopHord = new Point((int)(fKh1 * (ptTR.X - ptTL.X) / fKh3) + ptTL.X, ptTL.Y);
            // Kh1 is mapped linearly so that 0 falls on ptTL.X and fKh3 on ptTR.X. With the 400-px
            // example, Kh1 = 10 and Kh3 = 40 give 10*305/40 = 76.25, truncated to 76, plus 40, so
            // x = 116. The scale only gives a usable position when fKh3 is nonzero.
            Point ptTopHordS = new Point(ptTopHord.X, ptTopHord.Y);
            Point ptBottomTopHord = new Point(ptTopHord.X, ptTopHordS.Y);
            //  - points for Kh2
            Point ptTopHord2 = new Point((int)(fKh2 * (ptTR.X - ptTL.X) / fKh3) + ptTL.X, ptTL.Y);
            //  - points for Z2
            Point ptLHor = new Point(ptTL.X, (int)(fZ2 * (ptBL.Y - ptTL.Y) / fHa) + ptTL.Y);
            // Depth Z2 is mapped so that 0 falls on ptTL.Y and fHa on ptBL.Y. With the 300-px
            // example, Z2 = 2 and Ha = 5 give 2*245/5 = 98, plus 20, so y = 118. ptLHorR is the
            // corner at Kh2's x and Z2's depth.
            Point ptLHorR = new Point(ptTopHord2.X, ptLHor.Y);

            //Draw lines and arrows
            grf.DrawLine(penAxes, ptTLhord, ptTRhord);
            // The Kh axis runs along the top and depth grows downward along the left axis, so z
            // increases down the picture.
            grf.DrawLine(penAxes, ptTLvert, ptBLvert);
            //  -Kh's lines
            grf.DrawLine(penKhRest, ptTopHord2, ptLHorR);
            // The thin lines drop from Kh2's tick to the corner and run across from the depth axis
            // at Z2, marking both values on the axes.
            grf.DrawLine(penKhRest, ptLHor, ptLHorR);
            // The dashed lines close the frame at Kh = Kh3 on the right and at depth Ha along the
            // bottom.
            grf.DrawLine(penKhRestDash, ptTR, ptBR);
            grf.DrawLine(penKhRestDash, ptBL, ptBR);
            // The 2-px polyline is the Kh profile: Kh1 at depth 0, a straight line to Kh2 at depth
            // Z2, then to Kh3 at depth Ha (ptBR).
            grf.DrawLine(penKhAll, ptBottomTopHord, ptLHorR);
            grf.DrawLine(penKhAll, ptLHorR, ptBR);
            //  -arrows
            grf.DrawLine(penAxes, ptTRhord.X, ptTRhord.Y, ptTRhord.X - 10, ptTRhord.Y - 3);
            // Each arrowhead is two 10-px strokes spread 3 px to either side of the axis end.
            grf.DrawLine(penAxes, ptTRhord.X, ptTRhord.Y, ptTRhord.X - 10, ptTRhord.Y + 3);
            grf.DrawLine(penAxes, ptBLvert.X, ptBLvert.Y, ptBLvert.X - 3, ptBLvert.Y - 10);
            grf.DrawLine(penAxes, ptBLvert.X, ptBLvert.Y, ptBLvert.X + 3, ptBLvert.Y - 10);

            //Draw labels
            Font oLabF = new Font("Arial", 8, FontStyle.Regular);
            SolidBrush oLabBr = new SolidBrush(System.Drawing.Color.Black);
            // In each name, the first part is the horizontal alignment and the second the
            // vertical, relative to the anchor point. Near means left or top, Far means right or
            // bottom.
            StringFormat oSFCC = new StringFormat();//center-center
            oSFCC.Alignment = StringAlignment.Center;
            oSFCC.LineAlignment = StringAlignment.Center;
            StringFormat oSFCF = new StringFormat();//center-follow
            oSFCF.Alignment = StringAlignment.Center;
            oSFCF.LineAlignment = StringAlignment.Far;
            StringFormat oSFFF = new StringFormat();//follow-follow
            oSFFF.Alignment = StringAlignment.Near;
            oSFFF.LineAlignment = StringAlignment.Far;
            StringFormat oSFCP = new StringFormat();//center-precede
            oSFCP.Alignment = StringAlignment.Center;
            oSFCP.LineAlignment = StringAlignment.Near;
            StringFormat oSFPC = new StringFormat();//precede-center
            oSFPC.Alignment = StringAlignment.Far;
            oSFPC.LineAlignment = StringAlignment.Center;
            StringFormat oSFFC = new StringFormat();//follow-center
            oSFFC.Alignment = StringAlignment.Near;
            oSFFC.LineAlignment = StringAlignment.Center;
            StringFormat oSFPP = new StringFormat();//precede-precede
            oSFPP.Alignment = StringAlignment.Far;
            oSFPP.LineAlignment = StringAlignment.Far;
            StringFormat oSFPF = new StringFormat();//precede-follow
            oSFPF.Alignment = StringAlignment.Far;
            oSFPF.LineAlignment = StringAlignment.Near;
            StringFormat oSFKh3, oSFKh1, oSFKh2;
            
            // Every label anchor is a few pixels off the point it names, so the text does not
            // overlap the lines.
            Point ptz = new Point(ptBLvert.X + 10, ptBLvert.Y);
            Point ptkh = new Point(ptTRhord.X - 15, ptTRhord.Y + 10);
            Point ptkN = new Point(ptTRhord.X - 15, ptTRhord.Y + 20);
            Point ptHa = new Point(ptTL.X - 5, ptTL.Y - 5);
            Point ptKh1a = new Point(ptTopHord.X, ptTopHord.Y - 5);
            Point ptKh2a = new Point(ptTopHord2.X, ptTopHord2.Y - 5);
            // This anchor is above the Kh3 end of the frame and carries the sKh3 label.
            Point ptZ2a = new Point(ptTR.X, ptTR.Y - 5);
            Point ptZk = new Point(ptLHor.X - 5, ptLHor.Y);
            Point ptHak = new Point(ptBL.X - 5, ptBL.Y);

            string sZ = "z [m]";
            string sKh = "kh";
            string sKN = "[MN/m3]";
            // The top of the depth axis is labelled "0". The frame bottom gets Ha as sHak.
            string sHa = "0";
            string sKh1 = MGetActKh1String();
            string sKh2 = MGetActKh2String();
            string sKh3 = MGetActKh3String();
            string sZ2 = MGetActZ2String();
            // "N3" adds group separators as well as three decimals, so 1234.5 becomes "1,234.500"
            // in the invariant culture.
            string sHak = AActHa.ToString("N3",CultureInfo.InvariantCulture );

            SizeF szfKh1 = grf.MeasureString(sKh1, oLabF);
            SizeF szfKh2 = grf.MeasureString(sKh2, oLabF);
            SizeF szfKh3 = grf.MeasureString(sKh3, oLabF);

            // These are the pixel gaps between the Kh1 and Kh2 ticks and between the Kh2 and Kh3
            // ticks. They are compared with label widths to avoid overlapping labels.
            int iWidthBot = ptTopHord2.X - ptTopHord.X;
            int iWidthTop = ptTR.X - ptTopHord2.X;

            // The cast applies to the sum before the integer halving. If the mean width of the Kh1
            // and Kh2 labels exceeds their gap, the labels are pushed apart: Kh1 ends at its tick
            // and Kh2 starts at its tick. For example, widths 30 and 34 give 32, which is more
            // than a 20 px gap.
            if ((int)(szfKh1.Width + szfKh2.Width) / 2 > iWidthBot)
            {
                oSFKh1 = oSFPP;
                oSFKh2 = oSFFF;
                oSFKh3 = oSFCF;
            }
            else if ((int)(szfKh2.Width + szfKh3.Width) / 2 > iWidthTop && sKh2 != sKh3)
            {
                // Only when the first gap is wide enough: if the Kh2 and Kh3 labels would collide,
                // Kh2 is pushed left and Kh3 right. Equal Kh2 and Kh3 strings skip this case, so
                // identical labels stay centred on top of each other.
                oSFKh1 = oSFCF;
                oSFKh2 = oSFPP;
                oSFKh3 = oSFFF;
            }
            else
            {
                // With room on both sides, all three Kh labels are centred just above their ticks.
                oSFKh1 = oSFCF;
                oSFKh2 = oSFCF;
                oSFKh3 = oSFCF;
            }

            // "z [m]" sits right of the depth arrow's tip. "kh" and its unit hang below the Kh
            // arrow's tip.
            grf.DrawString(sZ, oLabF, oLabBr, ptz, oSFFF);
            grf.DrawString(sKh, oLabF, oLabBr, ptkh, oSFCP );
            grf.DrawString(sKN, oLabF, oLabBr, ptkN, oSFCP);
            grf.DrawString(sHa, oLabF, oLabBr, ptHa, oSFPP);
            grf.DrawString(sKh1, oLabF, oLabBr, ptKh1a, oSFKh1);
            grf.DrawString(sKh2, oLabF, oLabBr, ptKh2a, oSFKh2);
            grf.DrawString(sKh3, oLabF, oLabBr, ptZ2a, oSFKh3 );
            // The Z2 and Ha values are right-aligned just left of the depth axis at their plotted
            // depths.
            grf.DrawString(sZ2, oLabF, oLabBr, ptZk, oSFPC);
            grf.DrawString(sHak, oLabF, oLabBr, ptHak, oSFPC);

            return;
        }
        /// <summary>
        /// It prints in the given bitmap the scheme of the actual footing
        /// </summary>
        public void MDrawFootScheme(Bitmap oBitmap,Color clrBackground)
        {
            //Get the graphics object of the given bitmap
            Graphics grf = Graphics.FromImage(oBitmap);
            //Anti-aliasing
            grf.SmoothingMode = SmoothingMode.AntiAlias;
            //Set the backColor of the bitmap to bckground color
            grf.Clear(clrBackground);

            //Some drawing constants
            int iWidth = oBitmap.Width;
            int iHeight = oBitmap.Height;

            //Print a message if there is no footing in actual foundation
            if (m_iActFootIndex < 0)
            {
                // Checks only that a footing is selected. The rest of the method reads no footing
                // data, so the picture is a fixed scheme with symbolic labels that does not change
                // with the footing's values.
                string sNoResults = "No Footing";
                Font oFont = new Font("Arial", 12, FontStyle.Bold);
                SolidBrush oBrush = new SolidBrush(System.Drawing.Color.Black);
                Point ptCenter = new Point(iWidth / 2, iHeight / 2);
                StringFormat oSF = new StringFormat();
                oSF.Alignment = StringAlignment.Center;
                oSF.LineAlignment = StringAlignment.Center;

                grf.DrawString(sNoResults, oFont, oBrush, ptCenter, oSF);
                return;
            }

            //Pens
            Pen penSubs = new Pen(System.Drawing.Color.Black, 0.5F);
            penSubs.DashStyle = DashStyle.Solid;
            Pen penSubsT = new Pen(System.Drawing.Color.Gray, 0.5F);
            penSubs.DashStyle = DashStyle.Solid;
            Pen penActLayer = new Pen(System.Drawing.Color.Black, 1.0F);
            penActLayer.DashStyle = DashStyle.Solid;
            Pen penCross = new Pen(System.Drawing.Color.Black, 3.0F);
            penCross.DashStyle = DashStyle.Solid;
            Pen penBrush = new Pen(System.Drawing.Color.Transparent, 1.0F);
            Pen penDash = new Pen(System.Drawing.Color.Black, 1.0F);
            Pen penDashDash = penDash;
            penDashDash.DashPattern = new float[] { 5, 5 };

            Pen penGround = new Pen(System.Drawing.Color.Black, 1.0F);
            // A dash-dot pattern of 5 on, 2 off, 1 on, 2 off is used for the vertical centre line
            // from the top level down to the subsoil bottom.
            penGround.DashPattern = new float[] { 5, 2, 1, 2 };
            
            //======Define all constant points

            //Soil and footing dimensions
            int iLeft = (int)(iWidth * 0.1);//Left leg of h shape
            // All sizes are fractions of the bitmap. For 500x400, iLeft is 50, iRight 60, iTop
            // 152, iBottom 40, iTotWidth 100, iArrowSh 32 and iArrowSv 30.
            int iRight = (int)(iWidth * 0.12);//Rigth leg of h shape
            int iTop = (int)(iHeight * .38);//Top leg of h shape
            int iBottom = (int)(iHeight * 0.1);//Space below the subsoil
            int iTotWidth = (int)(iWidth * 0.2);//Total width of h shape
            int iArrowSh = (int)(iHeight * 0.08);//Len of vertical arrows
            int iArrowSv = (int)(iHeight * 0.075);//Len of vertical arrows
            // Levels are stacked down the picture. For 400 px high: top 152, layer top 152 + 100 =
            // 252, layer bottom 252 + 60 = 312, subsoil bottom 400 - 40 = 360.
            int iBotTop = iTop + (int)(iHeight * 0.25);//Bottom leg of top h shape
            int iBotBot = iBotTop + (int)(iHeight * 0.15);//Bottom leg of bottom h shape
            // iHead is 8 for a 400-px height. It keeps the right-hand axis arrow's tip 8 px above
            // the bottom edge.
            int iHead = (int)(iHeight * 0.02);//Wood head
            // The drawing width between the side margins. Halving it and adding iLeft gives the
            // middle x, which is 245 for 500 px.
            int iInnerWidth = iWidth - iLeft - iRight;

            //points of the h shape
            Point ptHtM = new Point(iLeft + iInnerWidth / 2, iTop);//Head Top Middle
            // The horizontal lines all span from iLeft to iWidth - iRight. The middle points lie
            // on the centre line at x = 245 for 500 px.
            Point ptHtL = new Point(iLeft, ptHtM.Y);//Head Top Left
            Point ptHtR = new Point(iWidth - iRight, ptHtM.Y);//Head Top Right
            Point ptHML = new Point(ptHtM.X, iBotTop);//Head Mid
            Point ptHBL = new Point(iLeft, ptHML.Y);//Head Bottom Left
            Point ptHBR = new Point(iWidth - iRight, ptHML.Y);//Head Bottom Right
            Point ptTtM = new Point(ptHtM.X, iBotBot);//Tail Top Middle
            Point ptTL = new Point(iLeft, ptTtM.Y);//Tail Left
            Point ptTR = new Point(iWidth - iRight, ptTL.Y);//Tail Right
            Point ptTBM = new Point(ptHtM.X, iHeight - iBottom);//Tail Bottom Middle
            Point ptTBL = new Point(iLeft, ptTBM.Y);//Tail Bottom Left
            Point ptTBR = new Point(iWidth - iRight, ptTBM.Y);//Tail Bottom Right

            //Arrow to show applied load
            Point ptArrowTopHead = new Point(ptHtM.X - (int)(iTotWidth / 2.0), ptHtM.Y - iArrowSh);
            // The load block is iTotWidth wide and centred on the centre line, from x = 195 to 295
            // for 500x400. Its top is iArrowSh above the footing level, at y = 120.
            Point ptArrowTopTail = new Point(ptHtM.X - (int)(iTotWidth / 2.0), ptHtM.Y);
            Point ptArrowTopHRight = new Point(ptHtM.X + (int)(iTotWidth / 2.0), ptHtM.Y - iArrowSh);
            Point ptArrowTopTRight = new Point(ptHtM.X + (int)(iTotWidth / 2.0), ptHtM.Y);
            // Two bands of height iArrowSv are stacked above the block: V1 at y = 90 and V2 at y =
            // 60 in the example. The lower band holds the vertical load arrows and the upper band
            // the horizontal ones.
            Point ptArrowV1lH = new Point(ptArrowTopHead.X, ptArrowTopHead.Y-iArrowSv);
            Point ptArrowV1rH = new Point(ptArrowTopHRight.X, ptArrowTopHRight.Y - iArrowSv);
            Point ptArrowV2lH = new Point(ptArrowV1lH.X, ptArrowV1lH.Y - iArrowSv);
            Point ptArrowV2rH = new Point(ptArrowV1rH.X, ptArrowV1rH.Y - iArrowSv);
            Point ptArrowH1Left = new Point(ptArrowTopHead.X, ptArrowTopHead.Y);
            // The five fz arrow tips are a quarter of iTotWidth apart along the block top: x =
            // 195, 220, 245, 270 and 295 in the example.
            Point ptArrowH1Cent = new Point(ptArrowTopHead.X + (int)(iTotWidth/4.0), ptArrowTopHead.Y);
            Point ptArrowH1Right = new Point(ptArrowTopHead.X + (int)(iTotWidth/2.0), ptArrowTopHead.Y);
            Point ptArrowH1Cent2 = new Point(ptArrowTopHead.X + iTotWidth * 3 / 4, ptArrowTopHead.Y);
            Point ptArrowH1End = new Point(ptArrowTopHRight.X, ptArrowTopHead.Y);
            // The fx arrow tips lie halfway up the upper band, at 1/4, 5/8 and the full block
            // width from its left edge.
            Point ptArrowH1lH = new Point(ptArrowV2lH.X + iTotWidth / 4, ptArrowV2lH.Y + iArrowSv / 2);
            Point ptArrowH2Cent = new Point(ptArrowV2lH.X + iTotWidth * 5 / 8, ptArrowV2lH.Y + iArrowSv / 2);
            Point ptArrowH2Right = new Point(ptArrowV2lH.X + iTotWidth, ptArrowV2lH.Y + iArrowSv / 2);

            //point for the vertical axis on the right and points at the middle of the footing
            Point ptLineToBottom = new Point(ptTBR.X, iHeight - iHead);
            // Midway between the top level and the layer top (y = 202 in the example). The dashed
            // line drawn through it is labelled GWL.
            Point ptFootCenter = new Point(ptHtM.X, (ptHtM.Y + ptHML.Y) / 2);
            Point ptFootLeft = new Point(ptHtL.X, ptFootCenter.Y);
            Point ptFootRight = new Point(ptHtR.X, ptFootCenter.Y);

            //Draw lines and figures
            grf.DrawLine(penGround, ptHtM, ptTBM);
            // Solid lines mark the top level and the subsoil bottom. The dashed lines mark GWL, Zt
            // and Zb.
            grf.DrawLine(penActLayer, ptHtL, ptHtR);
            grf.DrawLine(penDash, ptFootLeft, ptFootRight);
            grf.DrawLine(penDash, ptHBL, ptHBR);
            grf.DrawLine(penDash, ptTL, ptTR);
            grf.DrawLine(penActLayer, ptTBL, ptTBR);
            grf.DrawLine(penActLayer, ptArrowTopHead, ptArrowTopHRight);//load block top
            grf.DrawLine(penActLayer, ptArrowTopHead, ptArrowTopTail);//load block left
            grf.DrawLine(penActLayer, ptArrowTopHRight, ptArrowTopTRight);//load block right
            // The gray boxes frame the vertical load band (V1) and the horizontal load band (V2)
            // above the load block.
            grf.DrawLine(penSubsT, ptArrowV1lH, ptArrowV1rH);//vertical load top
            grf.DrawLine(penSubsT, ptArrowV1lH, ptArrowTopHead);//vertical load left
            grf.DrawLine(penSubsT, ptArrowV1rH, ptArrowTopHRight);//vertical load right
            grf.DrawLine(penSubsT, ptArrowV2lH, ptArrowV2rH);//horizontal load top
            grf.DrawLine(penSubsT, ptArrowV2lH, ptArrowV1lH);//horizontal load left
            grf.DrawLine(penSubsT, ptArrowV2rH, ptArrowV1rH);//horizontal load right
            // The depth axis runs down the right edge from z = 0. Its arrowhead tip is at
            // ptLineToBottom, pointing down.
            grf.DrawLine(penSubsT, ptHtR, ptLineToBottom);//vertical axis on the right
            MDrawArrow(ptLineToBottom, EOrientation.Down, iArrowSv,grf,penSubsT);//vertical axis

            // The 2x2 ellipses drawn with a 3-px pen give small dots at the points labelled 0, T,
            // B, the subsoil bottom and z = 0.
            grf.DrawEllipse(penCross, ptHtM.X - 1, ptHtM.Y - 1, 2, 2);
            grf.DrawEllipse(penCross, ptHML.X - 1, ptHML.Y - 1, 2, 2);
            grf.DrawEllipse(penCross, ptTtM.X - 1, ptTtM.Y - 1, 2, 2);
            grf.DrawEllipse(penCross, ptTBM.X - 1, ptTBM.Y - 1, 2, 2);
            grf.DrawEllipse(penCross, ptHtR.X - 1, ptHtR.Y - 1, 2, 2);

            //vertical load arrows, fz
            MDrawArrow(ptArrowH1Left, EOrientation.Down, iArrowSv,grf,penSubsT);
            // Each call puts a downward tip on the block top. The shaft of length iArrowSv reaches
            // up to the V1 line.
            MDrawArrow(ptArrowH1Cent, EOrientation.Down, iArrowSv,grf,penSubsT);
            MDrawArrow(ptArrowH1Right, EOrientation.Down, iArrowSv,grf,penSubsT);
            MDrawArrow(ptArrowH1Cent2, EOrientation.Down, iArrowSv,grf,penSubsT);
            MDrawArrow(ptArrowH1End, EOrientation.Down, iArrowSv,grf,penSubsT);

            //horizontal load arrows, fx
            MDrawArrow(ptArrowH1lH, EOrientation.Right, iTotWidth / 4,grf,penSubsT);
            // Rightward arrows have their tip at the given point and a shaft reaching a quarter of
            // iTotWidth to the left.
            MDrawArrow(ptArrowH2Cent, EOrientation.Right, iTotWidth / 4, grf, penSubsT);
            MDrawArrow(ptArrowH2Right, EOrientation.Right, iTotWidth / 4, grf, penSubsT);

            Point ptArrowTopTT = new Point(ptArrowV2lH.X, ptArrowV2lH.Y - 7);
            Point ptArrowTopBT = new Point(ptArrowV2rH.X, ptArrowV2rH.Y - 7);
            Point ptArrowAuxTT = new Point(ptArrowTopTT.X, ptArrowTopTT.Y - 7);
            Point ptArrowAuxBT = new Point(ptArrowTopBT.X, ptArrowTopBT.Y - 7);

            grf.DrawLine(penSubsT, ptArrowTopTT, ptArrowAuxTT);
            grf.DrawLine(penSubsT, ptArrowAuxTT, ptArrowAuxBT);
            grf.DrawLine(penSubsT, ptArrowAuxBT, ptArrowTopBT);

            MDrawArrow(ptArrowAuxTT, EOrientation.Left, iArrowSh, grf, penSubsT);
            MDrawArrow(ptArrowAuxBT, EOrientation.Right, iArrowSh, grf, penSubsT);

            // The Hi dimension runs down the left edge between the layer top and bottom. The Up
            // and Down heads put the tips on those two levels.
            grf.DrawLine(penSubsT, ptHBL, ptTL);
            MDrawArrow(ptHBL, EOrientation.Up, iArrowSh, grf, penSubsT);
            MDrawArrow(ptTL, EOrientation.Down, iArrowSh, grf, penSubsT);

            //Fill some figures
            HatchBrush oHatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Silver, Color.Transparent);
            // The hatch has a transparent background, so lines already drawn across the layer stay
            // visible. The strip spans iInnerWidth between Zt and Zb.
            grf.FillRectangle(oHatchBrush, ptHBL.X, ptHBL.Y, iInnerWidth, iBotBot - iBotTop);//layer
            // A 7-px hatched strip under the subsoil bottom line.
            grf.FillRectangle(oHatchBrush, ptTBL.X, ptTBL.Y, iInnerWidth, 7);//bottom
            //   -dimension of the footing length
            Point ptLf = new Point(ptArrowTopHRight.X + 60, ptArrowTopHRight.Y - 30);
            // The Lf dimension runs diagonally 60 px right and 30 px up from the block's top-right
            // corner.
            grf.DrawLine(penSubsT, ptArrowTopHRight, ptLf);//diag arrow line 
            // The diagonal has angle atan(30/60) ≈ 26.565° above the x axis, so these two angles
            // give arrowheads at both ends that point away from each other. Length 0 draws only
            // the heads.
            MDrawArrow2(ptArrowTopHRight, -26.5651F, 0, grf, penSubsT);
            MDrawArrow2(ptLf, 153.4349F, 0, grf, penSubsT);

            //   -pointer to the i-th layer
            Point ptLayer = new Point(ptHBL.X + 70, (ptHBL.Y + ptTL.Y) / 2);
            // The pointer starts 70 px into the layer at mid-height, goes down to 13 px below Zb,
            // then 20 px left to where the "i-th Layer" label ends.
            Point ptLayerBend = new Point(ptLayer.X, ptTL.Y + 13);
            Point ptLayerEnd = new Point(ptLayerBend.X - 20, ptLayerBend.Y);
            grf.DrawLine(penSubsT, ptLayer, ptLayerBend);
            grf.DrawLine(penSubsT, ptLayerEnd, ptLayerBend);
            grf.DrawEllipse(penCross, ptLayer.X - 1, ptLayer.Y - 1, 2, 2);

            //-------------Draw Labels
            Font oLabF = new Font("Arial", 8, FontStyle.Regular);
            SolidBrush oLabBr = new SolidBrush(System.Drawing.Color.Black);
            // Near and Far follow the same meaning as in the graph: horizontal first, then
            // vertical.
            StringFormat oSFNF = new StringFormat();//near-far
            oSFNF.Alignment = StringAlignment.Near;
            oSFNF.LineAlignment = StringAlignment.Far;
            StringFormat oSFNN = new StringFormat();//near-near
            oSFNN.Alignment = StringAlignment.Near;
            oSFNN.LineAlignment = StringAlignment.Near;
            StringFormat oSFNC = new StringFormat();//near-center
            oSFNC.Alignment = StringAlignment.Near;
            oSFNC.LineAlignment = StringAlignment.Center;
            StringFormat oSFFC = new StringFormat();//far-center
            oSFFC .Alignment = StringAlignment.Far;
            oSFFC .LineAlignment = StringAlignment.Center;
            StringFormat oSFCF = new StringFormat();//center-far
            oSFCF .Alignment = StringAlignment.Center;
            oSFCF .LineAlignment = StringAlignment.Far;
            StringFormat oSFFF = new StringFormat();//far-far
            oSFFF.Alignment = StringAlignment.Far;
            oSFFF.LineAlignment = StringAlignment.Far;


            // Level letters are offset 2 px from their dots, with Far line alignment placing "T"
            // just above the layer-top line.
            grf.DrawString("0", oLabF, oLabBr, ptHtM.X+2, ptHtM.Y + 2, oSFNN);
            grf.DrawString("T", oLabF, oLabBr, ptHML.X + 2, ptHML.Y - 2, oSFNF);
            grf.DrawString("B", oLabF, oLabBr, ptTtM.X + 2, ptTtM.Y + 2, oSFNN);
            // Right-hand labels start 5 px right of the line ends and are vertically centred on
            // each level.
            grf.DrawString("z = 0", oLabF, oLabBr, ptHtR.X + 5, ptHtR.Y , oSFNC);
            grf.DrawString("GWL", oLabF, oLabBr, ptFootRight.X + 5, ptFootRight.Y , oSFNC);
            grf.DrawString("Zt", oLabF, oLabBr, ptHBR.X + 5, ptHBR.Y, oSFNC);
            grf.DrawString("Zb", oLabF, oLabBr, ptTR.X + 5, ptTR.Y , oSFNC);
            grf.DrawString("Hs", oLabF, oLabBr, ptTBR.X + 5, ptTBR.Y , oSFNC);
            // "Hi" ends 5 px left of the layer, at the height midway between Zt and Zb.
            grf.DrawString("Hi", oLabF, oLabBr, ptHBL.X - 5, (ptHBR.Y + ptTR.Y) / 2, oSFFC);
            grf.DrawString("Bf", oLabF, oLabBr, (ptArrowAuxTT.X + ptArrowAuxBT.X) / 2, ptArrowAuxTT.Y - 2, oSFCF);
            grf.DrawString("fz", oLabF, oLabBr, ptArrowTopHead.X - 8, ptArrowTopHead.Y - 1, oSFFF);
            grf.DrawString("fx", oLabF, oLabBr, ptArrowV1lH.X - 8, ptArrowV1lH.Y - 1, oSFFF);
            // "Lf" ends at the diagonal's midpoint, so the text sits to its upper left.
            grf.DrawString("Lf", oLabF, oLabBr, (ptLf.X + ptArrowTopHRight.X) / 2, (ptArrowTopHRight.Y + ptLf.Y) / 2, oSFFF);
            grf.DrawString("i-th Layer", oLabF, oLabBr, ptLayerEnd.X - 5, ptLayerEnd.Y, oSFFC);
        }
        /// <summary>
        /// It makes the drawing primitives for an arrow that holds with the image limits
        /// </summary>
        public void MDrawArrow(Point ptTop, EOrientation eOrient, int iLength, Graphics grf, Pen pen)
        {
            // ptTop is the arrow's tip. The shaft of iLength and two 8-px barbs spread 3 px
            // sideways extend away from the direction named. Any other orientation value draws
            // nothing.
            if (eOrient == EOrientation.Down)
            {
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X, ptTop.Y - iLength);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X + 3, ptTop.Y - 8);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X - 3, ptTop.Y - 8);
            }
            else if (eOrient == EOrientation.Up)
            {
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X, ptTop.Y + iLength);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X + 3, ptTop.Y +8);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X - 3, ptTop.Y +8);
            }
            else if (eOrient == EOrientation.Right)
            {
                // For Right the shaft extends to the left of the tip, so the arrow points right.
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X - iLength, ptTop.Y);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X - 8, ptTop.Y + 3);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X - 8, ptTop.Y - 3);
            }
            else if (eOrient == EOrientation.Left)
            {
                // For Left the shaft extends to the right of the tip.
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X + iLength, ptTop.Y);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X + 8, ptTop.Y + 3);
                grf.DrawLine(pen, ptTop.X, ptTop.Y, ptTop.X + 8, ptTop.Y - 3);
            }
        }
        /// <summary>
        /// Builds an arrow pointing along the negative local x axis, with its tip at the local
        /// origin and its barbs toward +x. Each point is then rotated by fAlpha degrees and moved
        /// to ptLoc.
        /// </summary>
        public void MDrawArrow2(Point ptLoc, float fAlpha, int iLength, Graphics grf, Pen pen)
        {
            Point ptOrigin = new Point(0, 0);
            Point ptRight = new Point(iLength, 0);
            Point ptRightH = new Point(8, 3);
            Point ptRightL = new Point(8, -3);
            Point ptOriginT = MTransformPoint(ptOrigin, fAlpha, ptLoc);
            Point ptRightT = MTransformPoint(ptRight, fAlpha, ptLoc);
            Point ptRightHT = MTransformPoint(ptRightH, fAlpha, ptLoc);
            Point ptRightLT = MTransformPoint(ptRightL, fAlpha, ptLoc);
            // With iLength 0, as passed by MDrawFootScheme, this shaft has zero length and only
            // the two barbs show.
            grf.DrawLine(pen, ptOriginT, ptRightT);
            grf.DrawLine(pen, ptOriginT, ptRightHT);
            grf.DrawLine(pen, ptOriginT, ptRightLT);
        }
        /// <summary>
        /// Rotates a point about the origin by fAlpha degrees, then translates it by ptTranslation.
        /// Because screen y grows downward, a positive angle turns clockwise on the bitmap.
        /// </summary>
        public Point MTransformPoint(Point ptUntransformed,float fAlpha,Point ptTranslation)
        {
            Point ptReturn = new Point();
            double dTeta = fAlpha * Math.PI / 180;
            // The int cast truncates toward zero, so results can be off by up to a pixel. At 0°,
            // (8,3) moved by (100,50) gives exactly (108,53).
            ptReturn.X = (int)(ptUntransformed.X * Math.Cos(dTeta) - ptUntransformed.Y * Math.Sin(dTeta) + ptTranslation.X);
            ptReturn.Y = (int)(ptUntransformed.X * Math.Sin(dTeta) + ptUntransformed.Y * Math.Cos(dTeta) + ptTranslation.Y);
            return ptReturn;
        }
        #endregion
    }
}
