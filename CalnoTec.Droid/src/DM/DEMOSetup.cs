/*
 * Implements the client setup interface; both initialisation hooks have empty bodies and do
 * nothing.
 */
namespace CalnoTec.Droid.DM
{
	public class DEMOSetup : Consortium.Client.Core.IConsortiumSetup
	{
		public void InitialiseFirst()
		{

		}

		public void InitialiseLast()
		{

		}
	}
}
