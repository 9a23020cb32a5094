/*
 * Carries one employee's personal details on top of the ESS request base: name parts, phones,
 * email, badge number, birth date, address, URI and notification entries. The only logic is a
 * read-only full name built from the name parts.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Newtonsoft.Json;
using Siesta;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Employee.Models
{    
    public class PELDAVIKEmployeeInfoByHomeSiteRequestV20182 : ESSRequestBody
    {
        public string ID { get; set; }

        public string WorkPhone { get; set; }

        public string NickName { get; set; }

        public string Suffix { get; set; }

        public List<PELDAVIKEmployeeInfoNotifications> Notifications { get; set; }

        public string LastName { get; set; }

        public DateTime? BirthDate { get; set; }

        public string HomePhone { get; set; }

        public string MiddleName { get; set; }

        public string CellPhone { get; set; }

        public string Email { get; set; }

        public string Uri { get; set; }

        public PELDAVIKEmployeeInfoAddress Address { get; set; }

        public string FirstName { get; set; }

        public string BadgeNumber { get; set; }

        /// <summary>
        /// JsonIgnore keeps this computed name out of the serialized JSON, so it is rebuilt from
        /// the stored parts on every read.
        /// </summary>
        [JsonIgnore]
        public string Fullname
        {
            get
            {
                // Middle name and suffix are added only when they hold non-whitespace text; e.g.
                // first "Ann", middle " ", last "Lee", suffix "Jr" yields "Ann Lee, Jr".
                var fullname = FirstName + " ";

                if (!string.IsNullOrWhiteSpace(MiddleName))
                    fullname += MiddleName + " ";

                fullname += LastName;

                if (!string.IsNullOrWhiteSpace(Suffix))
                    fullname += ", " + Suffix;

                return fullname;
            }
        }
    }
}
