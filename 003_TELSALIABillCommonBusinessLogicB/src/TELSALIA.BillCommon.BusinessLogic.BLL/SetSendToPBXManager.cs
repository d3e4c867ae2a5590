/*
 * Declares a public class with no members, so its instances hold no state and do nothing.
 */
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class SetSendToPBXManager
    {
    }
}
