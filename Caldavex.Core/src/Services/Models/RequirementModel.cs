/*
 * Plain holder of three strings: type, expression and description, with no behavior.
 */
using System;

namespace Caldavex.Core.Services.Models
{
    public class RequirementModel
    {
        public string Type { get; set; }

        public string Expression { get; set; }

        public string Description { get; set; }
    }
}
