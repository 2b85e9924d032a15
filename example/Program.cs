/*
 * A command-line driver that runs the three string extensions on the first argument: an ordinal
 * search for the second argument, FormD normalization and forced UTF-8 normalization. It prints
 * each result.
 */
using System;
using System.Text;

namespace me_taskbroker
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: example <text> <needle> [start] [length]");
                return 1;
            }
            string text = args[0];
            // An omitted start or length is passed as -1. int.Parse throws on non-numeric text.
            int start = args.Length > 2 ? int.Parse(args[2]) : -1;
            int length = args.Length > 3 ? int.Parse(args[3]) : -1;
            Console.WriteLine("IndexOfOrdinal: " + text.IndexOfOrdinal(args[1], start, length));
            string d = text.SmartNormalize(NormalizationForm.FormD);
            Console.WriteLine("SmartNormalize: " + d.Length + " chars, same instance: " + ReferenceEquals(d, text));
            Console.WriteLine("WrapNormalization: " + text.WrapNormalization(true, Encoding.UTF8).Length + " chars");
            return 0;
        }
    }
}
