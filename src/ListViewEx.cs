using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ControlLib
{
    public class GridColumClickHandler
    {
        public delegate void DisplayMembers();

        public GridViewColumnHeader lastClicked = null;
        /// <summary>
        /// False means the registered comparer is used as is; true means GetComparer wraps it in an
        /// InvertedComparer. Clicking a new column resets it to false.
        /// </summary>
        public bool direction = false;
        /// <summary>
        /// Called after every header click so the list can fetch a new comparer and refresh; when
        /// it is null, only the header style changes.
        /// </summary>
        public DisplayMembers displayFunc = null;
        public IComparer sorter = null;

        /// <summary>
        /// Keys are column header texts; GetComparer looks them up through Column.Header and the
        /// click handler through the header's Content, so both have to produce the same string.
        /// </summary>
        public Dictionary<string, IComparer> sortingComparers = new Dictionary<string, IComparer>();

        /// <summary>
        /// Retrieves the selected sorting comparer, checks if its suitable to invert and returns it
        /// </summary>
        /// <returns></returns>
        public IComparer GetComparer()
        {
            // Make sure something has been clicked
            if (lastClicked == null) return null;

            // Retrieve the title of the lastly clicked column
            string category = lastClicked.Column.Header.ToString();

            // Check if we have a suitable sorting comparer for this column
            if (!sortingComparers.ContainsKey(category)) return null;

            // check if we are going to invert the comparer
            if (direction == false) return (sortingComparers[category]);

            // Return inverted comparer
            return (new InvertedComparer(sortingComparers[category]));
        }


        /// <summary>
        /// This is the event handler for the GridViewHeader Click, we are overriding its usual
        /// default behaviour
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            // Get the clicked object
            var gvh = e.OriginalSource as GridViewColumnHeader;

            // cast to GridViewColHeader; the filler header right of the last column has no column to sort
            if (gvh != null && gvh.Column != null)
            {
                // Check the clicked object
                if (gvh != lastClicked)
                {
                    /// OK! We have a new object clicked
                    /// ============================

                    /// Reset the sort direction the normal way
                    direction = false;

                    // remove last adorner
                    if (lastClicked != null)
                    {
                        // Before the highlight moves to a different header, the previous header
                        // gets its no-arrow style back, so only one header ever shows an arrow.
                        ComponentResourceKey ret_key = new ComponentResourceKey(typeof(ListViewF), "HeaderTemplateNoArrow");
                        lastClicked.Style = (Style)(sender as FrameworkElement).TryFindResource(ret_key);
                    }
                }
                else
                {
                    /// ************** Here we are toggling the sorting between normal and inverted
                    // to do that we simply change the direction flag -> thats it
                    direction = !direction;
                }

                /// Finally set the new lastClicked object
                lastClicked = gvh;

                /// Create the new adorner
                string new_key_string = direction?"HeaderTemplateArrowUp":"HeaderTemplateArrowDown";
                ComponentResourceKey key = new ComponentResourceKey (typeof(ListViewF), new_key_string);
                // The arrow style is looked up on the sending element, so the sender must be a
                // FrameworkElement; the up arrow is shown when direction is true, which
                // GetComparer treats as inverted order.
                lastClicked.Style = (Style)(sender as FrameworkElement).TryFindResource(key);
                
                /// Retrieve the comparer for final sorting
                /// =======================================
                if (sortingComparers.ContainsKey(gvh.Content.ToString()))
                    sorter = sortingComparers[gvh.Content.ToString()];

                /// Update display
                if (displayFunc != null) displayFunc();
            }
        }
    }

    class InvertedComparer : IComparer
    {
        private readonly IComparer stdComp;
        public InvertedComparer(IComparer comp) { stdComp = comp; }
        /// <summary>
        /// Comparing with the arguments swapped flips the order for every pair (negating would not
        /// flip int.MinValue); a zero from the wrapped comparer stays zero, so equal items stay equal.
        /// </summary>
        public int Compare(object o1, object o2) { return stdComp.Compare(o2, o1); }
    }
}
