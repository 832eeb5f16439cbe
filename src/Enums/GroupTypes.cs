/*
 * Group kinds with power-of-two values, so several can be combined bitwise.
 */
namespace DocExp.Enums
{
    public enum GroupTypes
    {
        Drive = 1,
        Folder = 2,
        FolderUp = 4,
        File = 8
    }
}
