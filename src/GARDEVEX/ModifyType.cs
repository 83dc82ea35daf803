namespace GARDEVEX
{
    /// <summary>
    /// The change last made to a local block; a block marked Del is no longer listed.
    /// </summary>
    public enum ModifyType
    {
        Add,
        Modify,
        Del
    }
}
