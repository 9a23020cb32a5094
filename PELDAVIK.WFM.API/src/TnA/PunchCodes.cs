namespace PELDAVIK.WFM.API.TnA
{
    /// <summary>
    /// The explicit values 0 to 4 fix the mapping for anything that stores or sends these numbers.
    /// </summary>
    public enum PunchCodes
    {
        Shift = 0,
        Job = 1,
        Break = 2,
        Meal = 3,
        Unknown = 4,

        // The names the manager's punch edit (014) uses for the same codes.
        ShiftStart = Shift,
        JobChangeStart = Job,
        BreakStart = Break,
        MealStart = Meal,
        Other = Unknown
    }
}
