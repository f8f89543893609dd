/*
 * Declares a helper class whose constructor does nothing.
 */
namespace ValtaRa
{
    public class SteamworksHelper
    {
        public SteamworksHelper(){}
    }
}
