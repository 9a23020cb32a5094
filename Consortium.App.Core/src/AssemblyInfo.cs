using System.Runtime.CompilerServices;

// AppService.Start and IAppFramework are internal: the platform app starts the shell.
[assembly: InternalsVisibleTo("Consortium.App.Droid")]
[assembly: InternalsVisibleTo("Consortium.App.Core.Tests")]
