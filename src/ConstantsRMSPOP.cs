/*
 * Shared constants; apostrophe is the XML character entity for a single quote.
 */
namespace MELDADEX.RMSPOP.Common
{
    public class ConstantsRMSPOP
    {
        public const string apostrophe = "&apos;";

        public ConstantsRMSPOP()
        {
        }
    }
}
