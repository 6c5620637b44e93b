/*
 * Runs each rule scenario by loading a scene, placing pooled cars, robots or bullets relative to
 * the player, stepping frames through Host and asserting on the resulting state, the texts shown,
 * the stored preferences or the printed output. SendCar and ActiveIn are the shared helpers: one
 * takes a car out of the parked pool into traffic, the other counts active cars per lane. The
 * LevelInfo settings are changed before Load, and the other settings after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on, related cases grouped.</summary>
public class RuleTests : GameTest
{
    /// <summary>Sends a parked car from the pool to x, dz ahead of the player, at the player's speed.</summary>
    static N_CarDrive SendCar(float x, float dz)
    {
        // First throws if every car is already active, so a test can send only as many cars as the
        // pool holds.
        var car = Cars.First(c => c.parked);
        Place(car.gameObject, x, 0.75f, Player.transform.position.z + dz);
        // ReSpawn comes after Place so that the car restarts from its new position; the speed is
        // then set to 10 on both fields, so the car neither accelerates nor brakes on its own.
        car.ReSpawn();
        car.CarSpeed = car.CarTargetSpeed = 10;
        return car;
    }

    /// <summary>
    /// Parked cars are skipped even if their Lane still holds a value from an earlier run.
    /// </summary>
    static int ActiveIn(int lane) => Cars.Count(c => !c.parked && c.Lane == lane);

    [Theory]
    [InlineData(1, 2, 11f, false)]
    [InlineData(2, 4, 3f, true)]
    public void A_car_in_lane_3_changes_to_lane_2_one_way_and_to_lane_4_the_wrong_way_in_two_way(int way, int lane, float x, bool wrongWay)
    {
        // The WayDirection and CarRobotType values must be set before Load for the scene to pick
        // them up.
        LevelInfo.WayDirection = way;
        LevelInfo.CarRobotType = 3;
        Load("Level");
        GM.ChangeLaneTimes = 1;
        var car = SendCar(6.85f, 10);
        // The loop below is bounded at 150 frames, so a car that never reaches Durum 2 fails on
        // the lane assertion instead of hanging the test.
        car.waitingTime = 1.2f;
        for (int i = 0; i < 150 && car.Durum != 2; i++) Host.Frame();
        Assert.Equal(lane, car.targetLane);
        // This loop waits out the change for at most 200 frames. The car starts at x 6.85 and ends
        // at x 11 in one-way traffic (lane 2) or at x 3 in two-way traffic (lane 4); precision 0
        // compares both values rounded to whole numbers.
        for (int i = 0; i < 200 && car.Durum == 2; i++) Host.Frame();

        Assert.Equal(x, car.transform.position.x, 0);
        Assert.Equal(wrongWay, car.WrongWay);
        // Only the wrong-way case ends with a negative z velocity.
        Assert.Equal(wrongWay, car.GetComponent<Rigidbody>().velocity.z < 0);
    }

    [Fact]
    public void A_car_slows_behind_a_slower_car_and_stops_for_a_robot()
    {
        LevelInfo.CarRobotType = 3;
        Load("Level");
        var slow = SendCar(11, 40);
        var fast = SendCar(11, 20);
        // The fast car starts 20 behind the slow car, and at speed 15 it closes that gap within
        // the 80 frames. It must then show Durum 1 with a speed of 10 to 10.5, which matches the
        // slow car's 10.
        fast.CarSpeed = fast.CarTargetSpeed = 15;
        var robot = Robots.First(r => r.parked);
        Place(robot.gameObject, 3, 2, Player.transform.position.z + 24);
        robot.ReSpawn();
        // This car is in the robot's x of 3, 14 behind it, so it must come to a full stop with
        // Durum 4. The slow car has nothing ahead of it and stays at Durum 0.
        var stopping = SendCar(3, 10);
        Host.Frames(80);

        Assert.Equal(1, fast.Durum);
        Assert.InRange(fast.CarSpeed, 10, 10.5f);
        Assert.Equal(4, stopping.Durum);
        Assert.Equal(0, stopping.CarSpeed);
        Assert.Equal(0, slow.Durum);
    }

    [Theory]
    [InlineData(1, -100f)]
    [InlineData(2, 0f)]
    public void A_spawner_sends_nothing_to_a_full_lane_or_onto_a_car_near_it(int laneMaxCount, float fromSpawner)
    {
        LevelInfo.CarRobotType = 1;
        Load("Level");
        // Cancelling the invoke keeps LaneMaxCount at the value set here for the 100 frames, so
        // the limit under test cannot rise during the run.
        GM.CancelInvoke("LaneMaxCountRaise");
        GM.LaneMaxCount = laneMaxCount;
        GM.CarSpawnTimes = 1;
        // With a limit of 1 the car sits 50 ahead and fills lane 1 by itself. With a limit of 2 it
        // sits 150 ahead, near the spawner. Either way lane 1 must still hold only that car, while
        // lane 4 receiving cars shows that spawning kept running.
        SendCar(15, 150 + fromSpawner);
        Host.Frames(100);

        Assert.Equal(1, ActiveIn(1));
        Assert.True(ActiveIn(4) > 0);
    }

    [Fact]
    public void Spawners_send_cars_first_then_robots_unless_the_game_type_is_cars_which_run_the_wrong_way_in_lanes_3_and_4_of_two_way_traffic()
    {
        Load("Level");
        Host.Frames(200);
        Assert.Contains(Cars, c => !c.parked);
        Assert.All(Robots, r => Assert.True(r.parked));
        // At this point 200 frames have brought cars only; by 600 frames in total, robots have
        // joined.
        Host.Frames(400);
        Assert.Contains(Robots, r => !r.parked);

        LevelInfo.CarRobotType = 1;
        LevelInfo.WayDirection = 2;
        Load("Level");
        Host.Frames(600);
        Assert.All(Robots, r => Assert.True(r.parked));
        var driving = Cars.Where(c => !c.parked).ToList();
        Assert.Contains(driving, c => c.Lane > 2);
        // For every active car, being in lane 3 or 4 must match exactly both WrongWay and a
        // negative speed.
        Assert.All(driving, c => Assert.Equal(c.Lane > 2, c.WrongWay && c.CarSpeed < 0));
    }

    [Fact]
    public void Robots_go_back_to_the_pool_when_shot_left_behind_or_fallen()
    {
        LevelInfo.CarRobotType = 1;
        Load("Level");
        Host.Frames(300);
        var robot = Robots[0];
        Place(robot.gameObject, 9, 2, Player.transform.position.z + 30);
        robot.ReSpawn();
        // The robot is 30 ahead, in the same frame setup; 30 frames after one frame of Shoot it
        // must be back in the pool.
        Hold(1, "Shoot");
        Host.Frames(30);
        Assert.True(robot.parked);

        // At 101 behind the player the robot is parked after a single frame.
        Place(robot.gameObject, 9, 2, Player.transform.position.z - 101);
        robot.ReSpawn();
        Host.Frame();
        Assert.True(robot.parked);

        // At x -30 the robot is off the road and must be parked within 70 frames.
        Place(robot.gameObject, -30, 2, Player.transform.position.z);
        robot.ReSpawn();
        Host.Frames(70);
        Assert.True(robot.parked);
    }

    [Fact]
    public void Crashes_cost_20_for_cars_and_robots_40_for_bullets_and_health_stops_at_0()
    {
        Load("Level");
        Hold(100, "Gas");
        var player = Player.transform.position;
        Place(Cars[0].gameObject, player.x, 0.75f, player.z + 2);
        Host.Frame();
        // 100 health minus 20 for the car gives 80. The crash also leaves the speed at 10 after
        // 100 frames of gas.
        Assert.Equal(80, LevelInfo.PlayerHealth);
        Assert.Equal(10, GM.PlayerSpeed);

        Place(Robots[0].gameObject, player.x, 2, player.z + 2);
        Host.Frame();
        Assert.Equal(60, LevelInfo.PlayerHealth);

        var bullet = Player.GetComponent<N_PlayerControl>().ShootObject;
        // The bullet is spawned 1 behind the player, so it hits on the next frame: 60 minus 40
        // gives 20.
        Object.Instantiate(bullet, Player.transform.position - new Vector3(0, 0, 1), Quaternion.identity);
        Host.Frame();
        Assert.Equal(20, LevelInfo.PlayerHealth);
        Object.Instantiate(bullet, Player.transform.position - new Vector3(0, 0, 1), Quaternion.identity);
        Host.Frame();
        // A second bullet would take the health to minus 20, but it must stop at 0 and end the
        // game.
        Assert.Equal(0, LevelInfo.PlayerHealth);
        Assert.True(GM.isGameOver);
        Assert.False(Shown("Control") || Shown("HUD"));
    }

    [Fact]
    public void Shots_need_robot_form_and_energy_and_running_out_of_energy_ends_the_game()
    {
        Load("Level");
        Host.Frames(50);
        Hold(1, "TransformToCar");
        Hold(5, "Shoot");
        Assert.Equal(100, LevelInfo.PlayerEnergy);
        // In car form, 5 frames of Shoot cost no energy and create no Kunai.
        Assert.DoesNotContain(Host.Objects(), g => g.name == "Kunai");

        Hold(1, "TransformToRobot");
        Host.Frames(200);
        // The 200 frames before this let the robot form take effect; an energy of 2 must then
        // allow exactly two shots before the game ends.
        LevelInfo.PlayerEnergy = 2;
        Hold(5, "Shoot");
        Assert.Equal(2, Host.Objects().Count(g => g.name == "Kunai"));
        Assert.True(GM.isGameOver);
        Host.Frames(40);
        Assert.Equal("GameOver", Host.Scene);
    }

    [Fact]
    public void Speed_stops_at_the_cap_and_scores_only_above_the_middle_of_the_range()
    {
        Load("Level");
        Host.Frames(30);
        GM.PlayerSpeed = 42;
        Host.Frames(100);
        // At speed 42 the score stays 0. At 50 it reaches 49 or 50 in 100 frames, and the up text
        // mirrors the score.
        Assert.Equal("0", Text("ScoreText"));
        GM.PlayerSpeed = 50;
        Host.Frames(100);
        Assert.InRange(GM.LevelScoreInt, 49, 50);
        Assert.Equal(Text("ScoreText"), Text("ScoreUpText"));
        GM.PlayerSpeed = 40;
        Host.Frame();
        Assert.Equal(" ", Text("ScoreUpText"));

        GM.PlayerSpeed = 74;
        Hold(10, "Gas");
        // Ten frames of gas from 74 must stop at 75, not go past it.
        Assert.Equal(75, GM.PlayerSpeed);
    }

    [Fact]
    public void Energy_pickup_restores_energy_and_both_messages_hide_after_three_seconds()
    {
        Load("Level");
        // EnergySpawnTime is raised so that the pickup under test is the one hit.
        LevelInfo.EnergySpawnTime = 1000;
        LevelInfo.PlayerEnergy = 10;
        DriveInto("EnergyObject");

        Assert.Equal("100", Text("EnergyText"));
        Assert.True(Shown("EnergyUpText") && !Shown("HealthUpText"));
        Host.Frames(150);
        Assert.False(Shown("EnergyUpText"));
    }

    [Fact]
    public void A_lower_score_keeps_the_high_score_and_posts_nothing()
    {
        PlayerPrefs.SetInt("HighScore", 500);
        // LG_LevelScore is the score handed to the GameOver scene, which copies it to
        // GO_LevelScore.
        PlayerPrefs.SetInt("LG_LevelScore", 90);
        Load("GameOver");

        Assert.Equal(500, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(90, PlayerPrefs.GetInt("GO_LevelScore"));
        Assert.DoesNotContain("[leaderboard]", Printed());
        Click("M_GO_Menu", "GOScoreSubmit");
        // The leaderboard is posted only on an explicit submit, with the level score of 90, not
        // with the high score of 500.
        Assert.Contains("[leaderboard] leaderboard_Tabela: 90 submitted, best", Printed());
    }

    [Fact]
    public void Replay_asks_for_an_interstitial_every_second_time_and_without_a_level_opens_the_selector()
    {
        Load("GameOver");
        Click("M_GO_Menu", "Replay");
        Assert.Equal("Level_Selector", Host.Scene);

        LevelInfo.Level_Name = "Level";
        // Select is lazy, so the three loads run only inside ToArray below, before the scene
        // assertion.
        var ads = Enumerable.Range(0, 3).Select(_ =>
        {
            Load("GameOver");
            Printed();
            Click("M_GO_Menu", "Replay");
            return Printed().Contains("[ad] interstitial");
        });
        // Only the second of three replays prints an interstitial request.
        Assert.Equal(new[] { false, true, false }, ads.ToArray());
        Assert.Equal("Level", Host.Scene);
    }

    [Fact]
    public void Language_moves_on_from_the_saved_one_and_wraps_from_the_sixth_to_english()
    {
        PlayerPrefs.SetInt("LangInt", 1);
        Load("Menu");
        Assert.Equal("TURKCE", Text("L_Language"));
        Click("M_Language", "ChangeLang");
        // The saved index 1 shows TURKCE, and one click moves to ESPAÑOL; three more clicks reach
        // PORTUGUÊS as the sixth entry.
        Assert.Equal("ESPAÑOL", Text("L_Language"));

        Click("M_Language", "ChangeLang");
        Click("M_Language", "ChangeLang");
        Click("M_Language", "ChangeLang");
        Assert.Equal("PORTUGUÊS", Text("L_Language"));
        Click("M_Language", "ChangeLang");
        Assert.Equal("ENGLISH", Text("L_Language"));
        // Wrapping past the sixth entry must store index 0 as well as show ENGLISH.
        Assert.Equal(0, PlayerPrefs.GetInt("LangInt"));
    }

    [Fact]
    public void Post_score_in_the_menu_submits_the_stored_high_score_and_show_scores_shows_the_best()
    {
        PlayerPrefs.SetInt("HighScore", 1000000);
        Load("Menu");
        // Posting from the menu sends the stored HighScore, here 1000000, with no game played.
        Click("M_GlobalMenuActions", "PostScore");
        Assert.Contains("[leaderboard] leaderboard_Tabela: 1000000 submitted", Printed());
        Click("M_GlobalMenuActions", "ShowScoreBoard");
        Assert.Contains("[leaderboard] leaderboard_Tabela shown: best 1000000", Printed());
    }
}
