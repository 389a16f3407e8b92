/*
 * Checks the collection and label types: a file list holding files and folders, a name-keyed
 * collection that ignores case, its active-item search, and fallback labels.
 */
using System;
using App.Collections;
using Xunit;

namespace Tests
{
    public class AppCollectionsTests
    {
        /// <summary>
        /// Minimal INamedItem whose name and active flag are fixed at construction.
        /// </summary>
        private class Named : INamedItem
        {
            public Named(string name, bool isActive) { Name = name; IsActive = isActive; }
            public string Name { get; }
            public bool IsActive { get; }
        }

        [Fact]
        public void FileItemListHoldsFilesAndFolders()
        {
            var list = new FileItemList
            {
                new FileItem("1", "song.mp3", "0", 10, null, null),
                new StorageItem("0", "Music", true, null, 0, null, null)
            };
            Assert.True(list[0].IsFile);
            Assert.False(list[1].IsFile);
        }

        [Fact]
        public void NamedItemCollectionIgnoresLetterCase()
        {
            // Lookup by "HOME" finds the item added as "Home", and adding "home" throws as a
            // duplicate key.
            var collection = new NamedItemCollection<Named> { new Named("Home", false) };
            Assert.Same(collection[0], collection["HOME"]);
            Assert.Throws<ArgumentException>(() => collection.Add(new Named("home", true)));
        }

        [Fact]
        public void FindFirstMatchReturnsEarliestActiveItem()
        {
            var collection = new NamedItemCollection<Named> { new Named("a", false) };
            // Only an inactive item exists, so nothing matches; after b and c are added, b at
            // index 1 is the earliest active one.
            Assert.Null(collection.FindFirstMatch());
            collection.Add(new Named("b", true));
            collection.Add(new Named("c", true));
            Assert.Same(collection[1], collection.FindFirstMatch());
        }

        [Fact]
        public void FallbackLabelsShowGivenTextOrTheirOwn()
        {
            Assert.Equal("Unknown Artist", new UnknownArtist().ToString());
            // An empty string counts as no text, so the class label is shown.
            Assert.Equal("Unknown Composer", new UnknownComposer("").ToString());
            Assert.Equal("Unknown Genre", new UnknownGenre().ToString());
            Assert.Equal("Queen", new UnknownArtist("Queen").ToString());
        }
    }
}
