/*
 * Names the two modules a configuration item can belong to: ESS and SiteMgr.
 */
namespace CalnoTec.Core.ESS.Configuration
{
    public enum PELDAVIKConfigurationItemModule
    {
        ESS,
        SiteMgr
    }
}
