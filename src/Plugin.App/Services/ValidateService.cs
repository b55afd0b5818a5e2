/*
 * Wraps FluentValidation validators behind IValidateService. Each call builds a new validator and
 * reports only whether the input is valid.
 */
using System;
using System.Globalization;
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Results;
using Plugin.App.Extensions;
using Plugin.App.Interfaces;
using Plugin.App.Wpf.Validators;
using Plugin.Sdk.Extensions;
using Plugin.Sdk.Wpf.Validators;

namespace Plugin.App.Services;
/// <inheritdoc/>
public class ValidateService : IValidateService
{
		/// <inheritdoc/>
		public bool QuickCheckin(string scannedCode) => new QuickCheckinValidator().Validate(scannedCode).IsValid;

		/// <inheritdoc/>
		public bool Phone(string phoneNumber) => new PhoneValidator().Validate(phoneNumber).IsValid;

    /// <inheritdoc/>
    public bool Card(string cardNumber) => new CardNumberValidator().Validate(cardNumber).IsValid;
    
    /// <summary>
    /// Reads rangeCountChar as "min-max". For example, "8-16" gives min 8 and max 16, "12" gives
    /// min 0 and max 12, and null returns false without validating.
    /// </summary>
    public bool Card(string cardNumber, string rangeCountChar)
    {
        var lengths = rangeCountChar?.Split('-');
        // The minimum is taken only when the text has a dash. With a single number it stays 0.
        var minLength = lengths is { Length: > 1 }
            ? lengths[0].ToInt(CultureInfo.CurrentCulture) : 0;
        
        if (lengths != null)
        {
            // With no dash, that single number becomes the maximum.
            var maxLength = lengths.Length > 1
                ? lengths[1].ToInt(CultureInfo.CurrentCulture)
                : lengths[0].ToInt(CultureInfo.CurrentCulture);
        
            return new CardNumberRangeValidator(minLength, maxLength).Validate(cardNumber).IsValid;
        }
        
        return false;
    }
}
