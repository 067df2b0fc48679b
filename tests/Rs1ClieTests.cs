using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

public class Rs1ClieTests {
	readonly StringWriter output = new StringWriter();
	string baseAddress;

	// Starts the stand-in on a free loopback port and runs the client against path on it,
	// capturing what it prints.
	void Run(string path) {
		// Port 0 lets the system choose a free port, and app.Urls then reports the real one.
		using var app = Rs1Serv.Start(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=None" });
		baseAddress = app.Urls.First() + path;
		var stdout = Console.Out;
		Console.SetOut(output);
		try {
			Rs1Clie.Main(new[] { baseAddress });
		} finally {
			Console.SetOut(stdout);
		}
	}

	[Fact]
	public void PrintsTheAnswerOfEachMethod() {
		Run("/");
		Assert.Equal(string.Join(Environment.NewLine, "Client: RESTful C#: " + baseAddress,
			"ping: \tRs1Serv stand-in is up",
			"upcase: \tnegru = NEGRU", "upcase: \tnegru = NEGRU",
			"add: \t66 + 75 = 141", "add: \t66 + 75 = 141",
			"ping: \tRs1Serv stand-in is up", ""), output.ToString());
	}

	[Fact]
	public void StopsAtTheFirstEndpointTheServiceLacks() {
		var e = Assert.Throws<WebException>(() => Run("/missing/"));
		Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)e.Response).StatusCode);
		// Only the header is expected, so the 404 must stop the client before it prints any
		// answer.
		Assert.Equal("Client: RESTful C#: " + baseAddress + Environment.NewLine, output.ToString());
	}
}
