// Stand-in for the lab's Rs1Serv.ashx RESTful service, not the service itself: it answers the
// endpoints that Rs1Clie calls, computing each answer from the request.
using Microsoft.AspNetCore.Mvc;

public static class Rs1Serv {
	// Builds, starts and returns the service; the addresses it listens on are in Urls.
	public static WebApplication Start(string[] args) {
		var app = WebApplication.Create(args);
		app.MapGet("/ping", () => "Rs1Serv stand-in is up");
		app.MapGet("/upcase", (string s) => s.ToUpperInvariant());
		app.MapPost("/upcase/{s}", (string s) => s.ToUpperInvariant());
		app.MapPut("/add", ([FromForm] long a, [FromForm] long b) => a + b).DisableAntiforgery();
		app.MapDelete("/add/{a}/{b}", (long a, long b) => a + b);
		app.Start();
		return app;
	}

	public static void Main(string[] args) => Start(args).WaitForShutdown();
}
