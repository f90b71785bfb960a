// Stand-in for the network server: a small TCP relay that sends each line from one client to all
// the others. mono relay.exe [port]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class Relay
{
    static List<StreamWriter> clients = new List<StreamWriter>();

    static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 6809);
        listener.Start();
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)).Start();
        }
    }

    static void Serve(TcpClient client)
    {
        StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
        lock (clients)
            clients.Add(writer);
        try
        {
            StreamReader reader = new StreamReader(client.GetStream());
            string line;
            while ((line = reader.ReadLine()) != null)
                lock (clients)
                    foreach (StreamWriter other in clients)
                        if (other != writer)
                            try { other.WriteLine(line); } catch (IOException) { }
        }
        catch (IOException) { }
        lock (clients)
            clients.Remove(writer);
        client.Close();
    }
}
