/*
 * Declares terms of use handling: the current terms and their HTML text, asynchronous state
 * loading, and per-user checks for showing the terms, recording acceptance and clearing accepted
 * state.
 */
using System.Threading.Tasks;
using CalnoTec.Core.Models;

namespace CalnoTec.Core.Services.Abstract
{
    public interface ITermsOfUseService
    {
		TermsOfUseItem CurrentToS { get; }

	    string HTMLToSString { get; }

		Task LoadStateAsync();
	    void ClearAcceptedState();
	    bool ShouldShowToS(string userID);
		void MarkUserAsAccepted(string userID);
    }
}
