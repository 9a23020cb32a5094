/*
 * Login popup contract with settable shown flags and pre-login and post-login show calls; only the
 * post-login call is async.
 */
using PELDAVIK.WFM.API;
using System.Threading.Tasks;

namespace CalnoTec.Core.Services.Abstract
{
	public interface ILoginMessagePopupService
	{
		bool CanBeShown { get; set; }

		bool IsShown { get; set; }

		Task ShowPostLoginPopup();

		void ShowPreLoginPopup();
	}
}
