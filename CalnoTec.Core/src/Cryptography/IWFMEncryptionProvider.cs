/*
 * Extends Akavache's encryption provider contract with a settable Rx scheduler.
 */
using System.Reactive.Concurrency;
using Akavache;

namespace CalnoTec.Core.Cryptography
{
    public interface IWFMEncryptionProvider : IEncryptionProvider
    {
        IScheduler Scheduler { get; set; }
    }
}
