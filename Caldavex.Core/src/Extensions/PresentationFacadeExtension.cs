/*
 * Reads PresentationFacadeAttribute from a view type, including inherited attributes, and creates
 * its FacadeType through Activator.CreateInstance. A null type or a missing attribute gives null.
 */
using System;
using System.Linq;

using MvvmCross.Presenters;

using Caldavex.Core.Presenters.Attributes;
using Caldavex.Core.Presenters.Interfaces;

namespace Caldavex.Core.Extensions
{
    public static class PresentationFacadeExtension
    {
        public static IPresentationFacade GetPresentationFacadeOrNull(this IMvxViewPresenter viewPresenter, System.Type viewType)
        {
            var attr = viewType?.GetCustomAttributes(typeof(PresentationFacadeAttribute), true)?.FirstOrDefault();
            if (attr == null)
                return null;

            return (IPresentationFacade) Activator.CreateInstance(((PresentationFacadeAttribute) attr).FacadeType);
        }
    }
}
