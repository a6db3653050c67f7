using System.Reflection;
using System.Windows.Data;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows;
using Localization.Cultures;

namespace Localization
{
    /// <summary>
    /// Initializes localization of resources dictionaries and provides functions that handle resource translation.
    /// </summary>
    public class LocalizationHandler
    {
        /// <summary>
        /// The default Culture code to use, meaning US english.
        /// </summary>
        private const string DefaultCultureCode = "en-US";

        /// <summary>
        /// Caches if the installed Cultures were already queried.
        /// </summary>
        private static readonly bool bFoundInstalledCultures;

        /// <summary>
        /// The resource data provider responsible for updating bindings at runtime.
        /// </summary>
        private static ObjectDataProvider m_provider;

        /// <summary>
        /// Gets the cultures whose satellite resource assemblies are installed.
        /// </summary>
        public static List<CultureInfo> SupportedCultures { get; }

        /// <summary>
        /// Gets the default Culture to fallback to for culture specific resources.
        /// </summary>
        public static CultureInfo DefaultCulture { get; }

        /// <summary>
        /// Gets the resource data provider responsible for updating bindings at runtime.
        /// </summary>
        public static ObjectDataProvider ResourceProvider => m_provider ?? (m_provider = (ObjectDataProvider)Application.Current.FindResource("Resources"));

        /// <summary>
        /// Static constructor initializing default cultures etc.
        /// </summary>
        static LocalizationHandler()
        {
            SupportedCultures = new List<CultureInfo>();
            // The static constructor runs once per application domain, so this flag is always
            // false when checked here.
            if (!bFoundInstalledCultures)
            {
                // Search for supported cultures in the application folders
                CultureInfo LastCandidate = new CultureInfo("");
                // Only the direct subfolders of the folder holding this assembly are searched.
                foreach (string Directory in System.IO.Directory.GetDirectories(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)))
                {
                    try
                    {
                        DirectoryInfo Folder = new DirectoryInfo(Directory);
                        // Folder names that are not culture names throw here, and the catch
                        // clauses below skip those folders.
                        LastCandidate = CultureInfo.GetCultureInfo(Folder.Name);
                        string AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
                        // Satellite assemblies are named after the executing assembly plus
                        // ".resources.dll". A culture folder without that file is not counted as
                        // supported.
                        if(Folder.GetFiles($"{AssemblyName}.resources.dll").Length > 0)
                        {
                            SupportedCultures.Add(LastCandidate);
                        }
                    }
                    catch (CultureNotFoundException) // Just skips all directories that are not specifying valid cultures
                    {
                        
                    }
                    catch (ArgumentException)
                    {

                    }
                }
                // Set caching boolean
                bFoundInstalledCultures = true;

                // Set default Culture - choose US from the supported list if present, else a new US culture
                DefaultCulture = SupportedCultures.FirstOrDefault(c => c.Name == DefaultCultureCode) ?? new CultureInfo(DefaultCultureCode);
            }
        }

        /// <summary>
        /// returns a new instance of the Resources class
        /// </summary>
        public Resources GetResourceInstance()
        {
            // Each call creates a new instance and replaces the one kept in the field.
            resources = new Resources();
            return resources;
        }

        private Resources resources;

        /// <summary>
        /// Changes the default language to the specified one
        /// </summary>
        public static void ChangeCulture(CultureInfo culture)
        {
            // A culture that is not in SupportedCultures is ignored silently, so the current
            // language stays as it is.
            if (culture != null && SupportedCultures.Contains(culture))
            {
                Resources.Culture = culture;
                // Refreshing the provider re-evaluates every binding to it, so the screen shows
                // the new culture without restarting.
                ResourceProvider.Refresh();
            }
        }

        /// <summary>
        /// Returns the translation of a translation key, using the current resource culture.
        /// </summary>
        public static string TranslateHardKey(string key, params string[] arguments)
        {
            // Only public static string properties of Resources count as keys, and the match is
            // case-sensitive. An unknown key gives a null translation, which comes back as null.
            string translation = (string)typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(string)) // Filter for string Properties only
                .FirstOrDefault(p => p.Name == key)?.GetValue(null); // Find property with matching key; get value

            return FormatTranslation(translation, arguments);
        }

        /// <summary>
        /// Parses variables into translations according to the specified argument format (%0,  %1, etc.). This way, 
        /// it is possible to localize strings that are concatenated using values that are unknown at runtime.
        /// Example: "Message: M1= %0" would be parsed accordingly if arguments { "Unknown value" } is passed.
        /// </summary>
        public static string FormatTranslation(string translation, params string[] arguments)
        {
            string output = translation;
            // A null translation stays null, and null arguments return the text unchanged.
            if(translation != null && arguments != null)
            {
                for (int i = arguments.Length - 1; i >= 0; i--)
                {
                    // Placeholders are replaced from the highest index down, so "%10" is filled
                    // before the "%1" pass could rewrite its start. A null argument removes its
                    // placeholder.
                    output = output.Replace("%" + i, arguments[i]);
                }
            }
            return output;
        }
    }

    /// <summary>
    /// Adds a public parameterless constructor on top of Resources.
    /// </summary>
    public class ResourcesWrapper : Resources
    {
        public ResourcesWrapper() { }
    }
}
