/*
 * Accepts card numbers made of one or more ASCII digits, of any length.
 */
using FluentValidation;

namespace Plugin.Sdk.Wpf.Validators;

public sealed class CardNumberValidator : AbstractValidator<string>
{
    public CardNumberValidator() => RuleFor(card => card).Matches(@"^[0-9]+$");
}
