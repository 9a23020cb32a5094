// The services read the server version enum under these names as well; all of them are
// PELDAVIK.WFM.API.Enums.PELDAVIKVersion.
global using PELDAVIKVersion = PELDAVIK.WFM.API.Enums.PELDAVIKVersion;
global using PELDAVIKVersions = PELDAVIK.WFM.API.Enums.PELDAVIKVersion;
global using SupportedPELDAVIKVersions = PELDAVIK.WFM.API.Enums.PELDAVIKVersion;
global using PELDAVIKEmployeeVersion = PELDAVIK.WFM.API.Enums.PELDAVIKVersion;
