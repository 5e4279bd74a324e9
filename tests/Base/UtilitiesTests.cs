/*
 * Tests assorted helpers: natural string sorting, filename sanitizing and temporary folders,
 * file-lock detection, the GridCollection layout, RangedDictionary with fixed keys,
 * PropertyComparer sorting, and wrapping exceptions for VB6 callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Telvovel.velraLor;
using Telvovel.velraLor.DataStructures;
using Xunit;

namespace Telvovel.Tests.Base
{
    public class UtilitiesTests
    {
        [Fact]
        public void NaturalSortOrdersDigitRunsByValue()
        {
            var names = new List<string> { "file10", "file2", "file1", "a" };
            names.Sort(new NaturalComparer());
            // Digit runs compare by value, so file2 sorts before file10.
            Assert.Equal(new[] { "a", "file1", "file2", "file10" }, names);

            // Runs too long for an int still order by value, whatever their lengths.
            names = new List<string> { "backup_20240102093000", "backup_20231231235959", "backup_999999999999", "backup_2" };
            names.Sort(new NaturalComparer());
            Assert.Equal(new[] { "backup_2", "backup_999999999999", "backup_20231231235959", "backup_20240102093000" }, names);
        }

        [Fact]
        public void FileNamesAreSanitizedAndFoldersCreated()
        {
            // Path separators, the null character and the non-ASCII é each become an underscore.
            Assert.Equal("a_b_c", FileUtilities.SanitizeFilename("a/b\0c"));
            Assert.Equal("x_y", FileUtilities.SanitizeFilename("x\u00e9y"));
            // The name is sanitized before it is joined to the folder.
            Assert.Equal(Path.Combine("dir", "a_b"), FileUtilities.SanitizeCombine("dir", "a/b"));

            var folder = FileUtilities.CreateTemporaryDirectory();
            try
            {
                Assert.True(Directory.Exists(folder));
                Assert.StartsWith("_velralor_", Path.GetFileName(folder));
                var file = Path.Combine(folder, "f.txt");
                File.WriteAllText(file, "x");
                Assert.False(FileUtilities.IsFileLocked(file));
                // Opening the file with FileShare.None holds an exclusive handle, which
                // IsFileLocked must report; a missing file throws rather than reporting as
                // unlocked.
                using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.True(FileUtilities.IsFileLocked(file));
                }
                Assert.Throws<ArgumentException>(() => FileUtilities.IsFileLocked(Path.Combine(folder, "missing")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void GridCollectionPlacesItemsRowByRow()
        {
            // With 2 columns and 2 rows, only four of the five items fit, so 5 is dropped; items
            // fill row by row, and the indexer takes column then row, so [0, 1] is 3.
            var grid = new GridCollection<int>(2, 2, new[] { 1, 2, 3, 4, 5 });
            Assert.Equal(4, grid.Count);
            Assert.Equal(3, grid[0, 1]);
            Assert.Equal(new[] { 2, 4 }, grid.GetColumn(1).Select(e => e.Value));
            Assert.Equal(new[] { 3, 4 }, grid.Rows.ElementAt(1).Select(e => e.Value));
            Assert.Equal($"[0, 0] 1{Environment.NewLine}[1, 0] 2{Environment.NewLine}[0, 1] 3{Environment.NewLine}[1, 1] 4", grid.ToString());
            // Column 2 is past the width of 2.
            Assert.Throws<ArgumentOutOfRangeException>(() => grid[2, 0]);

            var smaller = new GridCollection<int>(1, 3, grid);
            // Copying into a 1 by 3 grid goes by position: [0, 0] gets 1, [0, 1] gets 3, and [0,
            // 2], which lies outside the source, keeps the default 0.
            Assert.Equal(new[] { 1, 3, 0 }, smaller);
        }

        [Fact]
        public void RangedDictionaryKeysAreFrozenAndValuesReset()
        {
            // Keys run from 1 to 3 inclusive with 7 as each default; values can change but the set
            // of keys cannot, and Reset puts every value back to 7.
            var d = new RangedDictionaryI2I(1, 3, 7);
            Assert.True(d.IsFrozen);
            Assert.Equal(new[] { 1, 2, 3 }, d.Keys);
            d[2] = 9;
            Assert.Equal(9, d[2]);
            Assert.Throws<InvalidOperationException>(() => d[4] = 1);
            Assert.Throws<InvalidOperationException>(() => d.Remove(1));
            Assert.Throws<InvalidOperationException>(() => d.Add(5, 1));
            d.Reset();
            Assert.Equal(new[] { 7, 7, 7 }, d.Values);

            var lists = new RangedDictionary<string, List<int>>(new[] { "a", "b" }, () => new List<int>());
            // The factory runs once per key, so each key gets its own list.
            Assert.NotSame(lists["a"], lists["b"]);
            var empty = new RangedDictionary<string, string>(new[] { "a" });
            empty["a"] = "x";
            empty.Reset();
            // Without a default value, Reset leaves null.
            Assert.Null(empty["a"]);
        }

        class Item
        {
            public int Size { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void PropertyComparerSortsByPropertyInEitherDirection()
        {
            var property = TypeDescriptor.GetProperties(typeof(Item))["Size"];
            var items = new List<Item> { new Item { Size = 2, Name = "b" }, new Item { Size = 3, Name = "a" }, new Item { Size = 1, Name = "c" } };
            var comparer = new PropertyComparer<Item>(TypeDescriptor.GetProperties(typeof(Item))["Name"], ListSortDirection.Descending);
            // Sorting by Name descending gives c, b, a.
            items.Sort(comparer);
            Assert.Equal(new[] { "c", "b", "a" }, items.Select(i => i.Name));
            // The comparer follows the property that is set, here from a string to an int.
            comparer.SetPropertyAndDirection(property, ListSortDirection.Ascending);
            items.Sort(comparer);
            Assert.Equal(new[] { 1, 2, 3 }, items.Select(i => i.Size));
            comparer.SetPropertyAndDirection(property, ListSortDirection.Descending);
            items.Sort(comparer);
            Assert.Equal(new[] { 3, 2, 1 }, items.Select(i => i.Size));
        }

        [Fact]
        public void ExceptionsAreFormattedForComCallers()
        {
            var wrapped = new InvalidOperationException("inner text").FormatForVB6();
            // FormatForVB6 sets HResult to -999 and puts a prefix in the message before the
            // original type name and text.
            Assert.Equal(-999, wrapped.HResult);
            Assert.StartsWith("CLR Exception:\r\n", wrapped.Message);
            Assert.Contains("InvalidOperationException: inner text", wrapped.Message);
        }
    }
}
