namespace CalnoTec.Core.ESS.Configuration
{
    /// <summary>
    /// A setting the scheduling server holds: its name and the module whose features carry it.
    /// </summary>
    public class PELDAVIKConfigurationItem
    {
        public string ConfigName { get; private set; }
        public PELDAVIKConfigurationItemModule Module { get; private set; }

        public PELDAVIKConfigurationItem(string configName, PELDAVIKConfigurationItemModule module)
        {
            ConfigName = configName;
            Module = module;
        }
    }
}
