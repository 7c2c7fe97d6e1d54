// Stand-in for Rewired: a player keeps what a stand-in controller last sent for each action, as its source while not 0; no devices, no smoothing.
using System.Collections.Generic;

namespace Rewired;

public static class ReInput
{
    public static readonly PlayerList players = new();
}

public class PlayerList
{
    readonly Dictionary<int, Player> byId = new();
    public Player GetPlayer(int id) => byId[id] = byId.GetValueOrDefault(id) ?? new Player();
}

public class Player
{
    internal readonly Dictionary<string, InputActionSourceData> last = new();
    public float GetAxis(string action) => last.GetValueOrDefault(action).value;
    public float GetAxisRaw(string action) => GetAxis(action);

    public IList<InputActionSourceData> GetCurrentInputSources(string action) =>
        GetAxis(action) != 0 ? new[] { last[action] } : new InputActionSourceData[0];
}

public record Controller(string name)
{
    public void Send(int player, string action, float value) =>
        ReInput.players.GetPlayer(player).last[action] = new(this, value);
}

public record struct InputActionSourceData(Controller controller, float value);
