/*
 * Builds two numbered structures under the application's startup folder and labels each button
 * with the number its next click will produce. The revision button logs "rewizja N" lines in
 * root.txt and fills flat folders 1..N with per-revision text files. The tree button extends a
 * chain of nested treeK folders. The constructor reads the same disk state the handlers write, so
 * labels carry over between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace repoTmp
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            button1.Text = "Create next revission 1";
            if (System.IO.File.Exists(Application.StartupPath + @"\root.txt"))
            {
                string[] rootLines = System.IO.File.ReadAllLines(Application.StartupPath + @"\root.txt");
                // root.txt's last line must read "rewizja N". The label shows N+1; for example, a
                // last line of "rewizja 4" gives "Create next revission 5".
                button1.Text = "Create next revission "+
                               System.Convert.ToString(
                                   Convert.ToUInt16(
                                       rootLines.Last().Replace("rewizja ", "")) + 1);

            }
            {
                string currentPath = Application.StartupPath;
                int i = 1;
                // Each tree folder is nested inside the previous one (startup\tree1\tree2...), not
                // placed side by side. The startup folder itself exists, so the first pass always
                // runs and i ends one past the number of the first missing folder.
                while (System.IO.Directory.Exists(currentPath))
                {
                    currentPath = currentPath + @"\tree" + System.Convert.ToString(i++);
                }
                button2.Text = "Create tree " + System.Convert.ToString(i - 1);
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            string currentPath = Application.StartupPath;
            // Seeding "rewizja 0" makes the first click produce revision 1.
            if (!System.IO.File.Exists(currentPath + @"\root.txt"))
                   System.IO.File.WriteAllText(currentPath + @"\root.txt",  "rewizja 0");
            string[] rootLines = System.IO.File.ReadAllLines(currentPath + @"\root.txt");
            Int16 lastRevision = Convert.ToInt16(rootLines.Last().Replace("rewizja ", ""));
            int revision = lastRevision + 1;
            List<string> newRootLines = rootLines.ToList();
            newRootLines.Add("rewizja " + revision.ToString());
            // The whole history is rewritten with the new line last, which is where the next click
            // and the constructor read it from.
            System.IO.File.WriteAllLines(currentPath + @"\root.txt", newRootLines);
            for (int i = 1; i <= revision; i++)
            {
                string folderPath = currentPath +  @"\" + i.ToString()+ @"\";
                if (!System.IO.Directory.Exists(folderPath))            
                    System.IO.Directory.CreateDirectory(folderPath);
                // Folder i holds files i..revision. Each existing earlier file j gets the new revision
                // line appended. For example, with revision 3, folder 1 updates 1.txt and 2.txt, while
                // folder 3 receives only 3.txt.
                for (int j = i; j < revision; j++)
                {
                    if (System.IO.File.Exists(folderPath + j.ToString() + ".txt"))
                    {
                        string[] fileLines = System.IO.File.ReadAllLines(folderPath + j.ToString() + ".txt");
                        List<string> newFileLines = fileLines.ToList();
                        newFileLines.Add("rewizja " + revision.ToString());
                        System.IO.File.WriteAllLines(folderPath + j.ToString() + ".txt", newFileLines);

                    }
                }
                // This writes the newest file (revision).txt fresh in every folder 1..revision, replacing any
                // existing content.
                System.IO.File.WriteAllText(folderPath + revision.ToString() + ".txt", "rewizja " + revision.ToString());

            }
            button1.Text = "Create next revission "+
                System.Convert.ToString(revision+1);


        }

        private void button2_Click(object sender, EventArgs e)
        {
            string currentPath = Application.StartupPath;
            int i = 1;
            while(System.IO.Directory.Exists(currentPath))
            {
                currentPath = currentPath + @"\tree"+System.Convert.ToString(i++);
            }
            // Creates only the first missing tree folder. For example, if tree1 exists but
            // tree1\tree2 does not, this creates tree2 and writes 2.txt containing "2" in it, and
            // the label becomes "Create tree 3".
            System.IO.Directory.CreateDirectory(currentPath);
            System.IO.File.WriteAllText(currentPath +@"\"+ System.Convert.ToString(i-1) + ".txt", System.Convert.ToString(i-1));
            button2.Text = "Create tree " + System.Convert.ToString(i);
        }
    }
}
