/*
 * Contract of yes-or-no checks for check-in codes, phones and cards.
 */
namespace Plugin.App.Interfaces;

public interface IValidateService
{
    bool QuickCheckin(string scannedCode);

    bool Phone(string phoneNumber);

    bool Card(string cardNumber);
}
