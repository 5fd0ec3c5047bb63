// Stand-in for the game's feedback mail server: a small SMTP server on 127.0.0.1 that writes each message it receives to a folder.
//
// Usage: dotnet run --project stubs/smtp -- [--port N] [--dir PATH]
// Defaults: port 2525, dir = <temp>/smtp-replacement. Messages go to <dir>/mail/*.eml.
// A self-signed certificate (<dir>/localhost.pfx + localhost.crt) is created on first run for STARTTLS;
// trust localhost.crt in the OS store so that clients accept it without overrides.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Runs a loopback SMTP listener that hands each accepted connection to its own task. Serve reads
/// command lines and answers them, and on STARTTLS it swaps the stream for an SslStream that uses
/// the certificate loaded or created once at start. On DATA it removes the leading dot from
/// dot-stuffed lines and passes the message to Save, which writes it to a uniquely named .eml file;
/// Interlocked keeps the counter in those names distinct across concurrent connections.
/// </summary>
static class Program
{
    static string mailDir;
    static X509Certificate2 cert;
    static int counter;
    static readonly object consoleLock = new object();

    static int Main(string[] args)
    {
        int port = 2525;
        string dir = Path.Combine(Path.GetTempPath(), "smtp-replacement");
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
            else if (args[i] == "--dir" && i + 1 < args.Length) dir = Path.GetFullPath(args[++i]);
            else { Console.Error.WriteLine("usage: smtp [--port N] [--dir PATH]"); return 2; }
        }
        Directory.CreateDirectory(dir);
        mailDir = Path.Combine(dir, "mail");
        cert = LoadOrCreateCertificate(dir);

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Log($"listening on 127.0.0.1:{port}, mail in {mailDir}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() => Serve(client));
        }
    }

    static void Log(string line)
    {
        lock (consoleLock) { Console.WriteLine("smtp: " + line); Console.Out.Flush(); }
    }

    static X509Certificate2 LoadOrCreateCertificate(string dir)
    {
        string pfx = Path.Combine(dir, "localhost.pfx"), crt = Path.Combine(dir, "localhost.crt");
        if (!File.Exists(pfx) || !File.Exists(crt))
        {
            using RSA rsa = RSA.Create(2048);
            var req = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            san.AddDnsName("localhost");
            san.AddIpAddress(IPAddress.Loopback);
            req.CertificateExtensions.Add(san.Build());
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature
                | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
            req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
                new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));
            using X509Certificate2 created = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
            File.WriteAllBytes(pfx, created.Export(X509ContentType.Pfx, ""));
            File.WriteAllText(crt, created.ExportCertificatePem() + "\n");
            Log($"created self-signed certificate {crt}");
        }
        // Re-import from the PKCS#12 bytes so the private key is usable by SslStream on every platform.
        return X509CertificateLoader.LoadPkcs12FromFile(pfx, "", X509KeyStorageFlags.Exportable);
    }

    // Reads one CRLF-terminated line byte by byte, so nothing beyond the line is consumed
    // (important right before STARTTLS). Latin1 keeps the bytes unchanged. Returns null at end of stream.
    static string ReadLine(Stream s)
    {
        var sb = new StringBuilder();
        while (true)
        {
            int b = s.ReadByte();
            if (b < 0) return sb.Length > 0 ? sb.ToString() : null;
            if (b == '\n') { if (sb.Length > 0 && sb[sb.Length - 1] == '\r') sb.Length--; return sb.ToString(); }
            sb.Append((char)b);
        }
    }

    static void Send(Stream s, string line)
    {
        byte[] bytes = Encoding.Latin1.GetBytes(line + "\r\n");
        s.Write(bytes, 0, bytes.Length);
        s.Flush();
    }

    static void Serve(TcpClient client)
    {
        string peer = client.Client.RemoteEndPoint?.ToString();
        Stream s = client.GetStream();
        bool tls = false;
        string from = null, to = null;
        try
        {
            Send(s, "220 localhost ESMTP smtp-replacement ready");
            string line;
            while ((line = ReadLine(s)) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant();
                string arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                Log(verb == "AUTH" ? $"[{peer}] AUTH {arg.Split(' ')[0]}{(arg.Contains(' ') ? " <initial response hidden>" : "")}" : $"[{peer}] {line}");
                switch (verb)
                {
                    case "EHLO":
                        Send(s, "250-localhost hello " + arg);
                        Send(s, tls ? "250-AUTH LOGIN PLAIN" : "250-STARTTLS");
                        Send(s, "250 SIZE 10485760");
                        break;
                    case "HELO": Send(s, "250 localhost"); break;
                    case "STARTTLS":
                        if (tls) { Send(s, "503 TLS already active"); break; }
                        Send(s, "220 ready to start TLS");
                        var ssl = new SslStream(s, false);
                        ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12 | SslProtocols.Tls13, false);
                        s = ssl; tls = true; from = to = null;
                        Log($"[{peer}] TLS established ({ssl.SslProtocol}, {ssl.NegotiatedCipherSuite})");
                        break;
                    // Any LOGIN or PLAIN credentials are accepted: the lines read in reply are
                    // discarded and 235 is sent, whereas a real SMTP server checks them and
                    // answers 535 when they are wrong.
                    case "AUTH":
                        string[] parts = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        string mech = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
                        if (mech == "LOGIN")
                        {
                            if (parts.Length < 2) { Send(s, "334 " + B64("Username:")); ReadLine(s); }
                            Send(s, "334 " + B64("Password:")); ReadLine(s);
                            Send(s, "235 2.7.0 authentication successful");
                        }
                        else if (mech == "PLAIN")
                        {
                            if (parts.Length < 2) { Send(s, "334 "); ReadLine(s); }
                            Send(s, "235 2.7.0 authentication successful");
                        }
                        else Send(s, "504 unsupported authentication mechanism");
                        break;
                    case "MAIL": from = AddressOf(arg); to = null; Send(s, "250 2.1.0 ok"); break;
                    case "RCPT": to = to == null ? AddressOf(arg) : to + "," + AddressOf(arg); Send(s, "250 2.1.5 ok"); break;
                    // DATA is accepted even without MAIL or RCPT before it, leaving from and to
                    // null in the log, where a standard SMTP server answers 503 for that command
                    // order.
                    case "DATA":
                        Send(s, "354 end data with <CR><LF>.<CR><LF>");
                        var msg = new StringBuilder();
                        string dl;
                        while ((dl = ReadLine(s)) != null && dl != ".")
                            msg.Append(dl.StartsWith('.') ? dl.Substring(1) : dl).Append("\r\n");
                        if (dl == null) return;
                        string file = Save(msg.ToString());
                        Log($"message from {from} to {to} saved as {file}");
                        Send(s, "250 2.0.0 ok: queued as " + Path.GetFileName(file));
                        from = to = null;
                        break;
                    case "RSET": from = to = null; Send(s, "250 2.0.0 ok"); break;
                    case "NOOP": Send(s, "250 2.0.0 ok"); break;
                    case "QUIT": Send(s, "221 2.0.0 bye"); return;
                    default: Send(s, "502 5.5.2 command not implemented"); break;
                }
            }
        }
        catch (Exception e) when (e is IOException || e is AuthenticationException || e is SocketException)
        {
            Log($"[{peer}] connection error: {e.Message}");
        }
        finally { s.Dispose(); client.Dispose(); }
    }

    static string B64(string text) => Convert.ToBase64String(Encoding.ASCII.GetBytes(text));

    static string AddressOf(string arg)
    {
        int lt = arg.IndexOf('<'), gt = arg.IndexOf('>');
        return lt >= 0 && gt > lt ? arg.Substring(lt + 1, gt - lt - 1) : arg.Substring(arg.IndexOf(':') + 1).Trim();
    }

    static string Save(string message)
    {
        Directory.CreateDirectory(mailDir);
        string name = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref counter)}.eml";
        string path = Path.Combine(mailDir, name);
        File.WriteAllBytes(path, Encoding.Latin1.GetBytes(message));
        return path;
    }
}
