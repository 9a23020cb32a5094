#pragma warning disable 1591

namespace CalnoTec.Droid.DM
{
	public partial class Resource
	{
		public partial class Styleable
		{
			private Styleable()
			{
			}
		}
		
		public partial class Xml
		{
			// aapt resource value: 0x7f0f0000
			public static int xamarin_essentials_fileprovider_file_paths = 2131689472;
			
			static Xml()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
