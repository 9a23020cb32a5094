/*
 * Names customers and other groupings as consecutive integers from zero, with one alias that
 * shares a value.
 */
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
        Drarario,
        General,
        DEFAULT,
        /// <summary>
        /// Alias of DEFAULT, both 8, so Group continues at 9.
        /// </summary>
        Default = DEFAULT,
        Group,
        Private,
        WFM,
        ESS,
        BrivoNor,
        EvveNex,
        Custom,
        CYNENIACustomer,
        JalvaviaCustom,
        ExpressCustom
    }
}
