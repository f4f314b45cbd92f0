/// <summary>
/// Declares a one-member enumeration whose sole value, LocalizationDataJson, has underlying value
/// zero.
/// </summary>
public enum LocalizationDataJsonEnum
{
 LocalizationDataJson,
}
