/*
 * Reports whether a task is still in progress: false for null, and true for any task that has not
 * completed.
 */
using System.Threading.Tasks;

namespace Caldavex.Core.Extensions
{
  public static class TaskExtension
  {
    public static bool IsRunning(this Task task)
    {
      return task != null 
             && (
               !task.IsCompleted
               || task.Status == TaskStatus.Running 
               || task.Status == TaskStatus.WaitingToRun 
               || task.Status == TaskStatus.WaitingForActivation);
    }
  }
}
