/*
 * Class-level attribute that records a facade type for the class it marks, which is exposed
 * read-only through FacadeType.
 */
using Caldavex.Core.Presenters;
using Caldavex.Core.ViewModels.Base;
using MvvmCross.Presenters.Attributes;
using System;

namespace Caldavex.Core.Presenters.Attributes
{
	[AttributeUsage(AttributeTargets.Class)]
	public class PresentationFacadeAttribute : Attribute
	{
		public Type FacadeType { get; }

		public PresentationFacadeAttribute(Type facadeType)
		{
			FacadeType = facadeType;
		}
	}
}
