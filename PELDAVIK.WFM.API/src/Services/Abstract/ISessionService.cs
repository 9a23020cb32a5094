namespace PELDAVIK.WFM.API.Services.Abstract
{
    /// <summary>
    /// The signed-in session as the API services see it; CalnoTec.Core names it, no member is
    /// used yet.
    /// </summary>
    public interface ISessionService
    {
    }
}
