namespace Caldavex.Module.SignUp
{
    /// <summary>
    /// Keys shared by navigation parameters for this module.
    /// </summary>
    public static class SignUpConstants
    {
        #region Navigation Params Keys

        /// <summary>
        /// Ключ параметра для прохождения регистрации
        /// </summary>
        public const string StartSignUpKey = "startSignUp";

        #endregion
    }
}
