using System;

namespace CalnoTec.Core.Models
{
    /// <summary>
    /// Interface that specifies an observable object that pushes updated notificationcounts
    /// </summary>
    public interface INotificationCountSource
    {
        /// <summary>
        /// Observable property that updates the notification count
        /// </summary>
        IObservable<int> NotificationCount { get; }
    }
}
