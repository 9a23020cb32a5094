/*
 * Contract for the app session. It exposes a Siesta client, the session data and the signed-in
 * user's name and id. It also looks up modules by type or id, has events for a site beginning and
 * ending, fetches a UTC time asynchronously and attempts a username/password sign-in.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using System;
using System.Threading.Tasks;
using CalnoTec.Core.App;

namespace CalnoTec.Core
{
    public interface IJDASessionService : Consortium.App.Core.IAppSession
    {
        ISiestaClient Client { get; }

        PELDAVIKSessionData SessionData { get; }

        String Username { get; }

        String UserFullName { get; }

        String UserUID { get; }

        T GetModule<T>() where T : Consortium.App.Core.IAppModule;

        SiteManagerFunctionModule GetModuleById(string id);

        event EventHandler SiteBegin;

        event EventHandler<bool> SiteEnd;

        Task<DateTime> GetJDAUTCTime();

        IJDAVersionService PELDAVIKVersionService { get; }

        Task<Consortium.App.Core.SignInResult> AttemptSignIn(string username, string password);
    }
}
