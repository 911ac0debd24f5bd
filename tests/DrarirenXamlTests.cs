/*
 * Reads the dialog's markup and code-behind as text from the test output folder. It then checks
 * that every resource key looked up in either file exists exactly once among the window's
 * resources, as the right element kind. It also checks that each style's Tag holds three hex
 * colours and that storyboard targets name real elements.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace QuameTia.Tests
{
    // WPF does not load here, so these read src/DRARIREN.xaml and src/_DRARIREN.xaml.cs as text
    // and check the names that the dialog looks up only at run time.
    public class DrarirenXamlTests
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly string Markup = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DRARIREN.xaml"));
        private static readonly string Code = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "_DRARIREN.xaml.cs"));
        /// <summary>
        /// Static initializers run in order, so Markup must be read before it is parsed here.
        /// </summary>
        private static readonly XDocument Document = XDocument.Parse(Markup);
        /// <summary>
        /// Resources are the children of the root's first child element, so the resource block must
        /// stay first in the markup.
        /// </summary>
        private static readonly XElement[] Resources = Document.Root.Elements().First().Elements().ToArray();

        /// <summary>
        /// A missing x:Key casts to null, so such elements never match any key.
        /// </summary>
        private static string Key(XElement element) => (string)element.Attribute(X + "Key");

        [Fact]
        public void EveryKeyTheDialogLooksUpIsAResourceOfTheWindow()
        {
            // Each icon case loads the style of its own name.
            MatchCollection cases = Regex.Matches(Code, @"case Image\.(\w+):\s*_Image\.Style = FindResource\(""(\w+)""\)");
            // Exactly six icon cases must be found.
            Assert.Equal(6, cases.Count);
            // For example, case Image.Setting must load "Setting".
            Assert.All(cases, match => Assert.Equal(match.Groups[1].Value, match.Groups[2].Value));

            string[] keys = Regex.Matches(Code, @"FindResource\(""(\w+)""\)")
                .Concat(Regex.Matches(Markup, @"\{StaticResource (\w+)\}"))
                .Select(match => match.Groups[1].Value)
                .Order()
                .ToArray();
            // Duplicates are kept, so looking up any key twice lengthens the array and fails this
            // check.
            Assert.Equal(new[] { "Download", "Error", "Info", "Question", "Setting", "Success", "Warning", "ZoomIn", "ZoomOut" }, keys);

            foreach (string key in keys)
            {
                // Single fails on a missing key or on two resources sharing it.
                XElement resource = Assert.Single(Resources, element => Key(element) == key);
                // Keys starting with Zoom must be Storyboards, and all others Styles.
                Assert.Equal(key.StartsWith("Zoom") ? "Storyboard" : "Style", resource.Name.LocalName);
            }
        }

        [Fact]
        public void IconColoursAndStoryboardTargetsHoldForTheCodeThatUsesThem()
        {
            // The constructor splits Tag at commas into the button background, hover and text colours.
            foreach (XElement style in Resources.Where(element => element.Name.LocalName == "Style"))
            {
                // This fails if a style has no Tag setter or has more than one.
                string tag = style.Elements().Single(setter => (string)setter.Attribute("Property") == "Tag").Attribute("Value").Value;
                // For example, "#112233,#445566,#778899" passes, while any fourth entry or short
                // code fails.
                Assert.Matches("^#[0-9A-Fa-f]{6},#[0-9A-Fa-f]{6},#[0-9A-Fa-f]{6}$", tag);
            }

            string[] names = Document.Descendants().Select(element => (string)element.Attribute(X + "Name")).ToArray();
            string[] targets = Resources.Descendants().Select(element => (string)element.Attribute("Storyboard.TargetName")).Where(name => name != null).ToArray();
            // This keeps the check below from passing on an empty list.
            Assert.NotEmpty(targets);
            Assert.All(targets, target => Assert.Contains(target, names));
        }
    }
}
