/*
 * Checks with xUnit that InvertedComparer reverses a wrapped comparer's order, both when sorting
 * an ArrayList and in direct Compare calls, including a comparer that answers with the extreme int
 * values.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace ControlLib.Tests
{
    public class InvertedComparerTests
    {
        [Fact]
        public void InvertsTheWrappedOrderAndKeepsEqualItemsEqual()
        {
            var items = new ArrayList { 2, 3, 1 };
            var inverted = new InvertedComparer(Comparer.Default);

            items.Sort(inverted);

            // Unsorted input 2, 3, 1 under the reversed default order comes out descending.
            Assert.Equal(new ArrayList { 3, 2, 1 }, items);
            Assert.Equal(0, inverted.Compare(2, 2));

            // A comparer may answer int.MinValue for "less", which negation cannot flip.
            var extreme = new InvertedComparer(Comparer<int>.Create((a, b) => a < b ? int.MinValue : a > b ? int.MaxValue : 0));
            Assert.True(extreme.Compare(1, 2) > 0);
            Assert.True(extreme.Compare(2, 1) < 0);
        }
    }
}
