using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

// Tests of the game's scripts, run through the stand-in engine's frame step.
public class GameTests
{
    public GameTests()
    {
        Engine.LoadScene("MainLearn");
        Engine.axes.Clear();
        StaticValue.iScore = 10;
    }

    /// <summary>
    /// Objects sit on the z axis, so the engine's contact rule, less than 1 apart, is set up by
    /// distance alone.
    /// </summary>
    static GameObject Make(string name, float z, params Type[] components)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(0, 0, z);
        foreach (Type t in components) o.AddComponent(t);
        return o;
    }

    /// <summary>
    /// IntelliList selects knowledge by this tag, so knowledge made without it is not listed.
    /// </summary>
    static GameObject MakeKnowledge(float z)
    {
        GameObject o = Make("Knowledge", z, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Knowledge));
        o.tag = Constants.TAG_KNOWLEDGE;
        return o;
    }

    static T MakeObstruction<T>(float z) where T : ObstructionBase
    {
        GameObject o = Make(typeof(T).Name, z, typeof(T), typeof(AudioSource));
        o.GetComponent<AudioSource>().clip = new AudioClip { name = typeof(T).Name };
        return o.GetComponent<T>();
    }

    // The player as the game joins it, with the child where hit people are stacked.
    static Player MakePlayer()
    {
        // Contacts are only checked between objects that have a Collider.
        Player player = Make("Cube", 0, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Player)).GetComponent<Player>();
        player.goOldWomanSetPosition = new GameObject("Stack");
        player.goOldWomanSetPosition.transform.parent = player.transform;
        return player;
    }

    static (float, float, float) Xyz(Vector3 v) => (v.x, v.y, v.z);

    static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
    }

    [Fact]
    public void TitleResetsScoreAndSpaceStartsMainLearn()
    {
        Engine.LoadScene("Title");
        Make("Title", 0, typeof(Test));
        Frames(1);
        Assert.Equal(0, StaticValue.iScore);
        Assert.Equal("Title", Engine.scene);
        Engine.Frame(0.02f, KeyCode.Space);
        Assert.Equal("MainLearn", Engine.scene);
    }

    [Fact]
    public void CallSceneLoadsEachSceneByName()
    {
        foreach (string name in new[] { "Title", "MainLearn", "Main", "Result", "GameOver" })
        {
            // Each CallX method is static and takes no arguments. Its load waits for the end of
            // the next frame, so the name differs before Frames(1) and matches after; Title comes
            // first because the constructor left MainLearn.
            typeof(CallScene).GetMethod("Call" + name).Invoke(null, null);
            Assert.NotEqual(name, Engine.scene);
            Frames(1);
            Assert.Equal(name, Engine.scene);
        }
    }

    [Fact]
    public void CountdownShowsTwoDecimalsHoldsAtZeroAndLoadsGameOver()
    {
        GameManagerMain manager = Make("Manager", 0, typeof(GameManagerMain), typeof(Text)).GetComponent<GameManagerMain>();
        manager.textTimeCount = manager.GetComponent<Text>();
        manager.fTimeLimit = 0.5f;
        // Three frames of 0.25 against a 0.5 limit read 0.50, 0.25, then 0.00, where the time
        // holds at 0 and GameOver loads.
        Frames(1, 0.25f);
        Assert.Equal("0.50", manager.textTimeCount.text);
        Frames(1, 0.25f);
        Assert.Equal("0.25", manager.textTimeCount.text);
        Assert.Equal("MainLearn", Engine.scene);
        Frames(1, 0.25f);
        Assert.Equal("0.00", manager.textTimeCount.text);
        Assert.Equal(0, StaticValue.fTime);
        Assert.Equal("GameOver", Engine.scene);
    }

    [Fact]
    public void PlayerWalksAlongItsForwardWithTheVerticalAxis()
    {
        Player player = MakePlayer();
        // A yaw of 90 degrees turns forward (0, 0, 1) into (1, 0, 0). Ten frames of 0.02 at speed
        // 5 then move 5 × 0.2 = 1 along x.
        player.transform.eulerAngles = new Vector3(0, 90, 0);
        Engine.axes["Vertical"] = 1;
        Frames(10);
        Assert.Equal(player.fVerticalMoveSpeed * 0.2f, player.transform.position.x, 4);
        Assert.Equal(0, player.transform.position.z, 4);
    }

    [Fact]
    public void BananaThrowsThePlayerAndCostsAPoint()
    {
        Player player = MakePlayer();
        ObstructionBanana banana = MakeObstruction<ObstructionBanana>(1.5f);
        banana.power = 3;
        Engine.axes["Vertical"] = 1;
        // The player steps 0.1 a frame. At z 0.6, after frame 6, it is 0.9 from the banana at 1.5,
        // so the contact fires in that frame.
        Frames(10);
        Assert.Equal(9, StaticValue.iScore);
        Assert.Equal((0f, 20f, 3f), Xyz(player.GetComponent<Rigidbody>().velocity));
        Assert.True(banana.GetComponent<CapsuleCollider>().isTrigger);
    }

    [Fact]
    public void PeopleClimbOnOnceSlowThePlayerAndCostTwoPoints()
    {
        Player player = MakePlayer();
        float speed = player.fVerticalMoveSpeed;
        ObstructionPeople first = MakeObstruction<ObstructionPeople>(1.5f);
        ObstructionPeople second = MakeObstruction<ObstructionPeople>(3f);
        Engine.axes["Vertical"] = 1;
        // Two hits from 10 leave 6. A repeated effect on a stacked person changes neither score
        // nor count.
        Frames(30);
        Assert.Equal(player.goOldWomanSetPosition.transform, first.transform.parent);
        Assert.Equal(player.goOldWomanSetPosition.transform, second.transform.parent);
        Assert.Equal((0f, 0.1f, -0.2f), Xyz(first.transform.localPosition));
        Assert.Equal((0f, 0.3f, -0.5f), Xyz(second.transform.localPosition));
        Assert.Equal(speed - 2, player.fVerticalMoveSpeed);
        Assert.Equal(6, StaticValue.iScore);
        first.ObstrucionEffect(player.gameObject);
        Assert.Equal(6, StaticValue.iScore);
        Assert.Equal(2, player.iNumberOfHitPeople);
    }

    [Fact]
    public void LeanPlayerTurnsTheBodyAboutUp()
    {
        Rigidbody body = Make("Cube", 0, typeof(Rigidbody), typeof(LeanPlayer)).GetComponent<Rigidbody>();
        Engine.axes["Horizontal"] = -1;
        Frames(1);
        // With the axis at −1 and one frame of 0.02, the expected y works out to −π × 10 × 0.02 ≈
        // −0.628.
        Assert.Equal((0f, -3.1415926535f * 10 * 0.02f, 0f), Xyz(body.angularVelocity));
    }

    [Fact]
    public void PlayerMoveSpinsAboutY()
    {
        PlayerMove move = Make("Spinner", 0, typeof(PlayerMove)).GetComponent<PlayerMove>();
        move.RotateSpeed = 90;
        // Four frames of 0.25 make one second, so 90 degrees a second ends at a yaw of 90.
        Frames(4, 0.25f);
        Vector3 angles = move.transform.eulerAngles;
        Assert.Equal(90, angles.y, 3);
        Assert.Equal(0, angles.x % 360, 3);
        Assert.Equal(0, angles.z % 360, 3);
    }

    [Fact]
    public void KnowledgeNeverSleeps()
    {
        GameObject knowledge = MakeKnowledge(0);
        Frames(1);
        Assert.Equal(-1f, knowledge.GetComponent<Rigidbody>().sleepThreshold);
    }

    [Fact]
    public void KnowledgeParentCarriesOnlyKnowledge()
    {
        GameObject parent = Make("Cube", 0, typeof(CapsuleCollider), typeof(KnowledgeParent));
        GameObject knowledge = MakeKnowledge(0.5f);
        GameObject other = Make("Other", -0.5f, typeof(CapsuleCollider));
        // Knowledge at 0.5 and the other object at −0.5 are each 0.5 from the parent. They are
        // exactly 1 apart from each other, which is not under 1, so no contact fires between them.
        Frames(1);
        Assert.Equal(parent.transform, knowledge.transform.parent);
        Assert.Null(other.transform.parent);
        parent.transform.position = new Vector3(0, 0, 2);
        // The knowledge keeps its local z of 0.5 under the unrotated parent, giving 2 + 0.5 = 2.5.
        Assert.Equal(2.5f, knowledge.transform.position.z, 4);
    }

    [Fact]
    public void CounterCountsKnowledgeInsideOnly()
    {
        Make("Counter", 0, typeof(CapsuleCollider), typeof(Counter)).GetComponent<Collider>().isTrigger = true;
        GameObject knowledge = MakeKnowledge(5);
        Make("Other", 0.5f, typeof(CapsuleCollider));
        // The untagged object at 0.5 enters the trigger without scoring. Knowledge moved within
        // range adds 1, and moving it back to 5 takes the point away.
        Frames(1);
        Assert.Equal(10, StaticValue.iScore);
        knowledge.transform.position = new Vector3(0, 0, 0.5f);
        Frames(1);
        Assert.Equal(11, StaticValue.iScore);
        knowledge.transform.position = new Vector3(0, 0, 5);
        Frames(1);
        Assert.Equal(10, StaticValue.iScore);
    }

    [Fact]
    public void GoalLoadsResult()
    {
        Make("Goal", 0, typeof(CapsuleCollider), typeof(Goal)).GetComponent<Collider>().isTrigger = true;
        Make("Cube", 0.5f, typeof(CapsuleCollider));
        // The cube at 0.5 enters the goal's trigger, and Result loads at the end of this same
        // frame.
        Frames(1);
        Assert.Equal("Result", Engine.scene);
    }

    [Fact]
    public void ResultShowsScoreAndSpaceGoesToTitle()
    {
        StaticValue.iScore = 7;
        Text score = Make("Score", 0, typeof(Text)).GetComponent<Text>();
        Make("Result", 0, typeof(Result));
        Frames(1);
        Assert.Equal("SCORE:700", score.text);
        Engine.Frame(0.02f, KeyCode.Space);
        Assert.Equal("Title", Engine.scene);
    }

    [Fact]
    public void MoveTitleSceneSpaceGoesToTitle()
    {
        Make("GameOver", 0, typeof(MoveTitleScene));
        Frames(1);
        Assert.Equal("MainLearn", Engine.scene);
        Engine.Frame(0.02f, KeyCode.Space);
        Assert.Equal("Title", Engine.scene);
    }

    [Fact]
    public void ChasersTurnAndStepTowardTheirTarget()
    {
        Transform cube = Make("Cube", 0).transform;
        cube.position = new Vector3(10, 0, 0);
        Transform mother = Make("GroundMother", 0, typeof(GroundMother)).transform;
        Transform speedSter = Make("SpeedSter", 0, typeof(SpeedSter)).transform;
        speedSter.GetComponent<SpeedSter>().target = cube;
        // The first second is a burst second: 5 times the step.
        foreach (float step in new[] { 0.05f, 0.05f, 0.05f, 0.01f })
        {
            Vector3 before = speedSter.position;
            // At 0.25 seconds a frame, 0.05 is 0.2 a second for three frames and 0.01 is 0.04 a
            // second, a ratio of 5.
            Frames(1, 0.25f);
            Assert.Equal(step, System.Numerics.Vector3.Distance(before, speedSter.position), 4);
        }
        Assert.True(mother.forward.x > 0.9f && mother.position.x > 0.02f);
        Assert.True(speedSter.forward.x > 0.9f);
    }

    [Fact]
    public void StDropsTheListedKnowledgeLastFirst()
    {
        Player player = MakePlayer();
        GameObject first = MakeKnowledge(5), second = MakeKnowledge(6);
        first.transform.parent = player.transform;
        // At 5 and 6 the two are exactly 1 apart and far from the player, so no contact fires, and
        // parenting keeps those world positions.
        second.transform.parent = player.transform;
        Make("GameObject", -5, typeof(IntelliList), typeof(St));
        Engine.Frame(0.02f, KeyCode.N);
        // FindGameObjectsWithTag keeps creation order, so second is last in IntelliList's list and
        // M drops it first. The N frame is also the one where St and IntelliList run Start.
        Engine.Frame(0.02f, KeyCode.M);
        Assert.Null(second.transform.parent);
        Assert.Equal(player.transform, first.transform.parent);
        Engine.Frame(0.02f, KeyCode.M);
        Assert.Null(first.transform.parent);
    }

    [Fact]
    public void TenmetuFadesUpAndDown()
    {
        Image image = Make("Blink", 0, typeof(Image), typeof(Tenmetu)).GetComponent<Image>();
        image.color = new Color(1, 1, 1, 0);
        image.GetComponent<Tenmetu>().speed = 0.5f;
        // From alpha 0 at speed 0.5, the alpha climbs 0.5 a frame, turns at 1, falls to 0 and
        // climbs again.
        foreach (float alpha in new[] { 0.5f, 1f, 0.5f, 0f, 0.5f })
        {
            Frames(1);
            Assert.Equal(alpha, image.color.a);
        }
    }
}
