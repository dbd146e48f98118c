/*
 * Defines a view-model contract exposing a content address, whether one exists, and a writable
 * loading flag.
 */
using System;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.Notifications.ViewModels.Interfaces
{
    public interface IWebContentViewModel : IBaseViewModel
    {
        bool HasUri { get; }
        
        Uri ContentUri { get; }
        
        bool IsLoading { get; set; }
    }
}
