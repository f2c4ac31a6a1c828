/*
 * Runs the method named by the first argument once per later argument, printing the rank fields
 * after each.
 */
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        HighscorePHP highscore = new HighscorePHP();
        for (int i = 1; i < args.Length; i++)
        {
            highscore.StartCoroutine(args[0], int.Parse(args[i]));
            Console.WriteLine(args[i] + ": rank " + highscore.m_rank + " of " + highscore.m_rankCount);
        }
    }
}
