/*
 * Keeps a list of intro view types with add, remove and clear, plus a HasIntro flag.
 */
using System;
using System.Collections.Generic;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IIntroHelper
    {
        List<Type> IntroViews { get; }

        bool HasIntro { get; }

        void Add(Type type);

        bool Remove(Type type);

        void Clean();
    }
}
