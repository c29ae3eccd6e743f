// Stand-in for the game's two web servers, on 127.0.0.1 only: the file server that serves the secret-code
// list (GET /rewards/Premios, the file Premios beside this program) and the score server
// (GET /scores/add?nick=N&score=S adds a score, GET /scores/list lists all as "score|nick", best first),
// whose scores are kept in memory.
using System.Net;
using System.Text;

public static class Servidor
{
    public static void Main(string[] args)
    {
        int puerto = args.Length > 0 ? int.Parse(args[0]) : 8765;
        Iniciar(puerto);
        Console.WriteLine("Local server stand-in on http://127.0.0.1:" + puerto + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts answering on a background task; stop it with the listener it returns.</summary>
    public static HttpListener Iniciar(int puerto)
    {
        HttpListener oyente = new HttpListener();
        oyente.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
        oyente.Start();
        List<(string nick, int puntos)> puntuaciones = new List<(string nick, int puntos)>();
        Task.Run(async () =>
        {
            while (oyente.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await oyente.GetContextAsync(); }
                catch (Exception) { return; }
                Responder(ctx, puntuaciones);
            }
        });
        return oyente;
    }

    static void Responder(HttpListenerContext ctx, List<(string nick, int puntos)> puntuaciones)
    {
        string respuesta;
        int codigo = 200;
        switch (ctx.Request.Url.AbsolutePath)
        {
            case "/rewards/Premios":
                respuesta = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Premios"));
                break;
            case "/scores/add":
                string nick = ctx.Request.QueryString["nick"];
                if (string.IsNullOrEmpty(nick) || !int.TryParse(ctx.Request.QueryString["score"], out int puntos))
                {
                    codigo = 400;
                    respuesta = "nick and score needed";
                    break;
                }
                lock (puntuaciones) puntuaciones.Add((nick, puntos));
                respuesta = "OK";
                break;
            case "/scores/list":
                lock (puntuaciones) respuesta = string.Join("\n", puntuaciones.OrderByDescending(p => p.puntos).Select(p => p.puntos + "|" + p.nick));
                break;
            default:
                codigo = 404;
                respuesta = "not found";
                break;
        }
        byte[] cuerpo = Encoding.UTF8.GetBytes(respuesta);
        ctx.Response.StatusCode = codigo;
        ctx.Response.ContentType = "text/plain; charset=utf-8";
        ctx.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
        ctx.Response.Close();
    }
}
