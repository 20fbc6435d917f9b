// Stands in for Dalrilia.Update.UpdateInfo, part of the maker's update client, which can't be
// had: the position of each item in the list Update.getUpdateInfo returns. The real order is
// unknown; src only uses the names.
namespace Dalrilia.Update
{
    public enum UpdateInfo
    {
        VERSION,
        PATCH,
        FILESIZE,
    }
}
