namespace Consortium.Client.Core
{
	/// <summary>
	/// Start-up hook found in the scanned assemblies. InitialiseFirst runs before the framework's
	/// own registrations, InitialiseLast after them.
	/// </summary>
	public interface IConsortiumSetup
	{
		void InitialiseFirst();
		void InitialiseLast();
	}
}
