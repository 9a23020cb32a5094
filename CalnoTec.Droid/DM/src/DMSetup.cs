/*
 * Setup hook for the DM Android layer that registers the DM currency converter late in
 * initialisation and leaves the early phase empty.
 */
using Consortium.Client.Core;

using TinyIoC;

using CalnoTec.Core.DM.Converters;

namespace CalnoTec.Droid.DM
{
	public class DMSetup : IConsortiumSetup
	{
		public DMSetup ()
		{
		}

        public void InitialiseFirst()
        {

        }

		public void InitialiseLast()
		{
			IBindingConverterRegistry registry = TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>();

			// Bindings look the converter up by this exact name, so renaming it breaks them.
			registry.AddValueConverter("DMDecimalToCurrency", new DMDecimalToCurrencyConverter());
		}
	}
}
