/*
 * Wraps a list of accrual records; the constructor leaves Accruals null.
 */
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Employee.Models
{
    public class HolidayAccrual
    {
        public List<AccrualRecord> Accruals { get; set; }

        public HolidayAccrual()
        {
            
        }
    }
}
