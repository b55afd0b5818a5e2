/*
 * Two-value outcome that CalcData reads from a calculation reply's status field.
 */
namespace Clients.SailPlay.Enums;

public enum ResponseStatus
{
    Ok,
    Error
}
