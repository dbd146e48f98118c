/*
 * An MvvmCross plugin that receives a core module to initialize; it is contravariant in TModule.
 */
namespace Caldavex.Core.Modules
{
    /// <summary>
    ///     Контракт платформенного модуля.
    /// </summary>
    public interface ILxPlatformModule<in TModule> : MvvmCross.Plugin.IMvxPlugin
        where TModule : ILxModule
    {
        void InitializeModule(TModule module);
    }
}
