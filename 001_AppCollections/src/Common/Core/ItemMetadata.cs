namespace Common.Core {
    /// <summary>
    /// The metadata that a storage item carries.
    /// </summary>
    public class ItemMetadata {
    }
}
