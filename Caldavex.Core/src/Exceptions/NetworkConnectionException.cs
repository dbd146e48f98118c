/*
 * Exception types for network, registration, duplicate-user and captcha failures.
 * NoInternetConnectionException adds two static checks. One decides whether a WebException means
 * the connection is lost. The other throws when the device's connectivity service reports no
 * internet. Several of the messages come from localized text.
 */
using System;
using System.Net;
using MvvmCross;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using IConnectivity = Xamarin.Essentials.Interfaces.IConnectivity;

namespace Caldavex.Core.Exceptions
{
  public class NetworkConnectionException : Exception
  {
    public NetworkConnectionException()
    {
    }

    public NetworkConnectionException(string message) : base(message)
    {
    }

    public NetworkConnectionException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }

  public class NoInternetConnectionException : NetworkConnectionException
  {
    /// <summary>
    /// Both constructors take the same localized message, so every instance reads the same.
    /// </summary>
    public NoInternetConnectionException() : base(Localize.GetText("Errors.Internet.NoConnection"))
    {
    }

    public NoInternetConnectionException(Exception innerException) : base(Localize.GetText("Errors.Internet.NoConnection"), innerException)
    {
    }

    public static bool IsNoInternetException(WebException webException)
    {
      // A failed connect counts as no internet.
      if (webException.Status == WebExceptionStatus.ConnectFailure)
      {
        return true;
      }

      // The status is matched by its name, so a failed DNS lookup also counts as no internet.
      if (webException.Status.ToString() == "NameResolutionFailure")
        return true;

      return false;
    }

    public static void CheckNetworkConnected()
    {
      // When no IConnectivity is registered in the container, the check returns quietly without
      // throwing.
      if (!Mvx.IoCProvider.TryResolve<IConnectivity>(out var connectivity))
        return;

      // Anything short of full internet access throws, including Local and ConstrainedInternet.
      if (connectivity.NetworkAccess != NetworkAccess.Internet)
        throw new NoInternetConnectionException();
    }
  }

  public class UnknownRegistrationStepException : Exception
  {
    public UnknownRegistrationStepException()
    {
    }

    public UnknownRegistrationStepException(string message) : base(message)
    {
    }
  }

  public class UserAlreadyExistsException : Exception
  {
    /// <summary>
    /// The parameterless constructor takes its message from localized text.
    /// </summary>
    public UserAlreadyExistsException() : this(Localize.GetText("Exception.UserAlreadyExists"))
    {
    }

    public UserAlreadyExistsException(string message) : base(message)
    {
    }

    public UserAlreadyExistsException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }

  public class CaptchaException : Exception
  {
    public CaptchaException(string message) : base(message)
    {
    }
  }
}
