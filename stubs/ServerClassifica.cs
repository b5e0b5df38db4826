// Stand-in for the game's leaderboard server and for the outside network: a small HTTP server on
// 127.0.0.1 that the game reaches as its http_proxy, so that requests arrive with the absolute URL
// in the request line. It answers AddScore.php, TopScore.php and GrabRank.php by path, keeps the
// players in memory, and answers any other request with an empty 200.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class ServerClassifica : IDisposable
{
	private class Giocatore
	{
		public int id;
		public Dictionary<string, string> valori = new Dictionary<string, string>();
		public int Coppe { get { return int.TryParse(Valore("score"), out int c) ? c : 0; } }
		public string Valore(string nome) { return valori.TryGetValue(nome, out string v) ? v : "0"; }
	}

	private TcpListener ascolto;
	private List<Giocatore> giocatori = new List<Giocatore>();

	public ServerClassifica(int porta)
	{
		ascolto = new TcpListener(IPAddress.Loopback, porta);
		ascolto.Start();
		new Thread(Servi) { IsBackground = true }.Start();
	}

	public void Dispose()
	{
		ascolto.Stop();
	}

	private void Servi()
	{
		try
		{
			while (true)
			{
				using (TcpClient cliente = ascolto.AcceptTcpClient())
				using (NetworkStream flusso = cliente.GetStream())
				{
					StreamReader lettore = new StreamReader(flusso, Encoding.ASCII);
					string richiesta = lettore.ReadLine() ?? string.Empty;
					while (!string.IsNullOrEmpty(lettore.ReadLine())) { }
					string[] parti = richiesta.Split(' ');
					byte[] corpo = Encoding.UTF8.GetBytes(parti.Length > 1 ? Rispondi(parti[1]) : string.Empty);
					byte[] testa = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + corpo.Length + "\r\nConnection: close\r\n\r\n");
					flusso.Write(testa, 0, testa.Length);
					flusso.Write(corpo, 0, corpo.Length);
				}
			}
		}
		catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
		{
		}
	}

	private string Rispondi(string bersaglio)
	{
		Uri url = new Uri(new Uri("http://localhost/"), bersaglio);
		Dictionary<string, string> campi = url.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
			.Select(c => c.Split('=', 2)).GroupBy(c => c[0]).ToDictionary(g => g.Key, g => Uri.UnescapeDataString(g.Last().ElementAtOrDefault(1) ?? string.Empty));
		lock (giocatori)
		{
			List<Giocatore> classifica = giocatori.OrderByDescending(g => g.Coppe).ToList();
			Giocatore cercato = giocatori.FirstOrDefault(g => campi.TryGetValue("idh", out string idh) && g.id.ToString() == idh);
			switch (Path.GetFileName(url.AbsolutePath))
			{
				case "AddScore.php":
					if (cercato == null)
					{
						cercato = new Giocatore { id = giocatori.Count + 1 };
						giocatori.Add(cercato);
					}
					foreach (KeyValuePair<string, string> campo in campi.Where(c => c.Key != "idh")) cercato.valori[campo.Key] = campo.Value;
					return cercato.id.ToString();
				case "TopScore.php":
					return string.Concat(classifica.Take(10).Select(g => g.Valore("name") + "\t" + g.Coppe + "\t" + g.Valore("quadri") + "\n"));
				case "GrabRank.php":
					return (cercato == null ? 0 : classifica.IndexOf(cercato) + 1).ToString();
				default:
					return string.Empty;
			}
		}
	}
}
