namespace CalnoTec.Core.ESS.Configuration
{
    /// <summary>
    /// A setting looked up under its app configuration key, then on the server when PELDAVIKConfig is set,
    /// else its default.
    /// </summary>
    public class ESSConfigurationItem<T>
    {
        public string AppConfig { get; private set; }
        public T Default { get; private set; }
        public PELDAVIKConfigurationItem PELDAVIKConfig { get; private set; }

        public ESSConfigurationItem(string appConfig, T defaultValue, PELDAVIKConfigurationItem peldavikConfig = null)
        {
            AppConfig = appConfig;
            Default = defaultValue;
            PELDAVIKConfig = peldavikConfig;
        }
    }
}
