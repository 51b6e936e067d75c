/*
 * Number bases, each member's value being its radix.
 */
using System;

namespace CustomizeExtention
{
    /// <summary>
    /// Define Enum Type.
    /// </summary>
    public enum NumStyle
    {
        Decimal = 10,
        Octal = 8,
        Binary = 2,
        Hex = 16,
        /// <summary>
        /// HEX, X2 and Hex_Upper all equal Hex, so these four names compare as the same value.
        /// </summary>
        HEX = 16,
        X2 = 16,
        Hex_Upper = 16
    }
}
