/// <summary>
/// Key strings for parsing payment package data: package name, base and regular amounts for two
/// currencies, bonus percent, custom, additional price and currency, and item id, type, value,
/// amount, data and metadata. As const fields, their values are compiled into referencing code.
/// </summary>
public static class PaymentPackageParsingConstants
{
    public const string PackageName = "packageName";
    public const string Currency1 = "currency1";
    public const string Currency1Regular = "currency1_regular";
    public const string Currency2 = "currency2";
    public const string Currency2Regular = "currency2_regular";
    public const string BonusInPercent = "bonusInPercent";
    public const string Custom = "custom";
    public const string ID = "id";
    public const string Value = "value";
    public const string Amount = "amount";
    public const string Data = "data";
    public const string Additional = "additional";
    public const string AdditionalPrice = "price";
    public const string AdditionalCurrency = "currency";
    public const string ItemType = "itemType";
    public const string MetaData = "metaData";
    public const string Item = "item";
    public const string Type = "type";
}
