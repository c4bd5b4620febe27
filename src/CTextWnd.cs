/*
 * Builds a rich-text report of computed moduli of subgrade reaction, for either an abutment or a
 * footing, and reads every input and result from the CData object given to the constructor. A
 * caller fills the window by calling MWriteAbutOutput or MWriteFootOutput. Each of these formats
 * numbers with three decimals, translates labels through MGetString, and appends headings and
 * tab-aligned tables to ertbDoc. Small helper methods pick row labels and the equation, figure or
 * table reference strings from the display mode, the soil class and where each layer lies relative
 * to its depth Hs. The File menu then saves ertbDoc as RTF, or sends it through one shared
 * PrintDocument that serves page setup, preview and printing alike.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IBridge
{
    /// <summary>
    /// The window keeps little state of its own: the text in ertbDoc, a saved flag and a print
    /// position. Every value it writes comes from m_oData at the moment a Write method or helper
    /// runs, so the report reflects the data as it stands at that call and not as it stood at
    /// construction.
    /// </summary>
    public class CTextWnd : Form
    {
        private MenuStrip mnuText;
        private ToolStripMenuItem mniFile;
        private ToolStripMenuItem mniFileSave;
        private ToolStripMenuItem mniFileSaveAs;
        private SaveFileDialog dlgSaveAs;
        private ToolStripMenuItem mniFilePageSetup;
        private ToolStripMenuItem mniFilePreview;
        private ToolStripMenuItem mniFilePrint;
        private ToolStripSeparator toolStripSeparator1;
        private PageSetupDialog dlgPageSetup;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mniFileExit;
        private PrintDocument prdPrintDocument;
        private PrintPreviewDialog dlgPrintPreview;
        /// <summary>
        /// Holds the report that is shown, saved and printed. The Write methods only ever append,
        /// so text from an earlier call stays above text from a later one unless the control is
        /// cleared elsewhere.
        /// </summary>
        private ExtendedRichTextBox.RichTextBoxPrintCtrl ertbDoc;
        /// <summary>
        /// Character index where the next printed page starts. BeginPrint resets it and each
        /// PrintPage advances it, so it carries position between the page events of one print or
        /// preview run.
        /// </summary>
        private int m_iPrintedLength;
        private PrintDialog dlgPrintDialog;
        private IContainer components;

        /// <summary>
        /// Holds a reference to the caller's data object. Language, the print options and all
        /// results are read through it on every call, so changes made to that object after
        /// construction show up in the next report that is written.
        /// </summary>
        private CData m_oData;
        /// <summary>
        /// Stays false until a Save As has written a file. MTrySave checks it to decide whether it
        /// must ask for a file name first.
        /// </summary>
        private bool m_bIsSaved;

        /// <summary>
        /// The ref value is copied into m_oData as an ordinary reference. Assigning a new object to
        /// the caller's variable later does not reach this window, while changes to the members of
        /// the shared object do.
        /// </summary>
        public CTextWnd(ref CData oData)
        {
            this.m_oData = oData;
            this.m_bIsSaved = false;
            InitializeComponent();
            // These dialog settings come after InitializeComponent because the dialogs are created
            // there. Touching them before that call would dereference null fields and throw.
            this.dlgSaveAs.Filter = "Rich Text Format (*.rtf)|*.rtf";
            this.dlgPrintPreview.StartPosition = FormStartPosition.CenterParent;
            this.dlgPrintPreview.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Appends the abutment report at the end of ertbDoc: title, project and abutment names,
        /// abutment data and backfill. Next come, only when ASettings.m_bPrintInterRes is true, the
        /// factor table, the kh table and depth z2. It ends with the chart table and a pasted
        /// graph, which are always written. Nothing is cleared first, so calling it twice writes
        /// the report twice in a row.
        /// </summary>
        public void MWriteAbutOutput()
        {
            var _oFontArial10 = new Font("Arial", 10, FontStyle.Regular);
            var _oFontArial5 = new Font("Arial", 5, FontStyle.Regular);
            var _oFontArial10Bold = new Font("Arial", 10, FontStyle.Bold);
            var _oFontArial12Bold = new Font("Arial", 12, FontStyle.Bold);


            // Sets the control-wide font. The fonts of individual headings and lines come from the
            // SelectionFont assignments that follow.
            this.ertbDoc.Font = _oFontArial10;

            // Hodnoty pro vypis:
            EDisplMode _eDisplMode = this.m_oData.AActAbutRes.m_eDisplMode;
            // This one setting decides whether the factor table, the kh table and the z2 block are
            // written. The chart table and the graph further down do not depend on it.
            var _bPrintInterRes = this.m_oData.ASettings.m_bPrintInterRes;
            var sFileName_NoPATH_NoEXT = this.m_oData.MGetFileNameWithoutPathAndExtension();
            var sAbutName = this.m_oData.AActAbutName;
            // F3 with the invariant culture gives three decimals and a dot as separator whatever
            // the machine locale, so 2.5 becomes 2.500. The values that come from CData through
            // MGet...String calls are formatted by CData itself.
            var sHa = this.m_oData.AActHa.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sUt = this.m_oData.MGetActUtString();
            var sUb = this.m_oData.MGetActUbString();
            // Translated through MGetString, so the soil type appears only if CData's string
            // matches a key in MGetStringArray, such as Sand or Gravel. Any other string gives an
            // empty cell.
            var sSoilType = this.MGetSoilTypeString();
            var sEdef = this.m_oData.AActBackEdef.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh1 = this.m_oData.MGetActKh1String();
            var sKh2 = this.m_oData.MGetActKh2String();
            var sKh3 = this.m_oData.MGetActKh3String();
            var sZ2 = this.m_oData.MGetActZ2String();
            // A1 to D3 and Az to Dz are the factor rows for points 1, 2, 3 and z2. All of them are
            // formatted here, even those the display mode later leaves out of the table.
            var sA1 = this.m_oData.AActAbutRes.m_fA1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sB1 = this.m_oData.AActAbutRes.m_fB1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sC1 = this.m_oData.AActAbutRes.m_fC1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sD1 = this.m_oData.AActAbutRes.m_fD1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sA2 = this.m_oData.AActAbutRes.m_fA2.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sB2 = this.m_oData.AActAbutRes.m_fB2.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sC2 = this.m_oData.AActAbutRes.m_fC2.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sD2 = this.m_oData.AActAbutRes.m_fD2.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sA3 = this.m_oData.AActAbutRes.m_fA3.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sB3 = this.m_oData.AActAbutRes.m_fB3.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sC3 = this.m_oData.AActAbutRes.m_fC3.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sD3 = this.m_oData.AActAbutRes.m_fD3.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sAz = this.m_oData.AActAbutRes.m_fAz.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sBz = this.m_oData.AActAbutRes.m_fBz.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sCz = this.m_oData.AActAbutRes.m_fCz.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sDz = this.m_oData.AActAbutRes.m_fDz.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh2T = this.m_oData.AActAbutRes.m_fKh2T.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh2M = this.m_oData.AActAbutRes.m_fKh2M.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh2R = this.m_oData.AActAbutRes.m_fKh2R.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh3T = this.m_oData.AActAbutRes.m_fKh3T.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh3M = this.m_oData.AActAbutRes.m_fKh3M.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var sKh3R = this.m_oData.AActAbutRes.m_fKh3R.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            // One reference, chosen by backfill type, is appended to every factor row, so rows for
            // sand and for other backfills cite different tables.
            var sTabB = this.MGetTabBString();

            //Popisky pro vypis:
            // Nazvy
            var sABUTMENT_MODULI_DISTRIBUTION = this.MGetString("Distribution of Moduli of Subgrde Reaction on Abutment");
            var sPROJECT = this.MGetString("Project");
            var sABUTMENT = this.MGetString("Abutment");
            var sABUTMENT_DATA = this.MGetString("Abutment Data");
            var sABUTMENT_HEIGHT = this.MGetString("Abutment Height");
            var sDISPLACEMENT_TOP = this.MGetString("Displacement Top");
            var sDISPLACEMENT_BOTTOM = this.MGetString("Displacement Bottom");
            var sBACKFILL = this.MGetString("Backfill");
            var sSOIL_TYPE = this.MGetString("Soil Type");
            var sSTIFFNESS_MODULUS = this.MGetString("Stiffness Modulus");
            var sFACTORS = this.MGetString("Factors");
            var sPOINT = this.MGetString("Point");
            var sMODULI = this.MGetString("Moduli");
            var sEQ = this.MGetString("Eq");
            var sDEPTH = this.MGetString("Depth");
            var sMODULI_DISTRIBUTION = this.MGetString("Distribution of Moduli");
            var sFIG = this.MGetString("Fig");



            // Tisk
            this.ertbDoc.SelectionFont = _oFontArial12Bold;
            // Heading font and alignment are set just before the title text is appended, so the
            // title is written with them.
            this.ertbDoc.SelectionAlignment = HorizontalAlignment.Left;
            this.ertbDoc.AppendText(sABUTMENT_MODULI_DISTRIBUTION + "\n");
            this.ertbDoc.AppendText("\n");
            // A single stop at 145 px lines up the values after the Project, Abutment and data
            // labels. It stays in force for the lines that follow until the next SelectionTabs
            // assignment.
            this.ertbDoc.SelectionTabs = new int[] { 145 };
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sPROJECT + ":\t" + sFileName_NoPATH_NoEXT + "\n");

            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sABUTMENT + ":\t" + sAbutName + "\n");
            this.ertbDoc.AppendText("\n");

            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sABUTMENT_DATA + "\n");
            this.ertbDoc.AppendText(sABUTMENT_HEIGHT + ":\tHa = " + sHa + " m\n");
            this.ertbDoc.AppendText(sDISPLACEMENT_TOP + ":\tUt = " + sUt + " mm\n");
            this.ertbDoc.AppendText(sDISPLACEMENT_BOTTOM + ":\tUb = " + sUb + " mm\n");
            this.ertbDoc.AppendText("\n");
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sBACKFILL + "\n");
            this.ertbDoc.AppendText(sSOIL_TYPE + ":\t" + sSoilType + "\n");
            this.ertbDoc.AppendText(sSTIFFNESS_MODULUS + ":\tEref = " + sEdef + " MPa\n");
            this.ertbDoc.AppendText("\n");


            if (_bPrintInterRes)
            {
                // Stops for the four factor columns A to D. The backfill table reference is pushed
                // to 530 px so it sits at the same right-hand position on every row.
                this.ertbDoc.SelectionTabs = new int[] { 70, 140, 210, 280, 530 };
                this.ertbDoc.SelectionFont = _oFontArial10Bold;
                this.ertbDoc.AppendText(sFACTORS + " A, B, C, D" + "\n");
                this.ertbDoc.AppendText(sPOINT + "\tA\tB\tC\tD\n");
                this.ertbDoc.AppendText("1\t" + sA1 + "\t" + sB1 + "\t" + sC1 + "\t" + sD1 + "\t" + sTabB + "\n");
                // The rows listed depend on the mode stored on the abutment result. Translation
                // gives rows 1, 3T and z2, Rotation gives 1, 2R and z2, and Combination gives 1,
                // 2R, 3T and z2. Rows 1 and z2 are always present.
                if (_eDisplMode != EDisplMode.Translation)
                {
                    this.ertbDoc.AppendText("2R\t" + sA2 + "\t" + sB2 + "\t" + sC2 + "\t" + sD2 + "\t" + sTabB + "\n");
                }
                if (_eDisplMode != EDisplMode.Rotation)
                {
                    this.ertbDoc.AppendText("3T\t" + sA3 + "\t" + sB3 + "\t" + sC3 + "\t" + sD3 + "\t" + sTabB + "\n");
                } 
                this.ertbDoc.AppendText("z2\t" + sAz + "\t" + sBz + "\t" + sCz + "\t" + sDz + "\t" + sTabB + "\n");
                this.ertbDoc.AppendText("\n");

                // Two stops: kh at 70 px and the equation reference at 530 px, the same right-hand
                // position as in the factor table above.
                this.ertbDoc.SelectionTabs = new int[] { 70, 530 };
                this.ertbDoc.SelectionFont = _oFontArial10Bold;
                this.ertbDoc.AppendText(sMODULI + " kh [MN/m3]" + "\n");
                this.ertbDoc.AppendText(sPOINT + "\tkh" + "\n");
                this.ertbDoc.AppendText("1\t" + sKh1 + "\t(" + sEQ + ". 3.3)\n");
                // The kh rows also depend on the mode. Translation lists 1, 2T and 3T; Rotation
                // lists 1, 2R and 3R; Combination lists all seven rows 1, 2T, 2R, 2M, 3T, 3R and
                // 3M. Each row carries its own equation number, running from 3.3 for row 1 to 3.9
                // for 3M.
                if (_eDisplMode != EDisplMode.Rotation)
                {
                    this.ertbDoc.AppendText("2T\t" + sKh2T + "\t(" + sEQ + ". 3.4)\n");
                }
                if (_eDisplMode != EDisplMode.Translation)
                {
                    this.ertbDoc.AppendText("2R\t" + sKh2R + "\t(" + sEQ + ". 3.5)\n");
                }
                if (_eDisplMode == EDisplMode.Combination)
                {
                    this.ertbDoc.AppendText("2M\t" + sKh2M + "\t(" + sEQ + ". 3.6)\n");
                }
                if (_eDisplMode != EDisplMode.Rotation)
                {
                    this.ertbDoc.AppendText("3T\t" + sKh3T + "\t(" + sEQ + ". 3.7)\n");
                }
                if (_eDisplMode != EDisplMode.Translation)
                {
                    this.ertbDoc.AppendText("3R\t" + sKh3R + "\t(" + sEQ + ". 3.8)\n");
                }
                if (_eDisplMode == EDisplMode.Combination)
                {
                    this.ertbDoc.AppendText("3M\t" + sKh3M + "\t(" + sEQ + ". 3.9)\n");
                }
                //z2 pridani mezery
                this.ertbDoc.AppendText("\n");

                // The label is written in bold, then the font goes back to regular partway through
                // the line, so only the z2 value and its reference are plain.
                this.ertbDoc.SelectionTabs = new int[] { 90, 530 };
                this.ertbDoc.SelectionFont = _oFontArial10Bold;
                this.ertbDoc.AppendText(sDEPTH + " z2" + "\t");
                this.ertbDoc.SelectionFont = _oFontArial10;
                this.ertbDoc.AppendText(sZ2 + " m" + "\t(" + sEQ + ". 3.10)\n");
                this.ertbDoc.AppendText("\n");
            }

            // Vypis grafu
            this.ertbDoc.SelectionTabs = new int[] { 530 };
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            // MGetCurveStr appends the translated curve name and mode, for example Curve R
            // (Rotation) in English. It reads AActDisplMode, whereas the row selection above reads
            // the mode stored on AActAbutRes.
            this.ertbDoc.AppendText(sMODULI_DISTRIBUTION + " kh - " + this.MGetCurveStr());
            this.ertbDoc.SelectionFont = _oFontArial10;
            this.ertbDoc.AppendText("\t(" + sFIG + ". 3.1)\n");
            this.ertbDoc.SelectionTabs = new int[] { 55, 140, 530 };
            this.ertbDoc.AppendText(sPOINT + "\tkh [MN/m3]\tz [m]\n");
            this.ertbDoc.SelectionTabs = new int[] { 70, 140, 530 };
            // The chart table has three points: point 1 at the top with z = 0, point 2 at depth
            // z2, and point 3 at the full abutment height Ha. This is why sHa is reused here as a
            // depth.
            this.ertbDoc.AppendText("1\t" + sKh1 + "\t0.000\t(Tab. 3.1)\n");
            // The three chart points are 1 at z = 0, 2 at depth z2 and 3 at Ha. sKh2 and sKh3 come
            // from CData's current kh strings, not from the T, R or M values listed in the table
            // above.
            this.ertbDoc.AppendText("2\t" + sKh2 + "\t" + sZ2 + "\t(Tab. 3.1)\n");
            this.ertbDoc.AppendText("3\t" + sKh3 + "\t" + sHa + "\t(Tab. 3.1)\n");
            this.ertbDoc.AppendText("\n");

            // CData draws the kh graph into a 300 x 340 bitmap on a white background. The image
            // goes through the clipboard because Paste inserts it at the caret, which is at the
            // end of the text after the appends.
            var bm = new Bitmap(300, 340);
            this.m_oData.MDrawActGraphKh(bm, Color.White);
            Clipboard.SetImage(bm);
            this.ertbDoc.Paste();
            // Clearing removes the graph from the clipboard, and with it whatever the user had
            // copied there before this method ran.
            Clipboard.Clear();
            // The bitmap is disposed only after Paste has put the image into the document.
            bm.Dispose();

            // Moves the caret back to the start so the window shows the title rather than the
            // graph at the end.
            this.ertbDoc.SelectionStart = 0;
            this.ertbDoc.ScrollToCaret();
        }

        /// <summary>
        /// Returns the backfill soil type in the current language. Only strings that are keys in
        /// MGetStringArray, such as Sand or Gravel, translate; any other string yields an empty
        /// result.
        /// </summary>
        public string MGetSoilTypeString()
        {
            return this.MGetString(this.m_oData.MGetActBackSoilTypeString());
        }

        /// <summary>
        /// Maps the display mode to the equation cited for point 2: Translation gives 3.4, Rotation
        /// gives 3.5 and any other mode gives 3.6. These match the numbers the kh table uses for
        /// 2T, 2R and 2M. The text is fixed and never translated.
        /// </summary>
        public string MGetPoint2EqNoString()
        {
            var _eDisplMode = this.m_oData.AActDisplMode;
            if (_eDisplMode == EDisplMode.Translation)
            {
                return "(Eq. 3.4)";
            }
            else if (_eDisplMode == EDisplMode.Rotation)
            {
                return "(Eq. 3.5)";
            }
            else
            {
                return "(Eq. 3.6)";
            }
        }

        /// <summary>
        /// Same three-way split for point 3: Translation gives 3.7, Rotation gives 3.8 and any
        /// other mode gives 3.9. These match the kh table's references for 3T, 3R and 3M, and the
        /// text is not translated.
        /// </summary>
        public string MGetPoint3EqNoString()
        {
            var _eDisplMode = this.m_oData.AActDisplMode;
            if (_eDisplMode == EDisplMode.Translation)
            {
                return "(Eq. 3.7)";
            }
            else if (_eDisplMode == EDisplMode.Rotation)
            {
                return "(Eq. 3.8)";
            }
            else
            {
                return "(Eq. 3.9)";
            }
        }

        /// <summary>
        /// Sand backfill cites table B.1. Every other backfill type falls to B.2.
        /// </summary>
        public string MGetTabBString()
        {
            if (this.m_oData.AActBackSoilType == ESoilType.Sand)
            {
                return "(Tab. B.1)";
            }
            else
            {
                return "(Tab. B.2)";
            }
        }

        /// <summary>
        /// Builds the curve name followed by the mode in parentheses, translating each part on its
        /// own. For example, Rotation in German gives Kurve R (Rotation). Any mode other than
        /// Translation or Rotation falls to Curve M and the combination wording.
        /// </summary>
        public string MGetCurveStr()
        {
            var _eDisplMode = this.m_oData.AActDisplMode;
            string sCurve, sMode;
            if (_eDisplMode == EDisplMode.Translation)
            {
                sCurve = "Curve T";
                sMode = "Translation";
            }
            else if (_eDisplMode == EDisplMode.Rotation)
            {
                sCurve = "Curve R";
                sMode = "Rotation";
            }
            else
            {
                sCurve = "Curve M";
                sMode = "Combination of Translation and Rotation";
            }

            return this.MGetString(sCurve) + " (" + this.MGetString(sMode) + ")";
        }

        /// <summary>
        /// Row label for point 2: 2T for Translation, 2R for Rotation, otherwise 2M. It uses the
        /// same split on AActDisplMode as MGetPoint2EqNoString.
        /// </summary>
        public string MGetPoint2Str()
        {
            var _eDisplMode = this.m_oData.AActDisplMode;
            if (_eDisplMode == EDisplMode.Translation)
            {
                return "2T";
            }
            else if (_eDisplMode == EDisplMode.Rotation)
            {
                return "2R";
            }
            else
            {
                return "2M";
            }
        }

        /// <summary>
        /// Row label for point 3: 3T, 3R or 3M, chosen on AActDisplMode in the same way as for
        /// point 2.
        /// </summary>
        public string MGetPoint3Str()
        {
            var _eDisplMode = this.m_oData.AActDisplMode;
            if (_eDisplMode == EDisplMode.Translation)
            {
                return "3T";
            }
            else if (_eDisplMode == EDisplMode.Rotation)
            {
                return "3R";
            }
            else
            {
                return "3M";
            }
        }

        /// <summary>
        /// Appends the footing report: title, footing inputs, subsoil layer table, optional
        /// intermediate tables and total moduli. Every per-layer value is first formatted into
        /// string arrays indexed by layer, so each table afterwards only concatenates them. The
        /// intermediate section needs m_bPrintInterRes. The vertical and horizontal flags choose z
        /// columns, x columns or both in every table and in the totals.
        /// </summary>
        public void MWriteFootOutput()
        {
            // Fonty
            var _oFontArial10 = new Font("Arial", 10, FontStyle.Regular);
            var _oFontArial5 = new Font("Arial", 5, FontStyle.Regular);
            var _oFontArial10Bold = new Font("Arial", 10, FontStyle.Bold);
            var _oFontArial12Bold = new Font("Arial", 12, FontStyle.Bold);

            // Hodnoty pro vypis:
            var _bPrintInterRes = this.m_oData.ASettings.m_bPrintInterRes;
            var _bPrintFootHorRes = this.m_oData.ASettings.m_bPrintFootHorRes;
            var _bPrintFootVertRes = this.m_oData.ASettings.m_bPrintFootVertRes;
            // Note 1 is printed under the Hs table only if some layer is Partly below Hs, and note
            // 2 only if some layer is Outside. Both are computed from MGetLayerLoc over all
            // layers.
            var _bPrintNote1 = this.MGetBoolPrintNote1();
            var _bPrintNote2 = this.MGetBoolPrintNote2();
            this.ertbDoc.Font = _oFontArial10;
            var sFileName_NoPATH_NoEXT = this.m_oData.MGetFileNameWithoutPathAndExtension();
            var sFootName = this.m_oData.AActFootName;
            var sBf = this.m_oData.MGetActBfString();
            var sLf = this.m_oData.MGetActLfString();
            var sFz = this.m_oData.MGetActFzString();
            var sFx = this.m_oData.MGetActFxString();
            var sGWL = this.m_oData.MGetActGwlString();
            var _oLayersCalc = this.m_oData.AActLayersCalc;
            // The layer count sets the length of every array below. The result arrays in
            // AActFootRes are read with the same index, so they must hold at least this many
            // entries or the loop throws.
            var _iNLayers = _oLayersCalc.Count;
            var _vOutLayerLoc = new ELayerLoc[_iNLayers];
            var _vsOutLayerNo = new string[_iNLayers];
            var _vsOutSoilClass = new string[_iNLayers];
            var _vsOutEdef = new string[_iNLayers];
            var _vsOutPois = new string[_iNLayers];
            var _vsOutGdef = new string[_iNLayers];
            var _vsOutHi = new string[_iNLayers];
            var _vsOutZt = new string[_iNLayers];
            var _vsOutZb = new string[_iNLayers];
            var _vsOutWater = new string[_iNLayers];
            var _vsOutK = new string[_iNLayers];
            var _vsOutL = new string[_iNLayers];
            var _vsOutM = new string[_iNLayers];
            var _vsOutN = new string[_iNLayers];
            var _vsOutTabsC = new string[_iNLayers];
            var _vsOutP = new string[_iNLayers];
            var _vsOutQ = new string[_iNLayers];
            var _vsOutR = new string[_iNLayers];
            var _vsOutS = new string[_iNLayers];
            var _vsOutT = new string[_iNLayers];
            var _vsOutU = new string[_iNLayers];
            var _vsOutTabsD = new string[_iNLayers];
            var _vsOutWz = new string[_iNLayers];
            var _vsOutWx = new string[_iNLayers];
            var _vsOutKz = new string[_iNLayers];
            var _vsOutKx = new string[_iNLayers];
            var _vsOutHs = new string[_iNLayers];
            var _vsOutConditionForHs = new string[_iNLayers];
            var _vsOutZrt = new string[_iNLayers];
            var _vsOutZrb = new string[_iNLayers];
            var _vsOutEqZr = new string[_iNLayers];
            var _vsOutUrtz = new string[_iNLayers];
            var _vsOutUrbz = new string[_iNLayers];
            var _vsOutUrtx = new string[_iNLayers];
            var _vsOutUrbx = new string[_iNLayers];
            var _vsOutFig = new string[_iNLayers];
            var _vsOutKzi = new string[_iNLayers];
            var _vsOutKxi = new string[_iNLayers];
            var _vsOutEq = new string[_iNLayers];
            var sKzs = this.m_oData.MGetActKzsString();
            var sKxs = this.m_oData.MGetActKxsString();

            // One pass fills every column for layer i. The displayed layer number is i + 1, so the
            // first layer prints as 1.
            for (var i = 0; i < _iNLayers; i++)
            {
                // The location is computed once per layer here and drives all the --- decisions in
                // this loop.
                _vOutLayerLoc[i] = this.MGetLayerLoc(i);
                _vsOutLayerNo[i] = (i + 1).ToString();
                // The soil class is printed by its enum name and is not passed through MGetString.
                _vsOutSoilClass[i] = this.m_oData.AActLayersCalc[i].m_oSoil.m_eSoilClass.ToString();
                _vsOutEdef[i] = this.m_oData.AActLayersCalc[i].m_oSoil.m_fEdef.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutPois[i] = this.m_oData.AActLayersCalc[i].m_oSoil.m_fPois.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutGdef[i] = this.m_oData.AActLayersCalc[i].m_oSoil.m_fGdef.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutHi[i] = this.m_oData.AActLayersCalc[i].m_fHi.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutZt[i] = this.m_oData.AActLayersCalc[i].m_fZt.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutZb[i] = this.m_oData.AActLayersCalc[i].m_fZb.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutWater[i] = this.MGetWaterString(i);
                _vsOutK[i] = this.m_oData.AActFootRes.m_afK[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutL[i] = this.m_oData.AActFootRes.m_afL[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutM[i] = this.m_oData.AActFootRes.m_afM[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutN[i] = this.m_oData.AActFootRes.m_afN[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutTabsC[i] = this.MGetStringTabC(i);
                _vsOutP[i] = this.m_oData.AActFootRes.m_afP[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutQ[i] = this.m_oData.AActFootRes.m_afQ[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutR[i] = this.m_oData.AActFootRes.m_afR[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutS[i] = this.m_oData.AActFootRes.m_afS[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutT[i] = this.m_oData.AActFootRes.m_afT[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutU[i] = this.m_oData.AActFootRes.m_afU[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutTabsD[i] = this.MGetStringTabD(i);
                _vsOutWz[i] = this.m_oData.AActFootRes.m_afWz[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutWx[i] = this.m_oData.AActFootRes.m_afWx[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutKz[i] = this.m_oData.AActFootRes.m_afKz[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutKx[i] = this.m_oData.AActFootRes.m_afKx[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutHs[i] = this.m_oData.AActFootRes.m_afHs[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                _vsOutConditionForHs[i] = this.MGetHsComment(i);
                // Layers wholly below Hs get --- for relative depths, relative displacements and
                // per-layer moduli. Inside and Partly layers show their numbers.
                _vsOutZrt[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afZrt[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutZrb[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afZrb[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutEqZr[i] = this.MGetStringEq4849(i);
                _vsOutUrtz[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afUrtz[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutUrbz[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afUrbz[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutUrtx[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afUrtx[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutUrbx[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afUrbx[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutFig[i] = this.MGetStringFig41(i);
                _vsOutKzi[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afKzi[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutKxi[i] = _vOutLayerLoc[i] != ELayerLoc.Outside ? (this.m_oData.AActFootRes.m_afKxi[i].ToString("F3", System.Globalization.CultureInfo.InvariantCulture)) : "---";
                _vsOutEq[i] = this.MGetStringEq4647(i);
            }

            // Nazvy
            var sFOOTING_SUBGRADE_REACTION_MODULI = this.MGetString("Moduli of Subgrade Reaction on Footing");
            var sPROJECT = this.MGetString("Project");
            var sFOOTING = this.MGetString("Footing");
            var sFOOTING_DATA = this.MGetString("Footing Data");
            var sFOOTING_WIDTH = this.MGetString("Footing Width");
            var sFOOTING_LENGTH = this.MGetString("Footing Length");
            var sSTRESS_VERTICAL = this.MGetString("Vertical Stress");
            var sSTRESS_HORIZONTAL = this.MGetString("Horizontal Stress");
            var sGROUND_WATER_LEVEL = this.MGetString("Ground Water Level");
            var sGWL_ABBR = this.MGetString("GWL");
            var sSUBSOIL = this.MGetString("Subsoil");
            var sLAYER = this.MGetString("Layer");
            var sSOIL = this.MGetString("Soil");
            var sWATER = this.MGetString("Water");
            var sFACTORS = this.MGetString("Factors");
            var sSUBGRADE_REACTION_MODULUS = this.MGetString("Moduli of Subgrade Reaction");
            var sHOMOGENOUS_SUBSOIL = this.MGetString("Assuming Homogenous Subsoil");
            var sEQ = this.MGetString("Eq");
            var sDEPTH_OF_COMPRESSIBLE_SUBSOIL = this.MGetString("Depth of Compressible Subsoil");
            var sNOTE = this.MGetString("Note");
            var sNOTE_1_TEXT = this.MGetString("Note1Text");
            var sNOTE_2_TEXT = this.MGetString("Note2Text");
            var sRELATIVE_DEPTH = this.MGetString("Relative Depths");
            var sRELATIVE_DISPLACEMENT = this.MGetString("Relative Displacements");
            var sPARTICULAR_LAYERS = this.MGetString("for Particular Layers");
            var sTOTAL_SUBGRADE_REACTION_MODULI = this.MGetString("Total Moduli of Subgrade Reaction");
            var sTOTAL_SUBGRADE_REACTION_MODULUS = this.MGetString("Total Modulus of Subgrade Reaction");
            var sVERTICAL_DIRECTION = this.MGetString("Vertical Direction");
            var sHORIZONTAL_DIRECTION = this.MGetString("Horizontal Direction");


            // Tisk
            this.ertbDoc.SelectionFont = _oFontArial12Bold;
            this.ertbDoc.SelectionAlignment = HorizontalAlignment.Left;
            this.ertbDoc.AppendText(sFOOTING_SUBGRADE_REACTION_MODULI + "\n");
            this.ertbDoc.AppendText("\n");
            // A stop at 150 px aligns the values after the labels; these labels end in a space and
            // colon before the tab.
            this.ertbDoc.SelectionTabs = new int[] { 150 };
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sPROJECT + " :\t" + sFileName_NoPATH_NoEXT + "\n");
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sFOOTING + " :\t" + sFootName + "\n");
            this.ertbDoc.AppendText("\n");
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sFOOTING_DATA + "\n");
            this.ertbDoc.AppendText(sFOOTING_WIDTH + ":\tBf = " + sBf + " m\n");
            this.ertbDoc.AppendText(sFOOTING_LENGTH + ":\tLf = " + sLf + " m\n");
            this.ertbDoc.AppendText(sSTRESS_VERTICAL + ":\tfz = " + sFz + " kN/m2\n");
            this.ertbDoc.AppendText(sSTRESS_HORIZONTAL + ":\tfx = " + sFx + " kN/m2\n");
            this.ertbDoc.AppendText(sGROUND_WATER_LEVEL + ":\t" + sGWL_ABBR + " = " + sGWL + " m\n");
            this.ertbDoc.AppendText("\n");
            this.ertbDoc.SelectionTabs = new int[] { 70, 130, 210, 270, 350, 420, 490, 555 };
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            this.ertbDoc.AppendText(sSUBSOIL + "\n");
            // Nine columns: layer, soil, Eref, ν, Gref, Hi, Zt, Zb and water. Only the water cell
            // and the header words are translated. The rows use the stop set below, which starts
            // at 70 px and then steps 70 px apart.
            this.ertbDoc.AppendText(sLAYER + "\t" + sSOIL + "\tEref [MPa]\tν [-]\tGref [MPa]\tHi [m]\tZt [m]\tZb [m]\t" + sWATER + "\n");
            this.ertbDoc.SelectionTabs = new int[] { 70, 140, 210, 280, 350, 420, 490, 560 };
            for (var i = 0; i < _iNLayers; i++)
            {
                this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutSoilClass[i] + "\t" + _vsOutEdef[i] + "\t" + _vsOutPois[i] + "\t" + _vsOutGdef[i] + "\t" + _vsOutHi[i] + "\t" + _vsOutZt[i] + "\t" + _vsOutZb[i] + "\t" + _vsOutWater[i] + "\n");
            }
            this.ertbDoc.AppendText("\n");

            // The whole intermediate section is skipped unless interim printing is on and at least
            // one direction flag is set.
            if (_bPrintInterRes)
            {

                if (_bPrintFootVertRes | _bPrintFootHorRes)
                {
                    if (_bPrintFootVertRes)
                    {
                        // Four factor columns, then the soil-class table reference at 515 px.
                        // MGetStringTabC picks it per layer, so rows in one table can cite
                        // different tables.
                        this.ertbDoc.SelectionTabs = new int[] { 70, 140, 210, 280, 515 };
                        this.ertbDoc.SelectionFont = _oFontArial10Bold;
                        this.ertbDoc.AppendText(sFACTORS + " K, L, M, N" + "\n");
                        this.ertbDoc.AppendText(sLAYER + "\tK\tL\tM\tN" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutK[i] + "\t" + _vsOutL[i] + "\t" + _vsOutM[i] + "\t" + _vsOutN[i] + "\t" + _vsOutTabsC[i] + "\n");
                        }
                        this.ertbDoc.AppendText("\n");
                    }
                    if (_bPrintFootHorRes)
                    {
                        // Six factor columns, P to U, then the reference at 515 px. MGetStringTabD
                        // picks it per layer by soil class.
                        this.ertbDoc.SelectionTabs = new int[] { 70, 140, 210, 280, 350, 420, 515 };
                        this.ertbDoc.SelectionFont = _oFontArial10Bold;
                        this.ertbDoc.AppendText(sFACTORS + " P, Q, R, S, T, U" + "\n");
                        this.ertbDoc.AppendText(sLAYER + "\tP\tQ\tR\tS\tT\tU" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutP[i] + "\t" + _vsOutQ[i] + "\t" + _vsOutR[i] + "\t" + _vsOutS[i] + "\t" + _vsOutT[i] + "\t" + _vsOutU[i] + "\t" + _vsOutTabsD[i] + "\n");
                        }
                        this.ertbDoc.AppendText("\n");
                    }

                    // Each of the following tables has three variants: both directions, vertical
                    // only and horizontal only. Single-direction rows add an empty tab so the
                    // reference still reaches the 515 px stop. For example, with only vertical set
                    // a row holds the layer, Wz at 70, nothing at 140 and (Tab. E.1) at 515.
                    this.ertbDoc.SelectionTabs = new int[] { 70, 140, 515 };
                    this.ertbDoc.SelectionFont = _oFontArial10Bold;
                    if (_bPrintFootVertRes && _bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sFACTORS + " Wz, Wx" + "\n");
                        this.ertbDoc.AppendText(sLAYER + "\tWz\tWx" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutWz[i] + "\t" + _vsOutWx[i] + "\t(Tab. E.1)\n");
                        }
                    }
                    else if (_bPrintFootVertRes && !_bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sFACTORS + " Wz" + "\n");
                        this.ertbDoc.AppendText(sLAYER + "\tWz\t" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutWz[i] + "\t\t(Tab. E.1)\n");
                        }
                    }
                    else if (!_bPrintFootVertRes)
                    {
                        if (_bPrintFootHorRes)
                        {
                            this.ertbDoc.AppendText(sFACTORS + " Wx" + "\n");
                            this.ertbDoc.AppendText(sLAYER + "\tWx" + "\t" + "\n");
                            for (var i = 0; i < _iNLayers; i++)
                            {
                                this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutWx[i] + "\t\t(Tab. E.1)\n");
                            }
                        }

                    }
                    this.ertbDoc.AppendText("\n");

                    this.ertbDoc.SelectionTabs = new int[] { 70, 140, 515 };
                    this.ertbDoc.SelectionFont = _oFontArial10Bold;
                    if (_bPrintFootVertRes && _bPrintFootHorRes)
                    {
                        // Moduli kz and kx assuming homogeneous subsoil. The equation reference
                        // follows the same vertical, horizontal or both choice as the columns.
                        this.ertbDoc.AppendText(sSUBGRADE_REACTION_MODULUS + " kz, kx [MN/m3] (" + sHOMOGENOUS_SUBSOIL + ")\n");
                        this.ertbDoc.AppendText(sLAYER + "\tkz\tkx\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutKz[i] + "\t" + _vsOutKx[i] + "\t" + "(" + sEQ + ". 4.1, 4.2)\n");
                        }
                    }
                    else if (_bPrintFootVertRes && !_bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sSUBGRADE_REACTION_MODULUS + " kz [MN/m3] (" + sHOMOGENOUS_SUBSOIL + ")\n");
                        this.ertbDoc.AppendText(sLAYER + "\tkz" + "\t" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutKz[i] + "\t" + "\t" + "(" + sEQ + ". 4.1)\n");
                        }
                    }
                    else if (!_bPrintFootVertRes)
                    {
                        if (_bPrintFootHorRes)
                        {
                            this.ertbDoc.AppendText(sSUBGRADE_REACTION_MODULUS + " kx [MN/m3] (" + sHOMOGENOUS_SUBSOIL + ")\n");
                            this.ertbDoc.AppendText(sLAYER + "\tkx" + "\t" + "\n");
                            for (var i = 0; i < _iNLayers; i++)
                            {
                                this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutKx[i] + "\t" + "\t" + "(" + sEQ + ". 4.2)\n");
                            }
                        }
                    }
                    this.ertbDoc.AppendText("\n");

                    // Hs goes at 70 px, the layer-position remark at 140, its note reference at
                    // 420 and (Tab. F.1) at 515. For Inside layers MGetHsComment returns a lone
                    // tab standing in for the empty remark, which keeps the table reference at
                    // 515.
                    this.ertbDoc.SelectionTabs = new int[] { 70, 140, 420, 515 };
                    this.ertbDoc.SelectionFont = _oFontArial10Bold;
                    this.ertbDoc.AppendText(sDEPTH_OF_COMPRESSIBLE_SUBSOIL + " Hs [m]" + "\n");
                    this.ertbDoc.AppendText(sLAYER + "\tHs" + "\n");
                    for (var i = 0; i < _iNLayers; i++)
                    {
                        // For a Partly layer with Zb 3.0 and Hs 2.5 the row reads Hs 2.500, then <
                        // Zb = 3.000 m --> Zb = 2.500 m, then (Note 1), then (Tab. F.1).
                        this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutHs[i] + "\t" + _vsOutConditionForHs[i] + "\t(Tab. F.1)\n");
                    }
                    // The note texts are printed once each after the table, not per layer, and
                    // only when some layer needs them.
                    if (_bPrintNote1)
                    {
                        this.ertbDoc.AppendText(sNOTE + " 1: " + sNOTE_1_TEXT + "\n");
                    }
                    if (_bPrintNote2)
                    {
                        this.ertbDoc.AppendText(sNOTE + " 2: " + sNOTE_2_TEXT + "\n");
                    }
                    this.ertbDoc.AppendText("\n");

                    // Zrt and Zrb with their equation reference. Outside layers show --- in all
                    // three cells.
                    this.ertbDoc.SelectionTabs = new int[] { 70, 140, 515 };
                    this.ertbDoc.SelectionFont = _oFontArial10Bold;
                    this.ertbDoc.AppendText(sRELATIVE_DEPTH + " Zrt, Zrb [-]" + "\n");
                    this.ertbDoc.AppendText(sLAYER + "\tZrt\tZrb" + "\n");
                    for (var i = 0; i < _iNLayers; i++)
                    {
                        this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutZrt[i] + "\t" + _vsOutZrb[i] + "\t" + _vsOutEqZr[i] + "\n");
                    }
                    this.ertbDoc.AppendText("\n");

                    // Four value columns are used when both directions print. Single-direction
                    // rows pad with three tabs so the figure reference still reaches the 515 px
                    // stop after the 210 and 280 stops are skipped.
                    this.ertbDoc.SelectionTabs = new int[] { 70, 140, 210, 280, 515 };
                    this.ertbDoc.SelectionFont = _oFontArial10Bold;
                    if (_bPrintFootVertRes && _bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sRELATIVE_DISPLACEMENT + " Urtz, Urbz, Urtx, Urbx [-]" + "\n");
                        this.ertbDoc.AppendText(sLAYER + "\tUrtz\tUrbz\tUrtx\tUrbx" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutUrtz[i] + "\t" + _vsOutUrbz[i] + "\t" + _vsOutUrtx[i] + "\t" + _vsOutUrbx[i] + "\t" + _vsOutFig[i] + "\n");
                        }
                    }
                    else if (_bPrintFootVertRes && !_bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sRELATIVE_DISPLACEMENT + " Urtz, Urbz [-]" + "\n");
                        this.ertbDoc.AppendText(sLAYER + "\tUrtz\tUrbz" + "\t\t" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutUrtz[i] + "\t" + _vsOutUrbz[i] + "\t\t\t" + _vsOutFig[i] + "\n");
                        }
                    }
                    else if (!_bPrintFootVertRes)
                    {
                        if (_bPrintFootHorRes)
                        {
                            this.ertbDoc.AppendText(sRELATIVE_DISPLACEMENT + " Urtx, Urbx [-]" + "\n");
                            this.ertbDoc.AppendText(sLAYER + "\tUrtx\tUrbx" + "\t\t" + "\n");
                            for (var i = 0; i < _iNLayers; i++)
                            {
                                this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutUrtx[i] + "\t" + _vsOutUrbx[i] + "\t\t\t" + _vsOutFig[i] + "\n");
                            }
                        }
                    }
                    this.ertbDoc.AppendText("\n");

                    // kzi and kxi for each layer. MGetStringEq4647 picks the same direction set,
                    // 4.6, 4.7 or both, so the reference matches the columns shown.
                    this.ertbDoc.SelectionTabs = new int[] { 70, 140, 515 };
                    this.ertbDoc.SelectionFont = _oFontArial10Bold;
                    if (_bPrintFootVertRes && _bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sSUBGRADE_REACTION_MODULUS + " kzi, kxi [MN/m3] (" + sPARTICULAR_LAYERS + ")\n");
                        this.ertbDoc.AppendText(sLAYER + "\tkzi\tkxi" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutKzi[i] + "\t" + _vsOutKxi[i] + "\t" + _vsOutEq[i] + "\n");
                        }
                    }
                    else if (_bPrintFootVertRes && !_bPrintFootHorRes)
                    {
                        this.ertbDoc.AppendText(sSUBGRADE_REACTION_MODULUS + " kzi [MN/m3] (" + sPARTICULAR_LAYERS + ")\n");
                        this.ertbDoc.AppendText(sLAYER + "\tkzi" + "\t" + "\n");
                        for (var i = 0; i < _iNLayers; i++)
                        {
                            // The two tabs skip the empty kxi column so the reference lands at 515
                            // px.
                            this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutKzi[i] + "\t\t" + _vsOutEq[i] + "\n");
                        }
                    }
                    else if (!_bPrintFootVertRes)
                    {
                        if (_bPrintFootHorRes)
                        {
                            this.ertbDoc.AppendText(sSUBGRADE_REACTION_MODULUS + " kxi [MN/m3] (" + sPARTICULAR_LAYERS + ")\n");
                            this.ertbDoc.AppendText(sLAYER + "\tkxi" + "\t" + "\n");
                            for (var i = 0; i < _iNLayers; i++)
                            {
                                this.ertbDoc.AppendText(_vsOutLayerNo[i] + "\t" + _vsOutKxi[i] + "\t\t" + _vsOutEq[i] + "\n");
                            }
                        }
                    }
                    this.ertbDoc.AppendText("\n");
                }
            }

            // The totals are written whatever the interim setting. The value goes at 140 px and
            // the equation reference at 515 px.
            this.ertbDoc.SelectionTabs = new int[] { 140, 515 };
            this.ertbDoc.SelectionFont = _oFontArial10Bold;
            if (_bPrintFootVertRes && _bPrintFootHorRes)
            {
                this.ertbDoc.AppendText(sTOTAL_SUBGRADE_REACTION_MODULI + " kzs, kxs" + "\n");
                this.ertbDoc.AppendText(sVERTICAL_DIRECTION + ":\tkzs = " + sKzs + " MN/m3\t(" + sEQ + ". 4.4)\n");
                this.ertbDoc.AppendText(sHORIZONTAL_DIRECTION + ":\tkxs = " + sKxs + " MN/m3\t(" + sEQ + ". 4.5)\n");
            }
            else if (_bPrintFootVertRes && !_bPrintFootHorRes)
            {
                this.ertbDoc.AppendText(sTOTAL_SUBGRADE_REACTION_MODULUS + " kzs" + "\n");
                this.ertbDoc.AppendText(sVERTICAL_DIRECTION + ":\tkzs = " + sKzs + " MN/m3\t(" + sEQ + ". 4.4)\n");
            }
            else if (!_bPrintFootVertRes)
            {
                // With neither direction flag set, no total is written and only the blank line
                // below is appended.
                if (_bPrintFootHorRes)
                {
                    this.ertbDoc.AppendText(sTOTAL_SUBGRADE_REACTION_MODULUS + " kxs" + "\n");
                    this.ertbDoc.AppendText(sHORIZONTAL_DIRECTION + ":\tkxs = " + sKxs + " MN/m3\t(" + sEQ + ". 4.5)\n");
                }
            }
            this.ertbDoc.AppendText("\n");

            // Moves the caret back to the start so the window opens on the title.
            this.ertbDoc.SelectionStart = 0;
            this.ertbDoc.ScrollToCaret();
        }

        /// <summary>
        /// Classifies layer i against its own compressible depth m_afHs[i]. It is Inside when the
        /// bottom Zb is no deeper than Hs, Partly when only the top Zt is, and Outside otherwise.
        /// For example, with Zt 1.0 and Zb 3.0, Hs 3.0 gives Inside, Hs 2.5 gives Partly and Hs 0.8
        /// gives Outside; equality counts as inside.
        /// </summary>
        public ELayerLoc MGetLayerLoc(int i)
        {
            var _fZt = this.m_oData.AActLayersCalc[i].m_fZt;
            var _fZb = this.m_oData.AActLayersCalc[i].m_fZb;
            var _fHs = this.m_oData.AActFootRes.m_afHs[i];
            if (_fZb <= _fHs)
            {
                return ELayerLoc.Inside;
            }
            if (_fZt <= _fHs)
            {
                return ELayerLoc.Partly;
            }

            return ELayerLoc.Outside;
        }

        /// <summary>
        /// Returns true as soon as any layer is Partly. With no layers, or none partly below Hs, it
        /// returns false and note 1 is left out.
        /// </summary>
        public Boolean MGetBoolPrintNote1()
        {
            var return_value = false;
            for (var i = 0; i < this.m_oData.AActLayersCalc.Count; i++)
            {
                var _eLocation = this.MGetLayerLoc(i);
                if (_eLocation == ELayerLoc.Partly)
                {
                    return true;
                }
                else
                {
                    return_value = false;
                }
            }
            return return_value;
        }

        /// <summary>
        /// Returns true as soon as any layer is Outside. With no layers, or none fully below Hs, it
        /// returns false and note 2 is left out.
        /// </summary>
        public Boolean MGetBoolPrintNote2()
        {
            var return_value = false;
            for (var i = 0; i < this.m_oData.AActLayersCalc.Count; i++)
            {
                var _eLocation = this.MGetLayerLoc(i);
                if (_eLocation == ELayerLoc.Outside)
                {
                    return true;
                }
                else
                {
                    return_value = false;
                }
            }
            return return_value;
        }

        /// <summary>
        /// Returns the layer's water flag as Yes or No in the current language.
        /// </summary>
        public string MGetWaterString(int i)
        {
            string sWater;
            var _bWater = this.m_oData.AActLayersCalc[i].m_bWater;
            if (_bWater)
            {
                sWater = "Yes";
            }
            else
            {
                sWater = "No";
            }
            return this.MGetString(sWater);
        }

        /// <summary>
        /// Returns --- for Outside layers, which matches their --- depth cells. Otherwise it
        /// returns the translated reference to equations 4.8 and 4.9 for the Zrt and Zrb table.
        /// </summary>
        public string MGetStringEq4849(int i)
        {
            var _eLayerLoc = this.MGetLayerLoc(i);
            if (_eLayerLoc == ELayerLoc.Outside)
            {
                return "---";
            }
            else
            {
                return "(" + this.MGetString("Eq") + ". 4.8, 4.9)";
            }
        }

        /// <summary>
        /// Reference for per-layer moduli. Outside layers get ---. Otherwise it gives 4.6 and 4.7
        /// with both directions, 4.6 with vertical only and 4.7 with horizontal only. It gives an
        /// empty string when neither direction flag is set.
        /// </summary>
        public string MGetStringEq4647(int i)
        {
            var _eLayerLoc = this.MGetLayerLoc(i);
            var _bPrintInterRes = this.m_oData.ASettings.m_bPrintInterRes;
            var _bPrintFootHorRes = this.m_oData.ASettings.m_bPrintFootHorRes;
            var _bPrintFootVertRes = this.m_oData.ASettings.m_bPrintFootVertRes;
            if (_eLayerLoc == ELayerLoc.Outside)
            {
                return "---";
            }
            else
            {
                if (_bPrintFootVertRes)
                {
                    if (_bPrintFootHorRes)
                    {
                        return "(" + this.MGetString("Eq") + ". 4.6, 4.7)";
                    }
                }
                if (_bPrintFootVertRes && !_bPrintFootHorRes)
                {
                    return "(" + this.MGetString("Eq") + ". 4.6)";
                }
                else if (!_bPrintFootVertRes)
                {
                    if (_bPrintFootHorRes)
                    {
                        return "(" + this.MGetString("Eq") + ". 4.7)";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Returns --- for Outside layers; any other layer gets the translated reference to figure
        /// 4.1 in the relative displacement table.
        /// </summary>
        public string MGetStringFig41(int i)
        {
            var _eLayerLoc = this.MGetLayerLoc(i);
            if (_eLayerLoc == ELayerLoc.Outside)
            {
                return "---";
            }
            else
            {
                return "(" + this.MGetString("Fig") + ". 4.1)";
            }
        }

        /// <summary>
        /// Table cited for factors K to N by soil class group. SW to SC map to C.1, GW to GC to
        /// C.2, the classes ending in e to C.3 and those ending in t to C.4. A class not listed
        /// yields an empty string, which leaves the reference cell blank.
        /// </summary>
        public string MGetStringTabC(int i)
        {
            var eSoil = this.m_oData.AActLayersCalc[i].m_oSoil.m_eSoilClass;

            switch (eSoil)
            {
                case ESoilClass.SW:
                case ESoilClass.SP:
                case ESoilClass.SF:
                case ESoilClass.SM:
                case ESoilClass.SC:
                    return "(Tab. C.1)";
                case ESoilClass.GW:
                case ESoilClass.GP:
                case ESoilClass.GF:
                case ESoilClass.GM:
                case ESoilClass.GC:
                    return "(Tab. C.2)";
                case ESoilClass.MGe:
                case ESoilClass.CGe:
                case ESoilClass.MSe:
                case ESoilClass.CSe:
                case ESoilClass.MLMIe:
                case ESoilClass.CLCIe:
                    return "(Tab. C.3)";
                case ESoilClass.MGt:
                case ESoilClass.CGt:
                case ESoilClass.MSt:
                case ESoilClass.CSt:
                case ESoilClass.MLMIt:
                case ESoilClass.CLCIt:
                    return "(Tab. C.4)";
            }
            return "";

        }

        /// <summary>
        /// Same grouping as MGetStringTabC, but citing tables D.1 to D.4 for factors P to U. An
        /// unlisted class again gives an empty string.
        /// </summary>
        public string MGetStringTabD(int i)
        {
            var eSoil = this.m_oData.AActLayersCalc[i].m_oSoil.m_eSoilClass;

            switch (eSoil)
            {
                case ESoilClass.SW:
                case ESoilClass.SP:
                case ESoilClass.SF:
                case ESoilClass.SM:
                case ESoilClass.SC:
                    return "(Tab. D.1)";
                case ESoilClass.GW:
                case ESoilClass.GP:
                case ESoilClass.GF:
                case ESoilClass.GM:
                case ESoilClass.GC:
                    return "(Tab. D.2)";
                case ESoilClass.MGe:
                case ESoilClass.CGe:
                case ESoilClass.MSe:
                case ESoilClass.CSe:
                case ESoilClass.MLMIe:
                case ESoilClass.CLCIe:
                    return "(Tab. D.3)";
                case ESoilClass.MGt:
                case ESoilClass.CGt:
                case ESoilClass.MSt:
                case ESoilClass.CSt:
                case ESoilClass.MLMIt:
                case ESoilClass.CLCIt:
                    return "(Tab. D.4)";
            }
            return "";

        }

        /// <summary>
        /// Builds the remark after Hs. Inside gives a lone tab. Partly gives, for Zb 3.0 and Hs
        /// 2.5, &lt; Zb = 3.000 m --&gt; Zb = 2.500 m with a note 1 reference. Outside gives, for
        /// Zt 4.0, &lt; Zt = 4.000 m with a note 2 reference. Each result carries the tab that the
        /// Hs table layout expects.
        /// </summary>
        public string MGetHsComment(int i)
        {
            var _fZt = this.m_oData.AActLayersCalc[i].m_fZt;
            var _fZb = this.m_oData.AActLayersCalc[i].m_fZb;
            var _fHs = this.m_oData.AActFootRes.m_afHs[i];
            var _sZt = _fZt.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var _sZb = _fZb.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var _sHs = _fHs.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
            var _eLayerLoc = this.MGetLayerLoc(i);

            if (_eLayerLoc == ELayerLoc.Inside)
            {
                return "\t";
            }
            else if (_eLayerLoc == ELayerLoc.Partly)
            {
                return " < Zb = " + _sZb + " m" + "   -->   " + "Zb = " + _sHs + " m\t(" + this.MGetString("Note") + " 1)";
            }
            else
            {
                return " < Zt = " + _sZt + " m\t(" + this.MGetString("Note") + " 2)";
            }



        }

        /// <summary>
        /// The menu ignores the result; any message on failure comes from the save path itself.
        /// </summary>
        private void MmniFileSave_Click(object sender, EventArgs e)
        {
            this.MTrySave();
        }

        private void MmniFileSaveAs_Click(object sender, EventArgs e)
        {
            this.MTrySaveAs();
        }

        /// <summary>
        /// Returns false when the dialog is cancelled or the file can't be written (a message
        /// says so). Any other result writes the file. m_bIsSaved is set only after SaveFile
        /// returns, so a failed write leaves the next Save asking for a name again.
        /// </summary>
        public Boolean MTrySaveAs()
        {
            var dr = this.dlgSaveAs.ShowDialog();
            if (dr == DialogResult.Cancel)
            {
                return false;
            }
            // The RichText stream type keeps the fonts and tab stops that the Write methods set.
            if (!CMethods.STryWrite(() => this.ertbDoc.SaveFile(this.dlgSaveAs.FileName, RichTextBoxStreamType.RichText)))
            {
                return false;
            }
            this.m_bIsSaved = true;
            return true;
        }

        /// <summary>
        /// The first Save goes through Save As. Later saves overwrite the file name last chosen in
        /// dlgSaveAs without asking; a file that can't be written gives a message and false.
        /// </summary>
        public Boolean MTrySave()
        {
            if (!this.m_bIsSaved)
            {
                return this.MTrySaveAs();
            }
            // Reuses dlgSaveAs.FileName, so the target is the dialog's last accepted choice.
            return CMethods.STryWrite(() => this.ertbDoc.SaveFile(this.dlgSaveAs.FileName, RichTextBoxStreamType.RichText));
        }

        private void MmniFilePageSetup_Click(object sender, EventArgs e)
        {
            // The page settings chosen here are stored on prdPrintDocument, which preview and
            // print both use, so all three must point at the same document.
            this.dlgPageSetup.Document = this.prdPrintDocument;
            this.dlgPageSetup.EnableMetric = true;
            this.dlgPageSetup.ShowDialog();
        }

        private void mniFilePreview_Click(object sender, EventArgs e)
        {
            var oController = this.prdPrintDocument.PrintController;
            // The preview renders through the same BeginPrint and PrintPage handlers, so
            // m_iPrintedLength restarts at 0 for it as well.
            this.dlgPrintPreview.Document = this.prdPrintDocument;
            this.dlgPrintPreview.ShowDialog(this);
            // Mono's preview leaves its own controller on the document, so a later Print would
            // only render to the preview again.
            this.prdPrintDocument.PrintController = oController;
        }

        private void MprdPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Reset here so a print or preview that follows a finished run starts from the first
            // character instead of at the end of the text.
            this.m_iPrintedLength = 0;
        }

        private void MprdPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The returned value is used as the start of the next page. For example, with
            // TextLength 5000, a first page returning 2100 sets HasMorePages, and the next
            // PrintPage starts from 2100. Pages continue until the returned value reaches
            // TextLength.
            this.m_iPrintedLength = this.ertbDoc.Print(this.m_iPrintedLength, this.ertbDoc.TextLength, e);
            if (this.m_iPrintedLength < this.ertbDoc.TextLength)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        private void MmniFilePrint_Click(object sender, EventArgs e)
        {
            // Linking the dialog to the document lets the printer chosen there apply to
            // prdPrintDocument. Printing starts only when the dialog returns OK.
            this.dlgPrintDialog.Document = this.prdPrintDocument;
            var dr = this.dlgPrintDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.prdPrintDocument.Print();
            }
        }

        private void MmniFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fetches the four translations for a key and picks one by m_eLanguage: index 0 English, 1
        /// German, 2 Czech and 3 Polish. An unknown key gives four empty strings and so an empty
        /// result. A language value outside these four also returns an empty string.
        /// </summary>
        public String MGetString(string sString)
        {
            var _eLanguage = this.m_oData.ASettings.m_eLanguage;
            var _vsString = this.MGetStringArray(sString);
            switch (_eLanguage)
            {
                case ELanguage.English:
                    return _vsString[0];
                case ELanguage.German:
                    return _vsString[1];
                case ELanguage.Czech:
                    return _vsString[2];
                case ELanguage.Polish:
                    return _vsString[3];
            }
            return "";
        }

        /// <summary>
        /// Each key is compared exactly and case-sensitively with ==. Each branch returns a fresh
        /// array in the order English, German, Czech, Polish, which MGetString indexes. Adding a
        /// label means adding a branch here with all four entries in that order.
        /// </summary>
        public String[] MGetStringArray(string sString)
        {
            if (sString == "Abutment")
            {
                return new String[] { "Abutment", "Widerlager", "Opĕra", "Przyczółek" };
            }
            else if (sString == "Abutment Data")
            {
                return new String[] { "Abutment Data", "Widerlagerdaten", "Údaje o opĕře", "Dane dotyczące przyczółka" };
            }
            else if (sString == "Abutment Height")
            {
                return new [] { "Abutment Height", "Widerlagerhöhe", "Výška opĕry", "Wysokość przyczółka" };
            }
            else if (sString == "Assuming Homogenous Subsoil")
            {
                return new[] { "Assuming Homogenous Subsoil", "Homogen Untergrund vorausgesetzt", "Za předpokladu homogenního podloží", "Przyjęte podłoże homogeniczne" };
            }
            else if (sString == "Backfill")
            {
                return new [] { "Backfill", "Hinterfüllung", "Zásyp", "Zasyp" };
            }
            else if (sString == "Combination of Translation and Rotation")
            {
                return new [] { "Combination of Translation and Rotation", "Kombination von Translation und Rotation", "Kombinace posunu a rotace", "Kombinacje przesunięcia i obrotu" };
            }
            else if (sString == "Curve M")
            {
                return new [] { "Curve M", "Kurve M", "Křivka M", "Krzywa M" };
            }
            else if (sString == "Curve R")
            {
                return new [] { "Curve R", "Kurve R", "Křivka R", "Krzywa R" };
            }
            else if (sString == "Curve T")
            {
                return new [] { "Curve T", "Kurve T", "Křivka T", "Krzywa T" };
            }
            else if (sString == "Depth")
            {
                return new [] { "Depth", "Tiefe", "Hloubka", "Głębokość" };
            }
            else if (sString == "Depth of Compressible Subsoil")
            {
                return new [] { "Depth of Compressible Subsoil", "Dicke des kompressiblen Untergrundes", "Mocnost stlačitelného podloží", "Głębokość strefy ściskania gruntu" };
            }
            else if (sString == "Displacement Bottom")
            {
                return new [] { "Displacement Bottom", "Verschiebung Unten", "Posun dole", "Przemieszczenie dolne" };
            }
            else if (sString == "Displacement Top")
            {
                return new [] { "Displacement Top", "Verschiebung Oben", "Posun nahoře", "Przemieszczenie górne" };
            }
            else if (sString == "Distribution of Moduli")
            {
                return new [] { "Distribution of Moduli", "Verlauf der Moduli", "Průbĕh modulů", "Przebieg modułuw" };
            }
            else if (sString == "Distribution of Moduli of Subgrde Reaction on Abutment")
            {
                return new [] { "Distribution of Moduli of Subgrde Reaction on Abutment", "Verlauf der Bettungsmoduli über Widerlagerhöhe", "Průbĕh modulů rekace na opĕře", "Rozkład modułów reakcji gruntu na wysokości przyczółka" };
            }
            else if (sString == "Eq")
            {
                return new [] { "Eq", "Gl", "Rov", "Rów" };
            }
            else if (sString == "Factors")
            {
                return new [] { "Factors", "Faktoren", "Součinitele", "Współczynniki" };
            }
            else if (sString == "Fig")
            {
                return new [] { "Fig", "Bild", "Obr", "Obr" };
            }
            else if (sString == "Footing")
            {
                return new [] { "Footing", "Fundament", "Základ", "Fundament" };
            }
            else if (sString == "Footing Data")
            {
                return new [] { "Footing Data", "Fundamentdaten", "Údaje o základu", "Dane dotyczące fundamentu" };
            }
            else if (sString == "Footing Width")
            {
                return new [] { "Footing Width", "Fundamentbreite", "Šířka základu", "Szerokość fundamentu" };
            }
            else if (sString == "Footing Length")
            {
                return new [] { "Footing Length", "Fundamentlänge", "Délka základu", "Długość fundamentu" };
            }
            else if (sString == "for Particular Layers")
            {
                return new [] { "for Particular Layers", "für einzelne Schichten", "pro jednotlivé vrstvy", "dla poszczególnych warstw" };
            }
            else if (sString == "Gravel")
            {
                return new [] { "Gravel", "Kies", "Štĕrk", "Żwir" };
            }
            else if (sString == "Ground Water Level")
            {
                return new [] { "Ground Water Level", "Grundwasserspiegel", "Hladina podzemní vody", "Poziom wody gruntowej" };
            }
            else if (sString == "GWL")
            {
                return new [] { "GWL", "GWS", "HPV", "GPW" };
            }
            else if (sString == "Horizontal Stress")
            {
                return new [] { "Horizontal Stress", "Horizontal Spannung", "Vodorovné napĕtí", "Naprężenie poziome" };
            }
            else if (sString == "Horizontal Direction")
            {
                return new [] { "Horizontal Direction", "Horizontale Richtung", "Vodorovný smĕr", "Kierunek poziomy" };
            }
            else if (sString == "Layer")
            {
                return new [] { "Layer", "Schicht", "Vrstva", "Warstwa" };
            }
            else if (sString == "Moduli")
            {
                return new [] { "Moduli", "Moduli", "Moduly", "Moduły" };
            }
            else if (sString == "Moduli of Subgrade Reaction")
            {
                return new [] { "Moduli of Subgrade Reaction", "Bettungsmoduli", "Moduly reakce podloží", "Moduły reakcji gruntu" };
            }
            else if (sString == "Moduli of Subgrade Reaction on Footing")
            {
                return new [] { "Moduli of Subgrade Reaction on Footing", "Bettungsmoduli auf Fundament", "Moduly reakce podloží na plošném základu", "Moduły reakcji gruntu na fundament" };
            }
            else if (sString == "Stiffness Modulus")
            {
                return new [] { "Stiffness Modulus", "Steifigkeitsmodul", "Deformační modul", "Moduł spręzystości" };
            }
            else if (sString == "No")
            {
                return new [] { "No", "Nein", "Ne", "Nie" };
            }
            else if (sString == "Note")
            {
                return new [] { "Note", "Anm.", "Pozn.", "Adn." };
            }
            else if (sString == "Note1Text")
            {
                // Note1Text and Note2Text are lookup names rather than the displayed English
                // sentence. MWriteFootOutput asks for them by these exact names.
                return new []
                {
                    "Part of layer is out of compressible zone. The layer is considered up to level Hs only.",
                    "Schicht ist teliweise außer kompressibeler Zone. Daher ist sie nur bis Niveau Hs angenommen.",
                    "Vrstva je částečnĕ mimo stlačitelnou zónu. Proto se ve výpočtu uvažuje pouze do úrovnĕ Hs.",
                    "Warstwa jest częściowo poza strefą ściskania, dlatego jest ona przyjęta tylko do poziomu Hs."
                };
            }
            else if (sString == "Note2Text")
            {
                return new []
                {
                    "The layer is out of compressible zone, thus it is excluded from the calculation.",
                    "Schicht ist außer kompressibeler Zone. Daher ist sie nicht in der Berechnung berücksichtigt.",
                    "Vrstva je mimo stlačitelnou zónu. Ve výpočtu se dále neuvažuje.",
                    "Warstwa jest poza strefą ściskania. Przy dalszych obliczeniach nie jest uwzględniana."
                };
            }
            else if (sString == "Point")
            {
                return new [] { "Point", "Punkt", "Bod", "Punkt" };
            }
            else if (sString == "Project")
            {
                return new [] { "Project", "Projekt", "Projekt", "Projekt" };
            }
            else if (sString == "Relative Depths")
            {
                return new [] { "Relative Depths", "Relative Tiefen", "Relativní hloubky", "Wzglęndna głębokość" };
            }
            else if (sString == "Relative Displacements")
            {
                return new [] { "Relative Displacements", "Relative Verschiebungen", "Relativní posuny", "Wzglęndne przemieszczenia" };
            }
            else if (sString == "Rotation")
            {
                return new [] { "Rotation", "Rotation", "Rotace", "Obrot" };
            }
            else if (sString == "Sand")
            {
                return new [] { "Sand", "Sand", "Písek", "Piasek" };
            }
            else if (sString == "Subsoil")
            {
                return new [] { "Subsoil", "Untergrund", "Podloží", "Podłoże" };
            }
            else if (sString == "Soil")
            {
                return new [] { "Soil", "Boden", "Zemina", "Grunt" };
            }
            else if (sString == "Soil Type")
            {
                return new [] { "Soil Type", "Bodentyp", "Typ zeminy", "Typ gruntu" };
            }
            else if (sString == "Total Moduli of Subgrade Reaction")
            {
                return new [] { "Total Moduli of Subgrade Reaction", "Schluß-Bettungsmoduli", "Výsledné moduly reakce podloží", "Całkowite moduły reakcji gruntu" };
            }
            else if (sString == "Total Modulus of Subgrade Reaction")
            {
                return new [] { "Total Modulus of Subgrade Reaction", "Schluß-Bettungsmodul", "Výsledný modul reakce podloží", "Całkowity moduł reakcji gruntu" };
            }
            else if (sString == "Translation")
            {
                return new [] { "Translation", "Translation", "Posun", "Przesunięcie" };
            }
            else if (sString == "Vertical Direction")
            {
                return new [] { "Vertical Direction", "Vertikale Richtung", "Svislý smĕr", "Kierunek pionowy" };
            }
            else if (sString == "Vertical Stress")
            {
                return new [] { "Vertical Stress", "Vertikal Spannung", "Svislé napĕtí", "Naprężenie pionowe" };
            }
            else if (sString == "Water")
            {
                return new [] { "Water", "Wasser", "Voda", "Woda" };
            }
            else if (sString == "Yes")
            {
                return new [] { "Yes", "Ja", "Ano", "Tak" };
            }
            // Fallback for a key with no branch: four empty strings, so the label disappears from
            // the report instead of raising an error.
            return new [] { "", "", "", "" };
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only container-registered parts; the controls and dialogs added as
            // fields are released by the base Form disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (CTextWnd));
            this.mnuText = new System.Windows.Forms.MenuStrip();
            this.mniFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mniFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mniFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mniFilePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mniFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mniFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgSaveAs = new System.Windows.Forms.SaveFileDialog();
            this.dlgPageSetup = new System.Windows.Forms.PageSetupDialog();
            this.prdPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.ertbDoc = new ExtendedRichTextBox.RichTextBoxPrintCtrl();
            this.dlgPrintDialog = new System.Windows.Forms.PrintDialog();
            this.mnuText.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuText
            // 
            this.mnuText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFile});
            this.mnuText.Location = new System.Drawing.Point(0, 0);
            this.mnuText.Name = "mnuText";
            this.mnuText.Size = new System.Drawing.Size(642, 24);
            this.mnuText.TabIndex = 1;
            this.mnuText.Text = "menuStrip1";
            // 
            // mniFile
            // 
            this.mniFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFileSaveAs,
            this.mniFileSave,
            this.toolStripSeparator1,
            this.mniFilePageSetup,
            this.mniFilePreview,
            this.mniFilePrint,
            this.toolStripSeparator2,
            this.mniFileExit});
            this.mniFile.Name = "mniFile";
            this.mniFile.Size = new System.Drawing.Size(35, 20);
            this.mniFile.Text = "File";
            // 
            // mniFileSaveAs
            // 
            this.mniFileSaveAs.Name = "mniFileSaveAs";
            this.mniFileSaveAs.Size = new System.Drawing.Size(140, 22);
            this.mniFileSaveAs.Text = "Save As";
            this.mniFileSaveAs.Click += new System.EventHandler(this.MmniFileSaveAs_Click);
            // 
            // mniFileSave
            // 
            this.mniFileSave.Name = "mniFileSave";
            this.mniFileSave.Size = new System.Drawing.Size(140, 22);
            this.mniFileSave.Text = "Save";
            this.mniFileSave.Click += new System.EventHandler(this.MmniFileSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // mniFilePageSetup
            // 
            this.mniFilePageSetup.Name = "mniFilePageSetup";
            this.mniFilePageSetup.Size = new System.Drawing.Size(140, 22);
            this.mniFilePageSetup.Text = "Page Setup";
            this.mniFilePageSetup.Click += new System.EventHandler(this.MmniFilePageSetup_Click);
            // 
            // mniFilePreview
            // 
            this.mniFilePreview.Name = "mniFilePreview";
            this.mniFilePreview.Size = new System.Drawing.Size(140, 22);
            this.mniFilePreview.Text = "Preview";
            this.mniFilePreview.Click += new System.EventHandler(this.mniFilePreview_Click);
            // 
            // mniFilePrint
            // 
            this.mniFilePrint.Name = "mniFilePrint";
            this.mniFilePrint.Size = new System.Drawing.Size(140, 22);
            this.mniFilePrint.Text = "Print";
            this.mniFilePrint.Click += new System.EventHandler(this.MmniFilePrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            // 
            // mniFileExit
            // 
            this.mniFileExit.Name = "mniFileExit";
            this.mniFileExit.Size = new System.Drawing.Size(140, 22);
            this.mniFileExit.Text = "Exit";
            this.mniFileExit.Click += new System.EventHandler(this.MmniFileExit_Click);
            // 
            // dlgPageSetup
            // 
            this.dlgPageSetup.EnableMetric = true;
            // 
            // prdPrintDocument
            // 
            this.prdPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.MprdPrintDocument_PrintPage);
            this.prdPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.MprdPrintDocument_BeginPrint);
            // 
            // dlgPrintPreview
            // 
            this.dlgPrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.dlgPrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.dlgPrintPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgPrintPreview.Enabled = true;
            this.dlgPrintPreview.Icon = ((System.Drawing.Icon) (resources.GetObject("dlgPrintPreview.Icon")));
            this.dlgPrintPreview.Name = "dlgPrintPreview";
            this.dlgPrintPreview.ShowIcon = false;
            this.dlgPrintPreview.Visible = false;
            // 
            // ertbDoc
            // 
            this.ertbDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ertbDoc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.ertbDoc.Location = new System.Drawing.Point(0, 24);
            this.ertbDoc.Name = "ertbDoc";
            this.ertbDoc.Size = new System.Drawing.Size(642, 842);
            this.ertbDoc.TabIndex = 2;
            this.ertbDoc.Text = "";
            // 
            // dlgPrintDialog
            // 
            this.dlgPrintDialog.UseEXDialog = true;
            // 
            // CTextWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 866);
            this.Controls.Add(this.ertbDoc);
            this.Controls.Add(this.mnuText);
            this.MainMenuStrip = this.mnuText;
            this.Name = "CTextWnd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TextWnd";
            this.mnuText.ResumeLayout(false);
            this.mnuText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
