/*
 * Outcome of a download: it either succeeded or failed.
 */
namespace Calratec
{
    public enum EDownLoadResult
    {
        OK,
        Failed,
    }
}
