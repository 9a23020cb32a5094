/*
 * Analytics contract: register, set session parameters and the user id, and track screen views and
 * actions, with or without a value.
 */
namespace CalnoTec.Core.Services.Abstract
{
	public interface IAnalyticsService
	{
        void Register();
        void SetSessionParam(Constants.AnalyticsCustomDimensions paramIndex, string param);
        void SetUserId(string userId);
        void ClearUserId();
		void TrackScreenView(string screenName);
		void TrackAction(string categoryName, string actionName);
		void TrackAction(string categoryName, string actionName, string value);
	}
}
