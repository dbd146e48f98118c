/*
 * Parameterless Execute and CanExecute that accept a null ICommand: a null command does nothing
 * and reports false.
 */
using System.Windows.Input;

namespace Caldavex.Core.Extensions
{
    public static class CommandExtension
    {
        public static void Execute(this ICommand command) => command?.Execute(null);
        
        public static bool CanExecute(this ICommand command) => command != null && command.CanExecute(null);
    }
}
