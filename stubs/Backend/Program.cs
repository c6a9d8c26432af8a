// Stand-in for the back end PelroLio talks to. Start it with:
//   dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080
Backend.Create(args).Run();
