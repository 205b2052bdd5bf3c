using System.Collections;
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

            Assert.Equal(new ArrayList { 3, 2, 1 }, items);
            Assert.Equal(0, inverted.Compare(2, 2));
        }
    }
}
