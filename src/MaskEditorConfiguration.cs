/*
 * Keeps two process-wide short settings in static fields, exposed through properties that read and
 * write them without checks.
 */
namespace MELDADEX.RMSPOP.Common
{
    class MaskEditorConfiguration
    {
        /// <summary>
        /// Both settings read as zero until a caller assigns them.
        /// </summary>
        private static short _matrix = 0;
        private static short _dimension = 0;
        public static short Matrix
        {
            get { return _matrix; }
            set { _matrix = value; }
        }
        public static short Dimension
        {
            get { return _dimension; }
            set { _dimension = value; }
        }
    }
}
