// Stand-in for the user's API.dll, the tool library that APITools lists and runs.
using System;
using System.IO;

namespace API
{
    public class Tools
    {
        int Count;

        // Counts its runs on this instance, so the launcher's one shared instance is seen to keep state.
        public void CountRuns()
        {
            Count += 1;
            Console.WriteLine(Count);
        }

        // Prints the working directory, which is not where API.dll was found.
        public static void ShowWorkingDirectory()
        {
            Console.WriteLine(Directory.GetCurrentDirectory());
        }

        // Takes a parameter, which the launcher doesn't pass, so running it fails.
        public void AddToCount(int N)
        {
            Count += N;
            Console.WriteLine(Count);
        }
    }
}
