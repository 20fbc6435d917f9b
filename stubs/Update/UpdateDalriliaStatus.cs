// Stands in for Dalrilia.Update.UpdateDalriliaStatus, part of the maker's update client, which
// can't be had: the outcome of SoftwareMaintenance.CheckForUpdate, returned as int. The real
// values are unknown. CheckForUpdate also returns a bare 0 when it did not check (not logged in,
// not due yet, release page opened), so these start at 1 to keep that 0 apart from every status.
namespace Dalrilia.Update
{
    public enum UpdateDalriliaStatus
    {
        NEW_VERSION = 1,
        INSTALLING_UPDATE,
        UP_TO_DATE,
        NO_CONNECTION,
    }
}
