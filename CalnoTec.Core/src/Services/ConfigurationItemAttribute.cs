using System;

namespace CalnoTec.Core.Services
{
	/// <summary>
  /// Attribute for configuration items. Indicates the name of the configuration item for a given configuration property.
  /// </summary>
  public class ConfigurationItemAttribute : Attribute
  {
    public ConfigurationItemAttribute(string name)
    {
      // Stored without any check, so null or empty names are accepted.
      Name = name;
    }
    public string Name { get; set; }
  }
}
