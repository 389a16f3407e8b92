/*
 * Holds one file or folder entry as read-only values set once in the constructor: its id, name,
 * parent id, size, optional modified time and metadata.
 */
using System;
using Common.Core;

namespace App.Collections {
    /// <summary>
    /// One entry of a storage listing, a file or a folder.
    /// </summary>
    public class StorageItem {
        public StorageItem(string id, string name, bool isFolder, string parentId, long size, DateTime? modified, ItemMetadata metadata) {
            Id = id;
            Name = name;
            IsFolder = isFolder;
            ParentId = parentId;
            Size = size;
            Modified = modified;
            Metadata = metadata;
        }

        public string Id { get; }
        public string Name { get; }
        public bool IsFolder { get; }
        public string ParentId { get; }
        public long Size { get; }
        public DateTime? Modified { get; }
        public ItemMetadata Metadata { get; }

        /// <summary>
        /// Derived classes may override this; here it is simply the opposite of IsFolder.
        /// </summary>
        public virtual bool IsFile => !IsFolder;
    }
}
