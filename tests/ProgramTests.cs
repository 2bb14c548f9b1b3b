/*
 * Runs the guessing game as a child process fed with scripted guesses and checks what it printed:
 * Play plays one round and returns the whole output, and each test asserts on its prompts and
 * closing lines.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace RandomApp.Tests
{
    public class ProgramTests
    {
        // Plays one round in a child process, since Main ends with Console.ReadKey().
        static string Play(params string[] guesses)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "RandomApp.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process game = Process.Start(start))
            {
                game.StandardInput.Write(string.Join("\n", guesses) + "\n");
                // Closing input lets reads past the scripted guesses see end of input instead of
                // waiting.
                game.StandardInput.Close();
                // Draining error output alongside keeps a full error pipe from stalling the child
                // while output is read.
                game.StandardError.ReadToEndAsync();
                string output = game.StandardOutput.ReadToEnd();
                game.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void ThreeMissesShowTheSecret()
        {
            // The first three inputs are expected to be rejected without using a try, so the first
            // prompt appears four times.
            string output = Play("x", "", "99999999999", "10", "10", "10");
            Assert.Contains("-> 1. Tahminin: -> 1. Tahminin: -> 1. Tahminin: -> 1. Tahminin: -> 2. Tahminin: -> 3. Tahminin: ", output);
            Assert.Matches(@"Doldu\.\n-> Bilgisayar .+: \d\n", output);
        }

        [Fact]
        public void AHitEndsTheRoundAtThatTry()
        {
            string output;
            Match hit;
            int rounds = 0;
            do
            {
                // With guesses 0, 1, 2, a hit on try n means the secret is n - 1; for example, a
                // hit on try 3 reveals 2. Rounds that miss all three are replayed, up to 50 times.
                output = Play("0", "1", "2");
                hit = Regex.Match(output, @"Tebrik Ederim! (\d) Deneme .+\n-> Bilgisayar .+: (\d)\n-+\n");
            } while (!hit.Success && ++rounds < 50);
            Assert.True(hit.Success);
            int tries = int.Parse(hit.Groups[1].Value);
            Assert.Equal(tries - 1, int.Parse(hit.Groups[2].Value));
            // Nothing may be printed after the separator line.
            Assert.EndsWith(hit.Value, output);
        }
    }
}
