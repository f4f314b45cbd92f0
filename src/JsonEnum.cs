/// <summary>
/// Declares a one-member enumeration whose only value, LocalizationDataJson, has underlying value
/// zero.
/// </summary>
public enum JsonEnum
{
 LocalizationDataJson,
}
