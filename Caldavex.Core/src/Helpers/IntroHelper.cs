/*
 * Keeps a list of intro view types. HasIntro is true only when at least one type is registered and
 * IntroPageViewModel.IsShown is false.
 */
using System;
using System.Collections.Generic;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Helpers
{
    public class IntroHelper : IIntroHelper
    {
        public List<Type> IntroViews { get; } = new List<Type>();

        public bool HasIntro => IntroViews.Count > 0 && !IntroPageViewModel.IsShown;

        public void Add(Type type) => IntroViews.Add(type);

        /// <summary>
        /// Returns false when the type is absent. If the type was added more than once, only its
        /// first occurrence is removed.
        /// </summary>
        public bool Remove(Type type)
        {
            if (IntroViews.Contains(type))
            {
                IntroViews.Remove(type);
                return true;
            }

            return false;
        }

        public void Clean() => IntroViews.Clear();
    }
}
