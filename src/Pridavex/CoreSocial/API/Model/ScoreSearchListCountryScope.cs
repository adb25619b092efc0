/*
 * Narrows a score list by nationality or region, or not at all.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ScoreSearchListCountryScope
    {
        None,
        
        Nationality,
        
        Region,
    }
}
