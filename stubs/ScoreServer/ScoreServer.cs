// Stand-in for the game's score web service (loginPlayer, postScoreV2, getScoreV2):
// a small in-memory server on 127.0.0.1, at the port given at its start.
// The game reaches it through the http_proxy setting, so it routes by the last part of the path.
public static class ScoreServer {

    private record Score(string playerId, int playerLevel, int score, DateTime time);

    private static readonly Dictionary<string, string> names = new Dictionary<string, string>();
    private static readonly List<Score> scores = new List<Score>();

    public static void Main(string[] args) {
        Create(args.Length > 0 ? args[0] : "5080").Run();
    }

    public static WebApplication Create(string port) {
        WebApplicationBuilder builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls("http://127.0.0.1:" + port);
        WebApplication app = builder.Build();
        app.Run(async context => {
            IFormCollection form = context.Request.HasFormContentType ? await context.Request.ReadFormAsync() : FormCollection.Empty;
            string answer;
            lock (scores) {
                answer = Answer(context.Request.Path.Value.Split('/').Last(), form);
            }
            await context.Response.WriteAsync(answer);
        });
        return app;
    }

    private static string Answer(string method, IFormCollection form) {
        string playerId = form["playerId"].ToString();
        int.TryParse(form["playerLevel"], out int playerLevel);
        DateTime now = DateTime.Now;
        switch (method) {
            case "loginPlayer":
                names[playerId] = form["playerName"].ToString();
                return "Welcome " + names[playerId];
            case "postScoreV2":
                int score = int.Parse(form["myScore"]);
                string updated = string.Concat(Boards(now).Select(from => Top(playerLevel, from) is Score top && top.score >= score ? "0" : "1"));
                scores.Add(new Score(playerId, playerLevel, score, now));
                return updated.Contains('1') ? "UPDATED" + updated : "Score kept";
            case "getScoreV2":
                string text = string.Empty;
                int board = 1;
                foreach (DateTime from in Boards(now)) {
                    if (Top(playerLevel, from) is Score top)
                        text += "|" + board + "n|" + names.GetValueOrDefault(top.playerId, top.playerId) + "|" + board + "s|" + top.score;
                    board++;
                }
                return text + "|";
            default:
                return "Unknown method";
        }
    }

    // The starts of the three boards: today, the last 7 days, all time
    private static DateTime[] Boards(DateTime now) {
        return new[] { now.Date, now.AddDays(-7), DateTime.MinValue };
    }

    // The top score of a level since a time, the earliest on a tie
    private static Score Top(int playerLevel, DateTime from) {
        return scores.Where(s => s.playerLevel == playerLevel && s.time >= from)
                     .OrderByDescending(s => s.score).FirstOrDefault();
    }
}
