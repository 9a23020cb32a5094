/*
 * Read-only access to an employee's name parts and attribute suffix.
 */
namespace PELDAVIK.WFM.API
{
    public interface IEmployeeNameSource
    {
        string NickName { get; }
        string FirstName { get; }
        string LastName { get; }
        string AttributeSuffix { get; }
    }
}
