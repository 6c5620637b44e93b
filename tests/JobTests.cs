using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job the game sets out to do, through its scenes.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Language_button_changes_every_label_and_the_share_texts_and_is_kept()
    {
        Load("Menu");
        Click("M_Language", "ChangeLang");
        Click("M_GlobalMenuActions", "textSet");

        Assert.Equal("TURKCE", Text("L_Language"));
        Assert.Equal("OYNA", Text("L_Play"));
        Assert.Equal("CIKIS", Text("L_Escape"));
        Assert.Equal("Oyundan Çık", Find<M_GlobalMenuActions>().Cikis);
        // Loading another scene shows that the choice outlives the menu: the level's own health
        // label also comes up in the chosen language.
        Load("Level");
        Assert.Equal("SAGLIK", Text("L_Health"));
    }

    [Fact]
    public void Colour_button_saves_the_paint_and_the_level_uses_it()
    {
        Load("Menu");
        Click("N_PlayerTransformMaterial_Pref", "GetBlueColor");

        // The same index, 4, is read from both host lists, so the paint the menu saved is the one
        // the level puts on the robot model.
        Assert.Same(Scenes.PlayerTextures[4], Find<N_PlayerTransformMaterial_Pref>().Mat.GetTexture("_MainTex"));
        Load("Level");
        Assert.Same(Scenes.RobotMats[4], Named("Rigged").GetComponent<Renderer>().material);
    }

    [Fact]
    public void Sound_button_mutes_and_unmutes_every_sound()
    {
        PlayerPrefs.SetInt("LangInt", 1);
        Load("Menu");
        Click("M_GlobalMenuActions", "SoundOnOff");
        // This throws away what the first load printed, so the next check sees only output that
        // came after the mute.
        Printed();
        Load("Menu");
        // Running the menu for 600 frames gives sounds that start after load time to print, so a
        // failed mute would show up here.
        Host.Frames(600);
        Click("clicksound", "GetClickSound");
        Assert.DoesNotContain("[sound]", Printed());

        // Unmuting, then clicking and reloading, must bring back the click, background and
        // menu-voice sounds.
        Click("M_GlobalMenuActions", "SoundOnOff");
        Click("clicksound", "GetClickSound");
        Load("Menu");
        Host.Frames(600);
        var sounds = Printed();
        Assert.Contains("[sound] Click", sounds);
        Assert.Contains("[sound] Background", sounds);
        Assert.Contains("[sound] MenuVoice", sounds);
    }

    [Fact]
    public void Level_selection_starts_the_level_with_its_game_type_and_traffic()
    {
        Load("Menu");
        Click("M_LevelSelector", "OpenLevelSelector");
        Click("M_LevelSelector", "SelectRobots");
        Click("M_LevelSelector", "SelectTwoWay");
        Click("M_LevelSelector", "PlayLevel", "Level");

        Assert.Equal("Level", Host.Scene);
        // WayDirection 2 is the value the two-way choice is expected to leave in the game manager.
        Assert.Equal(2, GM.WayDirection);
        Host.Frames(300);
        // After 300 frames at least one robot is driving while every car stays parked, so this
        // traffic is made of robots only.
        Assert.Contains(Robots, r => !r.parked);
        Assert.All(Cars, c => Assert.True(c.parked));

        DriveOffTheRoad();
        // These frames give the game-over scene time to load before Replay is clicked on its menu.
        Host.Frames(100);
        Click("M_GO_Menu", "Replay");
        Assert.Equal("Level", Host.Scene);
    }

    [Fact]
    public void Driving_gas_steers_and_brakes_the_player_along_the_road()
    {
        Load("Level");
        Hold(100, "Gas");

        Assert.True(Player.GetComponent<N_PlayerControl>().isGround);
        Assert.Equal(2.11f, Player.transform.position.y, 2);
        Assert.True(Player.transform.position.z > 20);
        Assert.InRange(GM.PlayerSpeed, 45, 50);
        // HizText shows the speed times four, truncated: a speed of 47.6 gives 190.4, which reads
        // "190".
        Assert.Equal(((int)(GM.PlayerSpeed * 4)).ToString(), Text("HizText"));
        Assert.NotEqual("0", Text("ScoreText"));

        float x = Player.transform.position.x;
        Steer(20, 1, "Gas");
        // Twenty frames of full right steering with gas must move the player more than one unit
        // toward positive x.
        Assert.True(Player.transform.position.x > x + 1);
        Hold(100, "Brake");
        // After 100 frames of braking the speed is exactly 10, not 0, so braking stops at that
        // speed.
        Assert.Equal(10, GM.PlayerSpeed);
    }

    [Fact]
    public void Car_and_robot_transform_both_ways_and_the_robot_jumps_lands_and_shoots()
    {
        Load("Level");
        Host.Frames(50);
        // The player has two box colliders. The checks expect the second one enabled in car form
        // and the first one enabled in robot form.
        var colliders = Player.GetComponents<BoxCollider>();
        Hold(1, "TransformToCar");
        Host.Frame();
        Assert.False(GM.isRobot);
        Assert.True(colliders[1].enabled && !colliders[0].enabled);
        Hold(1, "TransformToRobot");
        Host.Frame();
        Assert.True(GM.isRobot);
        Assert.True(colliders[0].enabled && !colliders[1].enabled);
        Host.Frames(300);

        Hold(5, "Jump");
        float top = 0;
        // The loop keeps the highest y seen over 150 frames. The jump must climb above 5, and the
        // player must then be back on the ground at its riding height.
        for (int i = 0; i < 150; i++, Host.Frame()) top = System.Math.Max(top, Player.transform.position.y);
        Assert.True(top > 5);
        Assert.True(Player.GetComponent<N_PlayerControl>().isGround);
        Assert.Equal(2.11f, Player.transform.position.y, 1);

        int energy = LevelInfo.PlayerEnergy;
        Hold(1, "Shoot");
        // Energy was read from LevelInfo before the shot, so the label must show exactly one less
        // right after a single frame of Shoot.
        Assert.Equal((energy - 1).ToString(), Text("EnergyText"));
        Assert.Contains(Host.Objects(), g => g.name == "Kunai");
    }

    [Fact]
    public void Traffic_fills_the_lanes_and_the_cars_passed_go_back_to_the_pool()
    {
        // This is set before Load so that cars, which this test counts, fill the lanes.
        LevelInfo.CarRobotType = 1;
        Load("Level");
        Host.Frames(150);
        var driving = Cars.Where(c => !c.parked).ToList();
        Assert.NotEmpty(driving);
        // Every driving car starts more than 100 units ahead of the player.
        Assert.All(driving, c => Assert.True(c.transform.position.z > Player.transform.position.z + 100));

        // The player is moved to 150 units beyond the first driving car. One frame later, the
        // passed count must equal the number of driving cars and each of them must be parked
        // again.
        Place(Player, -0.5f, 2.11f, driving[0].transform.position.z + 150);
        Host.Frame();
        Assert.Equal(driving.Count, GM.PassedCars);
        Assert.All(driving, c => Assert.True(c.parked));
    }

    [Fact]
    public void Pickups_restore_health_and_energy_and_show_their_message()
    {
        Load("Level");
        LevelInfo.HealthSpawnTime = 1000;
        LevelInfo.PlayerHealth = 40;
        // DriveInto waits 30 frames for the drop, puts the player 10 units behind it at riding
        // height, and holds gas for 60 frames.
        DriveInto("HealthObject");

        // Health goes from 40 to 100, and the pickup object is gone from the scene.
        Assert.Equal("100", Text("HealthText"));
        Assert.True(Shown("HealthUpText"));
        Assert.Equal("HEALTH +", Text("HealthUpText"));
        Assert.DoesNotContain(Host.Objects(), g => g.name == "HealthObject");
    }

    [Fact]
    public void Damage_from_a_crash_then_leaving_the_road_ends_the_game()
    {
        Load("Level");
        Hold(100, "Gas");
        // A parked car is taken from the pool, set 15 units ahead of the player at x 9, and
        // respawned there, so the player runs into it while still holding gas.
        var car = Cars.First(c => c.parked);
        Place(car.gameObject, 9, 0.75f, Player.transform.position.z + 15);
        car.ReSpawn();
        Hold(60, "Gas");
        // The crash costs 20 health: 100 falls to 80.
        Assert.Equal("80", Text("HealthText"));
        Assert.True(car.Crashed);

        DriveOffTheRoad();
        // Leaving the road sets health to 0 at once, and the scene turns to GameOver within 40
        // more frames.
        Assert.Equal(0, LevelInfo.PlayerHealth);
        Host.Frames(40);
        Assert.Equal("GameOver", Host.Scene);
    }

    [Fact]
    public void Pause_stops_the_game_resume_goes_on_and_replay_starts_afresh()
    {
        Load("Level");
        Assert.True(Shown("Splash"));
        Host.Frames(60);
        Assert.False(Shown("Splash"));

        Click("M_PauseMenu", "PauseButton");
        Assert.True(Shown("Pause") && !Shown("Control") && GM.isPaused);
        float z = Player.transform.position.z;
        Hold(200, "Gas");
        // While the game is paused, 200 frames of gas leave the player's z exactly where it was.
        Assert.Equal(z, Player.transform.position.z);

        Click("M_PauseMenu", "PauseButton");
        Assert.True(Shown("Control") && !Shown("Pause"));
        Hold(20, "Gas");
        Assert.True(Player.transform.position.z > z);

        Click("M_PauseMenu", "PauseButton");
        // Replay is clicked while the game is paused. The speed, score and health labels must be
        // back at their starting values of 40, 0 and 100.
        Click("M_PauseMenu", "Replay");
        Assert.True(Text("HizText") == "40" && Text("ScoreText") == "0" && Text("HealthText") == "100");
        Assert.True(Shown("Control") && !Shown("Pause"));
    }

    [Fact]
    public void Game_over_shows_score_and_coins_keeps_the_high_score_and_replays()
    {
        PlayerPrefs.SetInt("TotalCoin", 10);
        LevelInfo.Level_Name = "Level";
        Load("Level");
        Hold(150, "Gas");
        DriveOffTheRoad();
        // The score is read as soon as the run ends, before the frames that load the game-over
        // scene.
        int score = GM.LevelScoreInt;
        Host.Frames(100);

        Assert.Equal("GameOver", Host.Scene);
        Assert.True(Shown("ScoreUI"));
        Assert.Equal(score.ToString(), Text("ScoreText"));
        // Coins won are a third of the score, rounded down. A score of 100 gives 33, and with the
        // 10 already held the total reads 43.
        Assert.Equal((score / 3).ToString(), Text("AltinText"));
        Assert.Equal((10 + score / 3).ToString(), Text("CoinText"));
        Assert.Equal(score, PlayerPrefs.GetInt("HighScore"));
        Assert.Contains($"[leaderboard] leaderboard_Tabela: {score} submitted", Printed());

        Click("M_GO_Menu", "Replay");
        Assert.Equal("Level", Host.Scene);
        // GameOver is loaded again before each button, because each click leaves that scene.
        Load("GameOver");
        Click("M_GO_Menu", "MainMenu");
        Assert.Equal("Menu", Host.Scene);
        Load("GameOver");
        Click("M_GO_Menu", "ExitGame");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void Menu_showcase_transforms_the_camera_sways_and_the_links_open()
    {
        PlayerPrefs.SetInt("LangInt", 1);
        Load("Menu");
        var camera = Named("Camera").transform;
        var showcase = Find<TransformControllerMenu>();
        var start = Printed();
        // Loading the menu alone must print the music and an interstitial ad request.
        Assert.Contains("[sound] Music", start);
        Assert.Contains("[ad] interstitial", start);

        Host.Frames(199);
        // The camera's x is sampled twice, after 199 and after 299 frames, and checked to three
        // decimals: first -0.4, then -0.2.
        Assert.Equal(-0.4f, camera.position.x, 3);
        Host.Frames(100);
        Assert.Equal(-0.2f, camera.position.x, 3);
        Host.Frames(250);
        // After 550 frames the showcase is still a car. One frame of RightArrow turns it into a
        // robot and plays the menu voice and the transform sound.
        Assert.False(showcase.isRobot);
        Hold(1, "RightArrow");
        Assert.True(showcase.isRobot);
        var sounds = Printed();
        Assert.Contains("[sound] MenuVoice", sounds);
        Assert.Contains("[sound] Transform", sounds);

        Click("clicksound", "GetClickSound");
        Click("IOS_Menu", "Paylas");
        Click("IOS_Menu", "DigerOyunlar");
        Click("IOS_Menu", "Oyver");
        var printed = Printed();
        Assert.Contains("[sound] Click", printed);
        // Each of the three IOS_Menu buttons must print its own store address through OpenURL.
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.examplestudio.AutoBot", printed);
        Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Example+Studio", printed);
        Assert.Contains("[url] market://details?id=com.examplestudio.AutoBot", printed);
    }

    [Fact]
    public void Effects_show_the_frame_rate_spin_fade_loop_shoot_and_follow_quality()
    {
        Load("Menu");
        var spark = Named("Spark");
        Host.Frames(40);
        // The Spark taken at load is gone after 40 frames, and after 80 more frames a new object
        // named Spark exists.
        Assert.DoesNotContain(spark, Host.Objects());
        Host.Frames(80);
        Assert.Contains(Host.Objects(), g => g.name == "Spark");

        Load("Level");
        Host.Frames(60);
        // The single GUI label is the frame-time readout: 20 ms per frame shows as 50 fps, since
        // 1000 divided by 20 is 50.
        Assert.Equal("20.0 ms (50 fps)", Host.GuiLabels.Single());
        Assert.Equal(-0.5f, Named("RoadA").GetComponent<Renderer>().material.GetTexture("_MainTex").mipMapBias);
        Assert.False(Shown("StartLight"));
        Assert.Contains(Host.Objects(), g => g.name == "EnemyBullet");

        Hold(1, "Shoot");
        var kunai = Named("Kunai").transform;
        Host.Frames(5);
        // The kunai spins, so the z part of its rotation is no longer 0 after 5 frames, and by
        // then it is more than 10 units ahead of the player.
        Assert.NotEqual(0, kunai.rotation.z);
        Assert.True(kunai.position.z > Player.transform.position.z + 10);

        var shots = Host.Objects().Where(g => g.tag == "bullet").ToList();
        Assert.Contains(shots, g => g.name == "EnemyBullet");
        Click("M_PauseMenu", "PauseButton");
        Host.Frames(100);
        // The bullets collected before the pause, the enemy's among them, must all still exist
        // after 100 paused frames.
        Assert.All(shots, shot => Assert.Contains(shot, Host.Objects()));
    }
}
