// Plays the engine's part: makes the first scene's object, runs its frames and prints each
// screen. Commands on standard input: tap X Y, back, wait SECONDS, state NAME.
using System;
using System.Globalization;
using UnityEngine;

const float frame = 0.1f;

// Awake runs inside AddComponent; the first frame then gives Start and draws the screen that Show
// prints.
new GameObject("GameManager").AddComponent<GameManager>();
StandIn.RunFrame(frame);
Show();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    switch (words[0])
    {
        case "tap":
            // The tap frame records the screen that was tapped; the second frame draws whatever
            // screen the tap opened.
            StandIn.Tap(Number(words[1]), Number(words[2]));
            StandIn.RunFrame(frame);
            StandIn.RunFrame(frame);
            break;
        case "back":
            StandIn.PressBack();
            StandIn.RunFrame(frame);
            StandIn.RunFrame(frame);
            break;
        case "wait":
            // Counts whole frames: wait 2 runs 20 frames, and wait 0.04 gives 0.4, which rounds to
            // 0, so no frame runs.
            for (int i = 0; i < Math.Round(Number(words[1]) / frame); i++)
            {
                StandIn.RunFrame(frame);
            }
            break;
        case "state":
            // The name must match a GAME_STATE member exactly, or Enum.Parse throws.
            GameStates.SetCurrent_State_TO(Enum.Parse<GAME_STATE>(words[1]));
            StandIn.RunFrame(frame);
            break;
        default:
            Console.WriteLine("commands: tap X Y, back, wait SECONDS, state NAME");
            // Skips Show, so the usage line is not followed by a redraw.
            continue;
    }
    Show();
}

static float Number(string word)
{
    // Uses the invariant culture, so 1.5 parses the same under any locale.
    return float.Parse(word, CultureInfo.InvariantCulture);
}

static void Show()
{
    Console.WriteLine("== " + GameStates.currentState);
    foreach (string drawn in StandIn.screen)
    {
        Console.WriteLine("   " + drawn);
    }
}
