using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void CoinBalanceIsUnclampedAndResets()
    {
        var game = GameManager.Instance;
        game.ResetCoin();
        game.SetCoin(100, true);
        game.SetCoin(150, false);
        // 100 minus 150 gives -50, so spending is not stopped at zero.
        Assert.Equal(-50, game.GetCoin());
        game.ResetCoin();
        Assert.Equal(0, game.GetCoin());
    }

    [Fact]
    public void RateUsDialogShowsOnTheThirdVisitOnly()
    {
        var visits = Enumerable.Range(0, 4).Select(_ =>
        {
            var rate = new GameObject("RateUs").AddComponent<RateUsScript>();
            rate.rateUsDialog = new GameObject("RateUsDialog");
            // Each step starts only behaviours not started before, so each pass starts just the
            // new RateUsScript.
            Engine.Step(0.1f);
            return rate;
        }).ToList();
        Assert.Equal(new[] { false, false, true, false }, visits.Select(rate => rate.rateUsDialog.activeSelf));
        visits[2].rateUs();
        Assert.False(visits[2].rateUsDialog.activeSelf);
    }

    [Fact]
    public void CompleteSoundIsDelayedInSamples()
    {
        var player = new GameObject("Player");
        var source = player.AddComponent<AudioSource>();
        var sound = player.AddComponent<PlaySound>();
        sound.PlayCompleteSound(1.5);
        Assert.Equal("AudioSource playing 66150 samples late", source.ToString());
        // Text that is not a number throws instead of playing.
        Assert.Throws<FormatException>(() => sound.PlayCompleteSound("soon"));
    }
}
