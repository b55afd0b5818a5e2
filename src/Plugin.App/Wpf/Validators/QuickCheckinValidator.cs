/*
 * Accepts codes made only of Unicode letters and ASCII digits, so "ab 12" fails.
 */
using FluentValidation;

namespace Plugin.App.Wpf.Validators;

public sealed class QuickCheckinValidator : AbstractValidator<string>
{
    public QuickCheckinValidator() => RuleFor(code => code).Matches(@"^[\p{L}0-9]+$");
}
