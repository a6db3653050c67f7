using System;
using System.Globalization;
using System.Linq;
using Localization.Cultures;

namespace Localization
{
    /// <summary>
    /// Prints the translation of a key, with its arguments, under each installed culture.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Takes the key, then its arguments, from the command line.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: example KEY [ARGUMENT...]");
                return 2;
            }
            Console.WriteLine($"Default culture: {LocalizationHandler.DefaultCulture.Name}");
            foreach (CultureInfo culture in LocalizationHandler.SupportedCultures)
            {
                Resources.Culture = culture;
                string translation = LocalizationHandler.TranslateHardKey(args[0], args.Skip(1).ToArray());
                Console.WriteLine($"{culture.Name}: {translation ?? $"unknown key '{args[0]}'"}");
            }
            return 0;
        }
    }
}
