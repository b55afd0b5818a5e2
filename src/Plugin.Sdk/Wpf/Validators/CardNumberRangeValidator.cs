/*
 * Accepts digit-only card numbers whose length lies within minLength to maxLength inclusive, so a
 * range of 4 to 6 accepts "1234".
 */
using FluentValidation;

namespace Plugin.Sdk.Wpf.Validators;

public sealed class CardNumberRangeValidator : AbstractValidator<string>
{
    public CardNumberRangeValidator(int minLength, int maxLength)
        => RuleFor(card => card).Matches(@"^[0-9]+$").Length(minLength, maxLength);
}
