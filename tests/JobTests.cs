using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job the game sets out to do.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Driving_gas_lands_the_player_and_speeds_it_up_along_the_road()
    {
        Load("Level");
        Hold(100, "Gas");

        Assert.True(Player.GetComponent<N_PlayerControl>().isGround);
        Assert.Equal(2.11f, Player.transform.position.y, 2);
        Assert.True(GM.PlayerSpeed > GM.PlayerMinSpeed);
        Assert.True(Player.transform.position.z > 20);
        Assert.Equal(((int)(GM.PlayerSpeed * 4)).ToString(), Text("HizText"));
    }
}
