/*
 * Exception that carries the second-factor token passed to it. Its message is left at the default.
 */
using System;

namespace Caldavex.Core.Exceptions
{
  public class Authentification2FAException : Exception
  {
    public Authentification2FAException(string token)
    {
      Token2FA = token;
    }

    public string Token2FA { get; }
  }
}
