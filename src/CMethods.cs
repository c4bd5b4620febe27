using System;
using System.IO;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace IBridge
{
    /// <summary>
    /// Helpers shared by the windows and the calculations: project files, number input and the
    /// interpolation in the factor tables.
    /// </summary>
    public static class CMethods
    {
        #region Project file

        /// <summary> Writes the whole project to the file, replacing what it held </summary>
        public static void Serialize(string sPathAndFileName, CFile oFile)
        {
            using (FileStream oStream = new FileStream(sPathAndFileName, FileMode.Create))
            {
                BinaryFormatter oFormatter = new BinaryFormatter();
                oFormatter.Serialize(oStream, oFile);
            }
        }

        /// <summary>
        /// Reads a project written by Serialize; a file that is not a project throws.
        /// </summary>
        public static CFile Deserialize(string sPathAndFileName)
        {
            using (FileStream oStream = new FileStream(sPathAndFileName, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter oFormatter = new BinaryFormatter();
                return (CFile)oFormatter.Deserialize(oStream);
            }
        }

        /// <summary>
        /// Runs a write to a file. A file that can't be written (held by another program,
        /// read-only) gives the "Error saving file" message and false.
        /// </summary>
        public static bool STryWrite(Action oWrite)
        {
            try
            {
                oWrite();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show("Error saving file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        #endregion

        #region Numbers

        /// <summary>
        /// Checks a typed number before it is stored. The text is trimmed and a decimal comma
        /// becomes a point, so " 2,5 " comes back as "2.5". True for an empty text or a number.
        /// </summary>
        public static bool SIsNumber(ref string sText)
        {
            sText = sText.Trim().Replace(',', '.');
            if (sText == "")
                return true;
            float fValue;
            return float.TryParse(sText, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue);
        }

        /// <summary> Parses the text with the invariant culture </summary>
        public static float SStrToFlt(string sText)
        {
            return float.Parse(sText, CultureInfo.InvariantCulture);
        }

        /// <summary> Formats the value with the invariant culture, e.g. 1.23456 as "0.###" gives "1.235" </summary>
        public static string SFltToStr(float fValue, string sFormat)
        {
            return fValue.ToString(sFormat, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Interpolation

        /// <summary>
        /// Value at fX of the table afX (ascending) to afY, on the straight line between the two
        /// neighbouring points; at or beyond an end of the table, that end's value.
        /// </summary>
        public static float SGetFunctValue(ref float[] afX, ref float[] afY, float fX)
        {
            int iLast = afX.Length - 1;
            if (fX <= afX[0])
                return afY[0];
            if (fX >= afX[iLast])
                return afY[iLast];

            int i = 1;
            while (afX[i] < fX)
                i++;
            return afY[i - 1] + (afY[i] - afY[i - 1]) * (fX - afX[i - 1]) / (afX[i] - afX[i - 1]);
        }

        /// <summary>
        /// New vector whose elements lie on the straight lines from af1 at f1 to af2 at f2, read
        /// at f; e.g. the Lf = 6 and Lf = 32 rows read at Lf = 19 give their means.
        /// </summary>
        public static float[] STwoVectInterpol(ref float[] af1, ref float[] af2, float f1, float f2, float f)
        {
            float[] afResult = new float[af1.Length];
            for (int i = 0; i < af1.Length; i++)
                afResult[i] = af1[i] + (af2[i] - af1[i]) * (f - f1) / (f2 - f1);
            return afResult;
        }

        #endregion
    }
}
