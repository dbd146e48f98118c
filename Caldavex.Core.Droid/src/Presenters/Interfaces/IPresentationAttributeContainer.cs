/*
 * Contract for storing a presentation attribute for each view model type and looking one up by
 * type.
 */
using System;
using MvvmCross.Presenters.Attributes;

namespace Caldavex.Core.Droid.Presenters.Interfaces
{
    public interface IPresentationAttributeContainer
    {
        void
            Register(Type viewModelType, MvxBasePresentationAttribute presentationAttribute);
        MvxBasePresentationAttribute Resolve(Type type);
    }
}
