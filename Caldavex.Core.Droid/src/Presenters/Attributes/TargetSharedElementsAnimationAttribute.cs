/*
 * Class-only attribute holding a source fragment type, set by the constructor and kept in a
 * settable property.
 */
using System;

namespace Caldavex.Core.Droid.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TargetSharedElementsAnimationAttribute : Attribute
    {
        public TargetSharedElementsAnimationAttribute(Type sourceFragmentType)
        {
            SourceFragmentType = sourceFragmentType;
        }
        public Type SourceFragmentType { get; set; }
    }
}
