/*
 * Accepts +7, 7 or 8 followed by exactly ten digits.
 */
using FluentValidation;

namespace Plugin.Sdk.Wpf.Validators;

public sealed class PhoneValidator : AbstractValidator<string>
{
    public PhoneValidator() => RuleFor(phone => phone).Matches(@"^(\+7|7|8)[0-9]{10}$");
}
