/*
 * Marker attribute allowed on any target; neither constructor stores anything, and both public
 * fields default to false.
 */
using System;

namespace Caldavex.Core.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute {
	    public bool AllMembers;
    	public bool Conditional;
    	public PreserveAttribute() {}
    	public PreserveAttribute(Type type) {}
    }
}
