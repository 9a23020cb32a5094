namespace CalnoTec.Core.ESS.ClockManager.Utilities
{
    /// <summary>
    /// Locates a validation message: the state text (as ClockFunctionHelper.getFunctionString gives it) and the message index.
    /// </summary>
    public class LanguageItem
    {
        public string State { get; set; }
        public int StateId { get; set; }

        public LanguageItem()
        {
        }

        public LanguageItem(string state, int stateId)
        {
            State = state;
            StateId = stateId;
        }
    }
}
