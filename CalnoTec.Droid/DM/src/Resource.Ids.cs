#pragma warning disable 1591

namespace CalnoTec.Droid.DM
{
	// The layouts and ids of the DM screens, in the style of the generated designer beside this file.
	// ManagerKPIOverviewView and kpitable are the MGR project's (014) and carry the values of its designer.
	public partial class Resource
	{
		static Resource()
		{
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Id
		{
			// aapt resource value: 0x7f7e402d
			public static int kpitable = 2138980397;
			
			static Id()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			// aapt resource value: 0x7f7c0000
			public static int KPIRegionOverviewView = 2138832896;
			
			// aapt resource value: 0x7f7e501d
			public static int ManagerKPIOverviewView = 2138984477;
			
			static Layout()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
	}
}
#pragma warning restore 1591
