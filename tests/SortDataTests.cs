/*
 * Checks that SortData reads a property name and direction from a raw string: a leading # gives
 * descending and is dropped from the name, else ascending.
 */
using System.ComponentModel;
using Lormelor.Wpf;
using Xunit;

public class SortDataTests
{
    [Theory]
    [InlineData("Name", "Name", ListSortDirection.Ascending)]
    [InlineData("#Name", "Name", ListSortDirection.Descending)]
    [InlineData("", "", ListSortDirection.Ascending)]
    public void ParsesPropertyAndFirstDirection(string raw, string property, ListSortDirection direction)
    {
        var data = new SortData(raw);

        Assert.Equal(property, data.PropertyName);
        Assert.Equal(direction, data.Direction);
    }
}
