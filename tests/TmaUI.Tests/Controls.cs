/*
 * Test helpers that reach into WinForms pages. Find searches the whole control tree by name and
 * throws when nothing matches. Field and Call use reflection to read non-public instance fields
 * and invoke non-public instance methods.
 */
using System.Reflection;
using System.Windows.Forms;

namespace TmaUI.Tests
{
    /// <summary>Finds a page's controls by name, and reaches what the page keeps to itself.</summary>
    public static class Controls
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] arguments)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }
    }
}
