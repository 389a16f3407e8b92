/*
 * A sealed list of StorageItem values that adds no members beyond List.
 */
using System.Collections.Generic;

namespace App.Collections {
    public sealed class FileItemList : List<StorageItem> {
        public FileItemList() { }
    }
}
