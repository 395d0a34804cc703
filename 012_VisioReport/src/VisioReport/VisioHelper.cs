/*
 * Converts between Visio paper size values and a compact index from 0 to 11, and back. The two
 * switch statements list the same twelve sizes in the same order, so for each of them
 * IndexToPaperSize(PaperSizeToIndex(size)) returns size. Any value outside the list maps to 0 in
 * both directions, which is also what UnknownPaperSizeIndex and UnknownPaperSize return.
 */
using Visio = Microsoft.Office.Interop.Visio;

namespace VisioReport
{
    public class VisioHelper
    {
        #region Public methods

        /// <summary>
        /// Convert paper size to small internal paper size
        /// </summary>
        /// <param name="paper_size">Paper size in units of Visio.</param>
        /// <returns>Internal index of paper size.</returns>
        public static int PaperSizeToIndex(int paper_size)
        {
            // Casting an int to an enum never fails in C#, so values that are not a named paper
            // size simply fall through to the default branch.
            switch ((Visio.VisPaperSizes)paper_size)
            {
                case Visio.VisPaperSizes.visPaperSizeLetter:
                    // Index order matters: IndexToPaperSize below must use the same numbers, and a
                    // new size needs a case in both switches.
                    return 0;
                case Visio.VisPaperSizes.visPaperSizeLegal:
                    return 1;
                case Visio.VisPaperSizes.visPaperSizeA3:
                    return 2;
                case Visio.VisPaperSizes.visPaperSizeA4:
                    return 3;
                case Visio.VisPaperSizes.visPaperSizeA5:
                    return 4;
                case Visio.VisPaperSizes.visPaperSizeB4:
                    return 5;
                case Visio.VisPaperSizes.visPaperSizeB5:
                    return 6;
                case Visio.VisPaperSizes.visPaperSizeFolio:
                    return 7;
                case Visio.VisPaperSizes.visPaperSizeNote:
                    return 8;
                case Visio.VisPaperSizes.visPaperSizeC:
                    return 9;
                case Visio.VisPaperSizes.visPaperSizeD:
                    return 10;
                case Visio.VisPaperSizes.visPaperSizeE:
                    return 11;
                // Unknown sizes share index 0 with Letter, so converting back gives Letter, not
                // the unknown size 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts index of paper size into paper size in units of Visio
        /// </summary>
        /// <param name="index">Internal index of paper size.</param>
        /// <returns>Paper size in units of Visio.</returns>
        public static int IndexToPaperSize(int index)
        {
            // Starts at 0, the value UnknownPaperSize returns; the default branch below keeps it
            // for indexes outside 0 to 11, such as -1 or 12.
            int result = 0;
            // Each case is the inverse of the matching case in PaperSizeToIndex; for example,
            // index 3 gives the A4 value and A4 gives back 3.
            switch (index)
            {
                case 0:
                    result = (int)Visio.VisPaperSizes.visPaperSizeLetter;
                    break;
                case 1:
                    result = (int)Visio.VisPaperSizes.visPaperSizeLegal;
                    break;
                case 2:
                    result = (int)Visio.VisPaperSizes.visPaperSizeA3;
                    break;
                case 3:
                    result = (int)Visio.VisPaperSizes.visPaperSizeA4;
                    break;
                case 4:
                    result = (int)Visio.VisPaperSizes.visPaperSizeA5;
                    break;
                case 5:
                    result = (int)Visio.VisPaperSizes.visPaperSizeB4;
                    break;
                case 6:
                    result = (int)Visio.VisPaperSizes.visPaperSizeB5;
                    break;
                case 7:
                    result = (int)Visio.VisPaperSizes.visPaperSizeFolio;
                    break;
                case 8:
                    result = (int)Visio.VisPaperSizes.visPaperSizeNote;
                    break;
                case 9:
                    result = (int)Visio.VisPaperSizes.visPaperSizeC;
                    break;
                case 10:
                    result = (int)Visio.VisPaperSizes.visPaperSizeD;
                    break;
                case 11:
                    result = (int)Visio.VisPaperSizes.visPaperSizeE;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// String index of unknown paper size
        /// </summary>
        public static int UnknownPaperSizeIndex { get { return 0; } }

        /// <summary>
        /// Unknown paper size
        /// </summary>
        public static int UnknownPaperSize { get { return 0; } }

        #endregion

    }
}
