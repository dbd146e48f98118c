/*
 * Checks whether a navigation request targets exactly the given view model type. A derived type
 * does not match.
 */
using System;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Extensions
{
  public static class ViewModelRequestExtension
  {
    public static bool ContainsViewModel(this MvxViewModelRequest requestBy, Type viewModelType)
    {
      return requestBy.ViewModelType == viewModelType;
    }
  }
}
