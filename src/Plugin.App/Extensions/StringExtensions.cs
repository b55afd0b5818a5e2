/*
 * Lenient integer parsing: ToInt returns 0 for null, non-numeric or out-of-range input, such as
 * "12a".
 */
using System;
using System.Globalization;

namespace Plugin.App.Extensions;

public static class StringExtensions
{
    public static int ToInt(this string value, IFormatProvider provider)
        => int.TryParse(value, NumberStyles.Integer, provider, out var result) ? result : 0;
}
