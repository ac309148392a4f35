/*
 * Names three kinds of contractor combo-box lists: qualification, rate type and trade type.
 */
namespace MyData.Components.Contact.Contractor
{
    public enum ContractorComboBoxType
    {
        Qualification,
        RateType,
        TradeType
    }
}
