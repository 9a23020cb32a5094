/*
 * Lists the outcomes of a store change: successful, unsuccessful or cancelled.
 */
using PELDAVIK.WFM.API;
using CalnoTec.Core.Common;
using CalnoTec.Core.Sortable;

namespace CalnoTec.Core.ViewModels
{
	public enum ChangeStoreOperationResult
	{
		Successful,
		Unsuccessful,
		Cancelled,
	}
}
