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
    
    public bool Card(string cardNumber, string rangeCountChar)
    {
        var converter = rangeCountChar?.Split('-');
        var minLength = converter is { Length: > 1 }
            ? converter[0].ToInt(CultureInfo.CurrentCulture) : 0;
        
        if (converter != null)
        {
            var maxLength = converter is { Length: > 1 } range
                ? range[1].ToInt(CultureInfo.CurrentCulture)
                : converter[0].ToInt(CultureInfo.CurrentCulture);
        
            return new CardNumberRangeValidator(minLength, maxLength).Validate(cardNumber).IsValid;
        }
        
        return false;
    }
}
