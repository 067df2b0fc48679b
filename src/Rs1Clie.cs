/*
 * Runs a fixed sequence of HTTP calls against a REST service and prints each response body to the
 * console. The base URL comes from the command line or from a built-in default. The constructor
 * does all the work, reusing one request, response and reader variable for each call. Each body is
 * read in full and its reader closed before the next request. Calls go in order: GET ping, GET
 * with a query, POST, PUT with a form body, DELETE, then GET ping again. An error status or a
 * connection failure makes GetResponse throw a WebException that nothing here catches, so any
 * later calls are skipped.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

/**
 * Client neinteractiv pentru verificarea metodelor serviciului RESTful GET-POST-PUT-DELETE
 * @curs: Retele de calculatoare
 * @lab: Introducere in servicii de tip Web
 */
public class Rs1Clie {
	
	public Rs1Clie(string urlHostPort) {
		Console.WriteLine("Client: RESTful C#: " + urlHostPort);
		HttpWebRequest req = null;
		HttpWebResponse res = null;
		StreamReader reader = null;

		// GET: http://127.0.0.1:8080/~user/Rs1Serv.ashx/ping
		req = (HttpWebRequest)WebRequest.Create(urlHostPort + "ping");
		res =(HttpWebResponse)req.GetResponse();
        reader = new StreamReader(res.GetResponseStream());
		Console.WriteLine("ping: \t" + reader.ReadToEnd());
		reader.Close();
		
		// GET: http://localhost:18080/upcase?s=negru
		req = (HttpWebRequest)WebRequest.Create(urlHostPort + "upcase?s=negru");
		res =(HttpWebResponse)req.GetResponse();
        reader = new StreamReader(res.GetResponseStream());
		Console.WriteLine("upcase: \tnegru = " + reader.ReadToEnd());
		reader.Close();

		// POST: http://localhost:18080/upcase/negru
		req = (HttpWebRequest)WebRequest.Create(urlHostPort + "upcase/negru");
		req.Method = "POST";
		req.ContentType = "application/xml";
		// Declaring a zero length and never opening a request stream sends the POST with an empty
		// body.
		req.ContentLength = 0;
		
		res =(HttpWebResponse)req.GetResponse();
        reader = new StreamReader(res.GetResponseStream());
		Console.WriteLine("upcase: \tnegru = " + reader.ReadToEnd());
		reader.Close();

		// PUT: http://localhost:18080/add
		req = (HttpWebRequest)WebRequest.Create(urlHostPort + "add");
		req.Method = "PUT";
		// The body is 9 UTF-8 bytes, and ContentLength is set to that count before the stream is
		// opened, because the declared length must match what is written.
		byte[] reqPutBuffer = Encoding.UTF8.GetBytes("a=66&b=75");
		req.ContentType = "application/x-www-form-urlencoded";
		req.ContentLength = reqPutBuffer.Length;
		req.KeepAlive = true;
		Stream reqStream = req.GetRequestStream();
		reqStream.Write(reqPutBuffer, 0, reqPutBuffer.Length);
		// PUT &a=66&b=75: se inchide fluxul de date
		reqStream.Close();
		
		// The request stream has to be closed first so the body is complete before GetResponse
		// sends the request and waits for the reply.
		res =(HttpWebResponse)req.GetResponse();
        reader = new StreamReader(res.GetResponseStream());
		Console.WriteLine("add: \t66 + 75 = " + reader.ReadToEnd());
		reader.Close();
		
		// DELETE: http://localhost:18080/add/66/75
		req = (HttpWebRequest)WebRequest.Create(urlHostPort + "add/66/75");
		// The operands travel in the path, so, as with the POST, no body is written.
		req.Method = "DELETE";
		req.ContentType = "application/xml";
		req.ContentLength = 0;
		
		res =(HttpWebResponse)req.GetResponse();
        reader = new StreamReader(res.GetResponseStream());
		Console.WriteLine("add: \t66 + 75 = " + reader.ReadToEnd());
		reader.Close();

		// GET: http://localhost:18080/ping
		req = (HttpWebRequest)WebRequest.Create(urlHostPort + "ping");
		res =(HttpWebResponse)req.GetResponse();
        reader = new StreamReader(res.GetResponseStream());
		Console.WriteLine("ping: \t" + reader.ReadToEnd());
		reader.Close();
	}

	public static void Main(string[] args) {
		// Only the first argument is used; any further arguments are ignored.
		if (args.Length > 0) {
			new Rs1Clie(args[0]);
        } else {
			new Rs1Clie("http://172.30.0.14:80/~user/Rs1Serv.ashx/");
        }
	}
	
}
