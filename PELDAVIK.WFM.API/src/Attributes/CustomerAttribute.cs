/*
 * Tags a class with a CustomerType; AllowMultiple lets one class carry several tags, one for each
 * customer.
 */
using System;
using PELDAVIK.WFM.API.Enums;


namespace PELDAVIK.WFM.API.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    public class CustomerAttribute : Attribute
    {
        public CustomerType Customer { get; set; }

        public CustomerAttribute(CustomerType customer)
        {
            Customer = customer;
        }
    }
}
