/*
 * Defines five named skin variants as an enumeration.
 */
using UnityEngine;

public enum SkinType
{
    /// <summary>
    /// Numbering starts at one, so NIGHT is 2 and UNDERWATER is 5, and zero matches no member.
    /// </summary>
    DAY = 1,
    NIGHT,
    NEON,
    NOTEBOOK,
    UNDERWATER,
}
