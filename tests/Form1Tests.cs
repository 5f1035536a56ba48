/*
 * Drives Form1 only through its controls named button1 and button2, reading their captions and
 * clicking them with PerformClick. The tests then check the text files and folders the form writes
 * in the executable's folder. xUnit builds a new instance for each test, so the constructor clears
 * that folder before every test. Each test therefore starts from an empty disk or from files it
 * writes itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The tests share the folder beside the exe, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace repoTmp.Tests
{
    public class Form1Tests
    {
        private readonly string dir = Application.StartupPath;

        /// <summary>
        /// Removes root.txt and every folder named tree1 or made only of digits, which are the
        /// names the form creates. Deeper tree folders sit inside tree1, so the recursive delete
        /// clears them too.
        /// </summary>
        public Form1Tests()
        {
            File.Delete(Path.Combine(dir, "root.txt"));
            foreach (string folder in Directory.GetDirectories(dir))
            {
                string name = Path.GetFileName(folder);
                if (name == "tree1" || name.All(char.IsDigit))
                    Directory.Delete(folder, true);
            }
        }

        private static Form1 ShowForm()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        private string Read(string file)
        {
            // Joining the lines with "|" lets a whole file be compared as one string.
            return string.Join("|", File.ReadAllLines(Path.Combine(dir, file)));
        }

        [Fact]
        public void StartWithNothingOnDiskOffersTheFirstNumbers()
        {
            using (Form1 form = ShowForm())
            {
                Assert.Equal("Create next revission 1", form.Controls["button1"].Text);
                Assert.Equal("Create tree 1", form.Controls["button2"].Text);
            }
        }

        [Fact]
        public void StartReadsTheNextNumbersFromDisk()
        {
            // The next number comes from the last line, so "rewizja 4" should lead to 5, and the
            // existing tree1 should make 2 the next tree.
            File.WriteAllLines(Path.Combine(dir, "root.txt"), new[] { "rewizja 0", "rewizja 4" });
            Directory.CreateDirectory(Path.Combine(dir, "tree1"));
            using (Form1 form = ShowForm())
            {
                Assert.Equal("Create next revission 5", form.Controls["button1"].Text);
                Assert.Equal("Create tree 2", form.Controls["button2"].Text);
            }
        }

        [Fact]
        public void CreateNextRevisionLaysOutTheNumberedFolders()
        {
            using (Form1 form = ShowForm())
            {
                Button button = (Button)form.Controls["button1"];
                button.PerformClick();
                button.PerformClick();
                button.PerformClick();

                // After three clicks, root.txt lists revisions 0 to 3, and each numbered text file
                // holds its own revision and every later one.
                Assert.Equal("rewizja 0|rewizja 1|rewizja 2|rewizja 3", Read("root.txt"));
                Assert.Equal("rewizja 1|rewizja 2|rewizja 3", Read(Path.Combine("1", "1.txt")));
                Assert.Equal("rewizja 2|rewizja 3", Read(Path.Combine("1", "2.txt")));
                Assert.Equal("rewizja 3", Read(Path.Combine("2", "3.txt")));
                Assert.Equal(new[] { "3.txt" }, Directory.GetFiles(Path.Combine(dir, "3")).Select(Path.GetFileName));
                Assert.Equal("Create next revission 4", button.Text);
            }
        }

        [Fact]
        public void CreateTreeNestsEachLevelInThePreviousOne()
        {
            using (Form1 form = ShowForm())
            {
                Button button = (Button)form.Controls["button2"];
                button.PerformClick();
                // The second click nests its level inside the first one, giving tree1/tree2/2.txt.
                button.PerformClick();

                Assert.Equal("1", Read(Path.Combine("tree1", "1.txt")));
                Assert.Equal("2", Read(Path.Combine("tree1", "tree2", "2.txt")));
                Assert.Equal("Create tree 3", button.Text);
            }
        }

        [Fact]
        public void CreateNextRevisionRefusesAMalformedLastLineBeforeWriting()
        {
            using (Form1 form = ShowForm())
            {
                // The file is written after the form is shown, so the click must read root.txt
                // again rather than rely on what was read at startup.
                File.WriteAllLines(Path.Combine(dir, "root.txt"), new[] { "rewizja 0", "rewizja x" });

                Assert.Throws<FormatException>(() => ((Button)form.Controls["button1"]).PerformClick());

                // The failed parse must leave root.txt unchanged and create no folder 1.
                Assert.Equal("rewizja 0|rewizja x", Read("root.txt"));
                Assert.False(Directory.Exists(Path.Combine(dir, "1")));
            }
        }
    }
}
