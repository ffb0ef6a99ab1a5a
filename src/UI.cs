/*
 * Reads the analysis settings from the form's text boxes, passes them to one Logic object and
 * writes what each job returns into the results box. A Run replaces the current subnetwork list,
 * keeps the list it replaced, and then enables the buttons that work on a result. Extend and Merge
 * overwrite the current list, Save writes it to files, Compare sets the previous list against the
 * current one, and Distribution reads the T-scores held inside Logic. Run, Extend, Merge and
 * Compare parse the number fields again through readFields on each click, so every job uses the
 * boxes as they stand at that moment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SNet_V2._0.Module;

namespace SNet_V2._0
{
    //Main window: takes the analysis settings, calls the jobs that Logic offers and shows what they return.
    public partial class UI : Form
    {
        /// <summary>
        /// Built once, with this form passed to its constructor, and used by every button, so state
        /// read through it, such as _totalTScore for Distribution, belongs to this one instance.
        /// </summary>
        private Logic logic;
        //Result of the last Run (after Extend or Merge on it), and the result it replaced.
        private List<Subnetwork> current, previous;
        /// <summary>
        /// Written by readFields through TryParse; the field that fails to parse is set to 0, but
        /// no job runs with it because readFields then returns false.
        /// </summary>
        private double alpha, alpha2, beta, gamma;
        private int sampleStart;

        public UI()
        {
            InitializeComponent();
            // Defaults the output directory to the user's temporary folder; directory() adds the
            // trailing separator when it is missing.
            textDirectory.Text = Path.GetTempPath();
            logic = new Logic(this);
        }

        //Read the number fields; an empty or non-numeric one is reported and nothing runs.
        private bool readFields()
        {
            // The && chain stops at the first field that fails, so the fields after it keep the
            // values of the last successful read.
            if (double.TryParse(textAlpha.Text, out alpha) && double.TryParse(textAlpha2.Text, out alpha2)
                && double.TryParse(textBeta.Text, out beta) && int.TryParse(textSampleStart.Text, out sampleStart)
                && double.TryParse(textGamma.Text, out gamma))
                return true;
            MessageBox.Show("Alpha, alpha 2, beta, sample start column and gamma must be numbers.", "SNet");
            return false;
        }

        //Logic builds file names as directory + name, so the directory ends with a separator.
        private string directory()
        {
            string d = textDirectory.Text;
            // Example: C:\out becomes C:\out\, while C:\out\ is returned unchanged; an empty box
            // gives just the separator.
            return d.EndsWith(Path.DirectorySeparatorChar.ToString()) ? d : d + Path.DirectorySeparatorChar;
        }

        //Show the counts of the current result and each subnetwork with p <= 0.05.
        private void showSubnetworks(string title)
        {
            StringBuilder sb = new StringBuilder();
            // The header counts every subnetwork, but the rows below list only those with p <=
            // 0.05, so the two figures can differ widely.
            sb.AppendLine(title + ": " + current.Count + " subnetworks, " + logic.countPathway(current) + " pathways");
            sb.AppendLine("ID\tPathway\tTScore\tPValue\tGenes");
            foreach (Subnetwork s in current)
            {
                if (s.getPValue() <= 0.05)
                    sb.AppendLine(s.getID() + "\t" + s.getPathwayID() + "\t" + s.getTScore() + "\t" + s.getPValue() + "\t"
                        + string.Join(", ", s.getGenes().Select(g => g.getGeneName())));
            }
            textResults.Text = sb.ToString();
        }

        /// <summary>
        /// Formats a table as the header line and then one line per inner list, with the items
        /// joined by tabs; an empty table leaves only line breaks after the header.
        /// </summary>
        private static string rows<T>(string header, List<List<T>> table)
        {
            return header + Environment.NewLine + string.Join(Environment.NewLine, table.Select(r => string.Join("\t", r))) + Environment.NewLine;
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            if (!readFields())
                return;
            List<Subnetwork> result = logic.core(textPhenotype1.Text, textPhenotype2.Text, alpha, alpha2, beta, sampleStart);
            // previous takes the list as it stood before this Run, including any Extend or Merge
            // applied to it.
            previous = current;
            current = result;
            showSubnetworks("Run");
            // These buttons need only one result, and Merge is enabled again here for the new
            // result after an earlier Merge disabled it; Compare waits for a second Run.
            buttonExtend.Enabled = buttonMerge.Enabled = buttonSave.Enabled = buttonDistribution.Enabled = true;
            buttonCompare.Enabled = previous != null;
        }

        private void buttonExtend_Click(object sender, EventArgs e)
        {
            if (!readFields())
                return;
            // Works on the list the last job returned, so repeated Extends build on each other;
            // alpha 2 is passed here in place of alpha.
            current = logic.alpha1alpha2(current, textPhenotype1.Text, alpha2, beta, sampleStart);
            showSubnetworks("Extend");
        }

        private void buttonMerge_Click(object sender, EventArgs e)
        {
            if (!readFields())
                return;
            string dir = directory();
            current = logic.detectNearSubnetwork(current, textPhenotype1.Text, alpha, beta, sampleStart, dir);
            showSubnetworks("Merge");
            textResults.AppendText("Merge log written into " + dir + Environment.NewLine);
            //detectNearSubnetwork indexes its checks by the IDs of a Run's result, so a result is merged once.
            buttonMerge.Enabled = false;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = textPhenotype1.Text, dir = directory();
            // All four writers get the same directory and the phenotype 1 name; the gene list gets
            // a _genes suffix so that its file does not share the report's name.
            logic.printSubnetworks(current, dir, name);
            logic.printSubnetworksCSV(current, dir, name);
            List<string> genes = logic.printGenes(current, dir, name + "_genes");
            logic.drawSubnetworks(current, dir, name, 1);
            textResults.Text = "Saved report, CSV, gene list and Cytoscape files of " + name + " into " + dir + Environment.NewLine
                + "Genes: " + string.Join(", ", genes) + Environment.NewLine;
        }

        private void buttonCompare_Click(object sender, EventArgs e)
        {
            if (!readFields())
                return;
            // getGeneList returns a list of lists, and only the first inner list is compared here.
            List<string> previousGenes = logic.getGeneList(previous)[0];
            StringBuilder sb = new StringBuilder();
            sb.Append(rows("Subnetworks overlapping above gamma (ID 1, ID 2, share, overlap, genes 1, genes 2, PValue 1, PValue 2, pathway 1, pathway 2):",
                logic.checkOverlap(previous, current, gamma)));
            sb.Append(rows("Subnetworks overlapping the previous gene list above gamma (ID, overlap, share, genes, PValue, pathway):",
                logic.checkOverlap(current, previousGenes, gamma)));
            sb.AppendLine("Gene list overlap: " + logic.checkOverlap(previousGenes, logic.getGeneList(current)[0]));
            // checkSame needs a first subnetwork on each side, so when either result is empty this
            // line is left out.
            if (previous.Count > 0 && current.Count > 0)
                sb.AppendLine("First subnetworks (ID 1, ID 2, overlap, common genes): " + string.Join("\t", logic.checkSame(previous[0], current[0])));
            textResults.Text = sb.ToString();
        }

        private void buttonDistribution_Click(object sender, EventArgs e)
        {
            // Uses the T-scores kept inside Logic rather than current, so the output follows
            // whatever Logic last stored.
            textResults.Text = rows("T-score distribution (from, to, share):", logic.getDistribution(logic._totalTScore));
        }

        private void buttonTestDatabase_Click(object sender, EventArgs e)
        {
            // testDatabase writes to the console, so the window shows only a note.
            logic.testDatabase();
            textResults.Text = "Top 10 genes of each sample of genechip_normal printed to the console." + Environment.NewLine;
        }
    }
}
