/*
 * Lists eight call event names with no explicit values, so they take 0 through 7 in declaration
 * order.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public enum CallTypeENUM
    {
        ALERT,
        RING,
        ANSWERED,
        ANSWER,
        HOLD,
        BYE,
        Incoming,
        Invite,
    }
}
