using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Extensions;
using CarbonFootprintService;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace TransportEmission.Tests;

/// <summary>
/// Starts the stand-in service on a free loopback port for all tests, and keeps a copy of the
/// console program in a folder of its own, so that a test can write its appSettings.json.
/// </summary>
public class ServiceFixture : IAsyncLifetime
{
    public const string UserName = "demo";
    public const string Password = "demo-password";
    private WebApplication _app;
    private readonly TcpListener _silent = new(IPAddress.Loopback, 0);

    public string Url { get; private set; }
    /// <summary>
    /// A loopback address that takes connections and never answers: a service that times out.
    /// </summary>
    public string SilentUrl { get; private set; }
    public string ProgramFolder { get; private set; }
    public string CountryLookupPath => Path.Combine(AppContext.BaseDirectory, "CountryLookup.csv");

    public async Task InitializeAsync()
    {
        _app = StandIn.Build(new[] { "--urls", "http://127.0.0.1:0" });
        await _app.StartAsync();
        Url = _app.Urls.First();
        _silent.Start();
        SilentUrl = $"http://127.0.0.1:{((IPEndPoint)_silent.LocalEndpoint).Port}";

        ProgramFolder = Directory.CreateTempSubdirectory("clientapp").FullName;
        foreach (var file in Directory.GetFiles(AppContext.BaseDirectory))
        {
            var name = Path.GetFileName(file);
            if (new[] { "TransportEmission.ClientApp", "CarbonFootprint.Client", "RestSharp", "Newtonsoft" }.Any(name.StartsWith) || name.EndsWith(".csv"))
                File.Copy(file, Path.Combine(ProgramFolder, name));
        }
    }

    public async Task DisposeAsync()
    {
        await _app.StopAsync();
        _silent.Stop();
        Directory.Delete(ProgramFolder, true);
    }

    /// <summary>
    /// A configuration signed in as the program signs in.
    /// </summary>
    public Configuration SignedIn()
    {
        var configuration = new Configuration { BasePath = Url };
        new ApiHelper(configuration).Authenticate(UserName, Password);
        return configuration;
    }

    /// <summary>
    /// Runs the console program with closed standard input; returns its exit code and output.
    /// </summary>
    public (int ExitCode, string Output) Run(string workingFolder, params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = workingFolder, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(ProgramFolder, "TransportEmission.ClientApp.dll"));
        foreach (var arg in args)
            start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, output);
    }
}

[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture>
{
}
