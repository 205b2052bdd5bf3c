/*
 * Declares a WPF ListView subclass that adds no members of its own.
 */
using System.Windows.Controls;

namespace ControlLib
{
    public class ListViewF : ListView
    {
    }
}
