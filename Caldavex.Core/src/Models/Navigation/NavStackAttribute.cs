using System;

namespace Caldavex.Core.Models.Navigation
{
    // Names the navigation stack a view model is shown in.
    [AttributeUsage(AttributeTargets.Class)]
    public class NavStackAttribute : Attribute
    {
        public NavStackAttribute(string stackName)
        {
            StackName = stackName;
        }

        public string StackName { get; }
    }

    public static class NavigationStacksNames
    {
        public const string Main = "Main";
    }
}
