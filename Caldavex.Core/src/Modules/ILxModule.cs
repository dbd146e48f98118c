namespace Caldavex.Core.Modules
{
    // A feature module: Load registers its configurators, providers and view models.
    public interface ILxModule
    {
        void Load();
    }
}
