/*
 * Checks that AddRange appends after existing items in order and Reset discards the old contents,
 * leaving only the new sequence.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class CollectionExtensionTests
{
    [Fact]
    public void AddRangeAppendsInOrder()
    {
        var list = new List<int> { 1 };

        list.AddRange(new[] { 2, 3 });

        Assert.Equal(new[] { 1, 2, 3 }, list);
    }

    [Fact]
    public void ResetReplacesTheContents()
    {
        var list = new List<string> { "old" };

        list.Reset(new[] { "a", "b" });

        Assert.Equal(new[] { "a", "b" }, list);
    }
}
