/*
 * Defines shared message fields and a generic subclass that adds a typed data payload.
 */
namespace WFMPlus.API
{
    public abstract class WFMMessageBase
    {
        public string Messages { get; set; }

        public bool Success { get; set; }
        
        public int? NumOfItemsOverAllPages { get; set; }
    }

    public class WFMMessage<T> : WFMMessageBase
    {
        public T data { get; set; }
    }
}
