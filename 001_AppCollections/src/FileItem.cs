/*
 * Storage item type that always reports itself as a file.
 */
using System;
using System.IO;
using Common.Core;
using TagLib;
using File = TagLib.File;

namespace App.Collections {
    public sealed class FileItem : StorageItem {
        /// <summary>
        /// Only this assembly can construct it; false goes to the base's third argument.
        /// </summary>
        internal FileItem(string id, string name, string parentId, long size, DateTime? modified, ItemMetadata metadata) : base(id, name, false, parentId, size, modified, metadata) {
        }

        public override Boolean IsFile => true;
    }
}
