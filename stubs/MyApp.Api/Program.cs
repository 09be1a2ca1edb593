// Stands in for the application's API server: starts the in-memory stand-in (e.g. --urls http://127.0.0.1:5199).
using MyApp.Api;

ApiServer.Build(args).Run();
