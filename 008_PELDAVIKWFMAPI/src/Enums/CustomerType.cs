namespace PELDAVIK.WFM.API.Enums
{
    public enum CustomerType
    {
        /// <summary>
        /// Used with CustomerAttribute to tag classes per customer.
        /// </summary>
        PELDAVIK,
        Jalvavia,
        JalvaviaCanada,
        JalvaviaCaldemex,
        IxroZa,
        PRIDATRO,
        Drarario
    }
}
