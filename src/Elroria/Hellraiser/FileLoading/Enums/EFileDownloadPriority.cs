/*
 * Download priorities from Low at 1 to High at 3, so default(EFileDownloadPriority) is the unnamed
 * value 0.
 */
namespace ElroRia.Hellraiser.FileLoading.Enums
{
    public enum EFileDownloadPriority {
        Low = 1,
        Medium = 2,
        High = 3
    }
}
