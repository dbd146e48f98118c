/*
 * Holds what an empty-list placeholder shows: a title, an optional description, and a retry button
 * whose command exists only while an action is set. The title falls back to a localized default,
 * and Default fills both titles from localized defaults.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Caldavex.Core.ViewModels.Elements
{
    /// <summary>
    /// При расширении вью-модлеи
    /// - содержит в себе данные для отображения EmptyDataSet
    /// </summary>
    public class EmptyDataSetProperties : MvxNotifyPropertyChanged
    {
        private string title;
        private string description;
        private string retryButtonTitle;
        private Action retryButtonAction;

        public static string DefaultEmptyItemsTitle => Localize.GetText("ViewModels.Elements.EmptyDataSetProperties.DefaultEmptyItemsTitle");

        public static string DefaultRetryButtonTitle => Localize.GetText("ViewModels.Elements.EmptyDataSetProperties.DefaultRetryButtonTitle");

        public string Title
        {
            // The default is written into the field on the first read, so it stays even if the
            // locale changes later; assigning null brings it back on the next read.
            get => title ?? (title = DefaultEmptyItemsTitle);
            set 
            {
                SetProperty(ref title, value);
            }
        }
        
        public string Description
        {
            get => description;
            set 
            {
                SetProperty(ref description, value);
            }
        }

        public Action RetryButtonAction
        {
            get => retryButtonAction;
            set
            {
                SetProperty(ref retryButtonAction, value);
                // RetryButtonCommand is derived from the action, so bindings must be told it
                // changed as well.
                RaisePropertyChanged(() => RetryButtonCommand);
            }
        }

        /// <summary>
        /// A new MvxCommand is built on every read; with no action the result is null.
        /// </summary>
        public IMvxCommand RetryButtonCommand => RetryButtonAction != null ? new MvxCommand(RetryButtonAction) : null;

        public string RetryButtonTitle
        {
            get => retryButtonTitle;
            set => SetProperty(ref retryButtonTitle, value);
        }

        public static EmptyDataSetProperties Default =>
            new EmptyDataSetProperties { Title = DefaultEmptyItemsTitle, RetryButtonTitle = DefaultRetryButtonTitle };
    }
}
