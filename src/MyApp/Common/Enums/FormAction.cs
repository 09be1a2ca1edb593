/*
 * Form mode: creating, modifying or cloning a record.
 */
namespace MyApp.Common.Enums
{
    public enum FormAction
    {
        Create,
        Modify,
        Clone
    }
}
