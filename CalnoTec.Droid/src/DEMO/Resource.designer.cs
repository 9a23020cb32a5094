#pragma warning disable 1591

namespace CalnoTec.Droid.DEMO
{
	// The DEMO screens' layouts and ids (016's Resources folder), in the style of the generated designers.
	public partial class Resource
	{
		static Resource()
		{
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Id
		{
			// aapt resource value: 0x7f7b1000
			public static int detailPanel = 2138771456;
			
			// aapt resource value: 0x7f7b1001
			public static int workitems = 2138771457;
			
			// aapt resource value: 0x7f7b1002
			public static int workitemtitle = 2138771458;
			
			// aapt resource value: 0x7f7b1003
			public static int workitemstatus = 2138771459;
			
			// aapt resource value: 0x7f7b1004
			public static int workitemdescription = 2138771460;
			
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
			// aapt resource value: 0x7f7b0000
			public static int MasterView = 2138767360;
			
			// aapt resource value: 0x7f7b0001
			public static int WorkItemDetailView = 2138767361;
			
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
