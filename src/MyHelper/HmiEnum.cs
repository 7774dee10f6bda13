namespace MyHelper
{
    /// <summary>
    /// Declares no members, and nothing in the shown code refers to it.
    /// </summary>
    class HmiEnum
    {
    }
}
