/*
 * Declares the version in four forms (raw, typed, major number and string) alongside an
 * asynchronous fetch that takes a client.
 */
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IJDAVersionService
    {
        string RawVersion { get; }
        PELDAVIKVersion Version { get; }
        int MajorVersion { get; }
        string VersionString { get; }

        Task FetchVersionInformation(ISiestaClient client);
    }
}
