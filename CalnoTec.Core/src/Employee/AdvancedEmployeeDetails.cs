namespace CalnoTec.Core.Employee
{
    /// <summary>
    /// An employee's contact names as the profile screens edit them.
    /// </summary>
    public class AdvancedEmployeeDetails
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NickName { get; set; }
    }
}
