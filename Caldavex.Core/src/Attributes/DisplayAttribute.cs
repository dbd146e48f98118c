/*
 * Attribute for fields, methods, parameters or properties that carries a description string, set
 * once by the constructor and read-only after that.
 */
using System;

namespace Caldavex.Core.Attributes
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property)]
	public class DisplayAttribute : Attribute
	{
		public DisplayAttribute(string dacription)
		{
			Description = dacription;
		}

		public string Description { get; }
	}
}
