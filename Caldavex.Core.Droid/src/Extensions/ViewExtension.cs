/*
 * Helpers over the Android view tree: one collects all views of a single type from a whole
 * subtree, the other detaches a view from its parent.
 */
using Android.Views;
using System.Collections.Generic;

namespace Caldavex.Core.Droid.Extensions
{
    public static class ViewExtension
    {
        public static List<T> GetViewsByType<T>(this ViewGroup root) where T : View
        {
            List<T> result = new List<T>();
            int childCount = root.ChildCount;
            for (int i = 0; i < childCount; i++)
            {
                View child = root.GetChildAt(i);
                if (child is ViewGroup childGroup)
                {
                    // Recursion runs before the type test, so a child's descendants come before
                    // the child itself in the result.
                    result.AddRange(GetViewsByType<T>(childGroup));
                }

                // This is an exact type match, so subclasses of T are not collected.
                if (typeof(T) == child.GetType())
                {
                    result.Add((T)child);
                }
            }
            return result;
        }

        public static void RemoveFromParent(this View view)
        {
            // Does nothing when the view has no parent or its parent is not a ViewGroup.
            if (view.Parent is ViewGroup parentView)
            {
                parentView.RemoveView(view);
            }
        }
    }
}
