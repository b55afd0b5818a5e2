/*
 * Table-driven check of ValidateService. Each row gives a rule, a value and the expected answer.
 * Rows for phone, card and checkin go to Phone, Card and QuickCheckin; any other rule, null
 * included, goes to the Card overload that takes the rule as its second argument.
 */
using Plugin.App.Services;
using Xunit;

namespace Plugin.App.Tests;

public class ValidateServiceTests
{
    private readonly ValidateService _validate = new();

    [Theory]
    [InlineData("phone", "+79991234567", true)]
    [InlineData("phone", "89991234567", true)]
    [InlineData("phone", "79991234567", true)]
    [InlineData("phone", "99991234567", false)]
    [InlineData("phone", "", false)]
    [InlineData("card", "0123456789", true)]
    [InlineData("card", "12a4", false)]
    [InlineData("card", "", false)]
    [InlineData("4-6", "12345", true)]
    [InlineData("4-6", "123", false)]
    [InlineData("4-6", "1234567", false)]
    [InlineData("6", "1234567", false)]
    [InlineData(null, "12345", false)]
    [InlineData("checkin", "Гость7", true)]
    [InlineData("checkin", "ab-12", false)]
    [InlineData("checkin", "", false)]
    public void AnswersByTheRules(string rule, string value, bool valid)
        => Assert.Equal(valid, rule switch
        {
            "phone" => _validate.Phone(value),
            "card" => _validate.Card(value),
            "checkin" => _validate.QuickCheckin(value),
            _ => _validate.Card(value, rule)
        });
}
