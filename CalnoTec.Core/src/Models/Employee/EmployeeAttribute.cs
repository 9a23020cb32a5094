/*
 * Holds an attribute's code, name and numeric ID, and gives it value equality: two instances are
 * equal when all three values match, and equal instances hash alike.
 */
using System;

namespace CalnoTec.Core.Models.Employee
{
    public class EmployeeAttribute
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public int ID { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            EmployeeAttribute other = (EmployeeAttribute)obj;
            // Code and Name are dereferenced directly, so both must be set on this instance before
            // comparing.
            return Code.Equals(other.Code)
                && Name.Equals(other.Name)
                && ID == other.ID;
        }

        public override int GetHashCode()
        {
            return 37 * (Code.GetHashCode() + Name.GetHashCode() + ID.GetHashCode());
        }
    }
}
