/*
 * Names four archive periods: daily, weekly, monthly and annually.
 */
namespace MELNOTOR.Log
{
    public enum ArchiveType
    {
        Daily,
        Weekly,
        Monthly,
        Annually
    }
}
