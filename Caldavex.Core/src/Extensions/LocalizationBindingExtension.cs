using MvvmCross.Binding.BindingContext;

namespace Caldavex.Core.Extensions
{
    public static class LocalizationBindingExtension
    {
        /// <summary>
        /// Binds the target to the localized text of the id through the view model's indexer
        /// (this[id]), so the text follows a change of language.
        /// </summary>
        public static MvxFluentBindingDescription<TTarget, TSource> ToFlyLocalizationId<TTarget, TSource>(
            this MvxFluentBindingDescription<TTarget, TSource> description, string localizationId) where TTarget : class
            => description.To("[" + localizationId + "]");
    }
}
