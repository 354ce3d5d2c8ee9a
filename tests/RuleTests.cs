/*
 * Checks across all ten levels that each chair seats its customers in the expected order and that
 * every customer shows every hair step. It also checks that tools stay locked until the customer
 * is seated and that they act only when dropped on that customer.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void EachLevelSeatsItsCustomersInOrderAndEachGetsEveryHairStep()
    {
        // Entry i lists the customer numbers for level i + 1. Level 1 has no left customer.
        string[][] right = { new[] { "1" }, new[] { "2" }, new[] { "3" }, new[] { "4", "1" }, new[] { "2" }, new[] { "1", "2" },
                             new[] { "4", "3" }, new[] { "5", "3", "1" }, new[] { "4", "2" }, new[] { "5", "1" } };
        string[][] left = { new string[0], new[] { "1" }, new[] { "4" }, new[] { "3" }, new[] { "1", "2" }, new[] { "3", "4" },
                            new[] { "1", "2" }, new[] { "2", "4" }, new[] { "1", "5", "3" }, new[] { "2", "4" } };
        // Except leaves the steps a customer never showed, and that set must be empty.
        string[] steps = { "wet hair", "comb 1", "comb 3", "comb 5", "cut hair", "dried hair", "coloured hair", "sprayed hair", "final hair" };
        for (int level = 1; level <= 10; level++)
        {
            // The same instance loops over all levels, so customers from the previous level are
            // dropped here.
            seen.Clear();
            Start("GamePlay", level);
            Serve(240);
            Assert.Equal(right[level - 1].Select(i => "right customer " + i), Customers("right"));
            Assert.Equal(left[level - 1].Select(i => "left customer " + i), Customers("left"));
            Assert.All(seen, customer => Assert.Empty(steps.Except(customer.Value)));
            Assert.NotNull(Find("success panel"));
        }
    }

    [Fact]
    public void ToolsWorkOnlyWhenUnlockedAndDroppedOnTheSeatedCustomer()
    {
        Start("GamePlay", 1);
        // The early click and comb drag bring no cover, no Drag on the water bottle and no comb 1
        // part.
        Do("click \"right stand\"", "drag comb rect", "wait 3.5");
        Assert.Null(Find("right cover"));
        Assert.Null(Find("water bottel").GetComponent<Drag>());
        Assert.Null(Find("comb 1"));

        Do("click \"right stand\"", "wait 1.6");
        Assert.NotNull(Find("right cover"));
        // Dropped on the stand instead of rect, the bottle starts no water and returns to its
        // resting place, still wobbling.
        Do("drag \"water bottel\" \"right stand\"", "wait 1");
        Assert.False(Find("right water").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(new Vector3(2.75f, 1.5f, 0), Find("water bottel").transform.position);
        Assert.NotNull(Find("water bottel").GetComponent<ButtonEffect>());
        Do("drag \"water bottel\" rect");
        Assert.True(Find("right water").GetComponent<ParticleSystem>().isPlaying);
    }
}
