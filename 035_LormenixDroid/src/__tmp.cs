namespace Caldavex.Module.Profile.Droid.Views { class __Placeholder { } }
