// Stand-in for outside code: the printable rich text box that the report window (CTextWnd) was
// built with is not served by any package registry. This small replacement, written from its
// callers, is a plain RichTextBox that adds the one member CTextWnd calls besides RichTextBox's
// own: Print, which draws the report's text page by page. It draws plain text in the control's
// font (no pictures, no per-run fonts).
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ExtendedRichTextBox
{
    /// <summary> RichTextBox that can print its text over several pages </summary>
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>
        /// Draws on e.Graphics, inside e.MarginBounds, as much of the text from iCharFrom to
        /// iCharTo as fits on the page, line by line with long lines wrapped at a blank. Returns
        /// the index of the first character not drawn, or iCharTo when all is drawn.
        /// </summary>
        public int Print(int iCharFrom, int iCharTo, PrintPageEventArgs e)
        {
            Rectangle rcPage = e.MarginBounds;
            string sText = this.Text;
            int iEnd = Math.Min(iCharTo, sText.Length);
            StringFormat oFormat = new StringFormat(StringFormat.GenericTypographic);
            oFormat.SetTabStops(0, new float[] { 70 });

            // The page is drawn on a 200 dpi bitmap measured in hundredths of an inch, as the page
            // is, and the bitmap on the page: Mono's printer graphics place and size text 100/72
            // times too large, while pictures come out right.
            Bitmap bmpPage = new Bitmap(rcPage.Width * 2, rcPage.Height * 2);
            bmpPage.SetResolution(200, 200);
            using (bmpPage)
            using (Graphics grf = Graphics.FromImage(bmpPage))
            {
                grf.PageUnit = GraphicsUnit.Display;
                grf.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                grf.Clear(Color.White);
                float fLineHeight = this.Font.GetHeight(grf);

                int i = iCharFrom;
                float fY = 0;
                // The first line of a page is always drawn, so a page lower than a line still moves on.
                while (i < iEnd && (fY == 0 || fY + fLineHeight <= rcPage.Height))
                {
                    int iLineEnd = sText.IndexOf('\n', i, iEnd - i);
                    if (iLineEnd < 0)
                        iLineEnd = iEnd;
                    int iCount = MGetFittingLength(grf, sText, i, iLineEnd, oFormat, rcPage.Width);
                    grf.DrawString(sText.Substring(i, iCount), this.Font, Brushes.Black, 0, fY, oFormat);
                    i += iCount;
                    if (i == iLineEnd && i < iEnd)
                        i++;
                    fY += fLineHeight;
                }
                e.Graphics.DrawImage(bmpPage, rcPage);
                return i >= iEnd ? iCharTo : i;
            }
        }

        /// <summary>
        /// Number of characters from iFrom on, at most up to iTo, that fit in fWidth; a wrapped
        /// line ends after its last blank when it has one, and holds one character at least.
        /// </summary>
        private int MGetFittingLength(Graphics grf, string sText, int iFrom, int iTo, StringFormat oFormat, float fWidth)
        {
            int iAll = iTo - iFrom;
            if (iAll == 0 || MGetWidth(grf, sText.Substring(iFrom, iAll), oFormat) <= fWidth)
                return iAll;

            int iLow = 1;
            int iHigh = iAll - 1;
            while (iLow < iHigh)
            {
                int iMid = (iLow + iHigh + 1) / 2;
                if (MGetWidth(grf, sText.Substring(iFrom, iMid), oFormat) <= fWidth)
                    iLow = iMid;
                else
                    iHigh = iMid - 1;
            }
            int iBlank = sText.LastIndexOf(' ', iFrom + iLow - 1, iLow);
            return iBlank > iFrom ? iBlank - iFrom + 1 : iLow;
        }

        private float MGetWidth(Graphics grf, string sText, StringFormat oFormat)
        {
            return grf.MeasureString(sText, this.Font, PointF.Empty, oFormat).Width;
        }
    }
}
