namespace MyHelper
{
    /// <summary>
    /// Declares no members, and nothing refers to it.
    /// </summary>
    class HmiEnum
    {
    }
}
