namespace Consortium.Client.Core.Models
{
	/// <summary>
	/// Server generations that change what the client sends, numbered as the server versions they
	/// end at (PELDAVIK 2016.1 is version 3).
	/// </summary>
	public enum VersionSupportCategory
	{
		PELDAVIK2016_1 = 3
	}
}
