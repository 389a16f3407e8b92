/*
 * Exposes a name and an active flag for an item.
 */
namespace App.Collections {
    public interface INamedItem {
        string Name { get; }
        bool IsActive { get; }
    }
}
