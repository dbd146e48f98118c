using System.Reflection;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Получение статического текста из ресурсов, например в яммах
    /// </summary>
    public interface IContentProvider
    {
        /// <summary>
        /// Получить текст файла в нужном языке и по нужному хосту. 
        /// Текущий язык и текущий хост берутся из локализации
        /// </summary>
        /// <param name="folder">Папка в проекте, в котором лежит ресурс</param>
        /// <param name="filename">Имя файла без расширения и без языка</param>
        /// <returns>Текст документа</returns>
        string GetContent(Assembly assembly, string folder, string filename);
    }
}
