/*
 * xUnit tests that drive Logic against a sample MySQL database with the main window's default
 * settings and check the counts, files and console output of each job. SampleRuns is a class
 * fixture that builds one Logic and three Run results for all tests in JobsTests, so the database
 * is searched only three times. The Jump dialogs wait for OK, so closingJumps closes them from a
 * WinForms timer while the job runs. Tests run one at a time because jumps is static and the tests
 * share the database, the temporary folder and the Console streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SNet_V2._0;
using SNet_V2._0.Module;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SNet.Tests
{
    //Runs on the sample database (db/setup.sh) with the main window's default fields, as the window calls Logic.
    public class SampleRuns
    {
        /// <summary>
        /// Equal to the defaults in the main window's text boxes, so the fixture's Runs match a
        /// first press of Run.
        /// </summary>
        public const string Phenotype1 = "genechip_disease", Phenotype2 = "genechip_normal";
        public const double Alpha = 15, Alpha2 = 20, Beta = 0.5, Gamma = 0.5;
        public const int SampleStart = 3;
        /// <summary>
        /// The UI is built only because Logic's constructor takes one; the fixture never shows it.
        /// </summary>
        internal readonly Logic logic = new Logic(new UI());
        //Two Runs for Compare, and a third one that Extend and Merge change.
        internal readonly List<Subnetwork> previous, current, changed;

        public SampleRuns()
        {
            // Three separate Runs, so the tests that give changed to Extend and Merge work on a
            // result other than the two that Compare sets side by side.
            previous = closingJumps(run);
            current = closingJumps(run);
            changed = closingJumps(run);
        }

        private List<Subnetwork> run()
        {
            return logic.core(Phenotype1, Phenotype2, Alpha, Alpha2, Beta, SampleStart);
        }

        //Presses OK on every Jump dialog that the job opens, and counts them into jumps. A Run opens one and one a
        //permutation round, 50 rounds at most: the job fails beyond that.
        public static T closingJumps<T>(Func<T> job)
        {
            // Reset on every call, so after a job returns, jumps holds only that job's dialog
            // count.
            jumps = 0;
            // A Windows Forms timer ticks on this thread only while a message loop runs, as one
            // does while a dialog waits, so the closing happens inside the job's own wait.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Jump j in Application.OpenForms.OfType<Jump>().ToList())
                    {
                        j.Close();
                        // 1 + 50 is the Run's own dialog plus one for each permutation round, so
                        // closing the 52nd dialog throws.
                        if (++jumps > 1 + 50)
                            throw new InvalidOperationException("More than 50 permutation rounds");
                    }
                };
                timer.Start();
                // The using block disposes the timer when job returns, so it cannot close dialogs
                // that a later job opens.
                return job();
            }
        }

        /// <summary>
        /// Shared by all closingJumps calls, since the timer's handler is a lambda inside a static
        /// method.
        /// </summary>
        public static int jumps;

        public static string newDirectory()
        {
            // A fresh directory on each call, ending with a separator because Logic joins names
            // straight onto it, so a test never reads files another test left behind.
            string directory = Path.Combine(Path.GetTempPath(), "snet-test-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(directory);
            return directory;
        }
    }

    /// <summary>
    /// xUnit builds one SampleRuns before the first test of this class and gives the same instance
    /// to each test.
    /// </summary>
    public class JobsTests : IClassFixture<SampleRuns>
    {
        private readonly SampleRuns runs;
        private readonly Logic logic;

        public JobsTests(SampleRuns runs)
        {
            this.runs = runs;
            logic = runs.logic;
        }

        /// <summary>
        /// The same p &lt;= 0.05 cut the window uses for its listing.
        /// </summary>
        private static List<Subnetwork> significant(List<Subnetwork> subnetworks)
        {
            return subnetworks.Where(s => s.getPValue() <= 0.05).ToList();
        }

        [Fact]
        public void RunFindsTheDiseaseSubnetworksSortedByPValue()
        {
            List<Subnetwork> result = runs.current;
            // Figures of the sample database: 3984 subnetworks over 398 pathways, and only four of
            // them pass p <= 0.05.
            Assert.Equal(3984, result.Count);
            Assert.Equal(398, logic.countPathway(result));
            // Genes are sorted inside each entry and the entries are sorted too, so the check
            // holds whatever order Run gives to equal p-values.
            Assert.Equal(new[] { "380 G12", "380 G14 G15", "381 G12", "381 G14 G15" },
                significant(result).Select(s => s.getPathwayID() + " " + string.Join(" ", s.getGenes().Select(g => g.getGeneName()).OrderBy(n => n))).OrderBy(s => s));
            // The whole list must already be in ascending p-value order, so the first four are the
            // significant ones, holding two, two, one and one genes.
            Assert.Equal(result.Select(s => s.getPValue()).OrderBy(p => p), result.Select(s => s.getPValue()));
            Assert.Equal(new[] { 2, 2, 1, 1 }, result.Take(4).Select(s => s.getGenes().Count));
        }

        //Opens a connection from the pool that Logic's connections use and returns its id on the server.
        private static long connectionID(string database)
        {
            using (MySqlConnection conn = new MySqlConnection("server=localhost;database=" + database + ";uid=root;password=YOUR_DB_PASSWORD;"))
            {
                conn.Open();
                return Convert.ToInt64(new MySqlCommand("select connection_id()", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void RunGivesItsDatabaseConnectionsBackToThePool()
        {
            // After ClearAllPools each database has one idle pooled connection, opened and closed
            // by connectionID; the next connectionID gets the same server id back only if Logic's
            // calls closed whatever they opened.
            MySqlConnection.ClearAllPools();
            long fyp = connectionID("fyp"), pathwayapi = connectionID("pathwayapi");
            logic.retrieveTopAlphaPercentGene(SampleRuns.Alpha, SampleRuns.SampleStart, SampleRuns.Phenotype1);
            logic.pathwayAPITableRetrieve("select * from gene_mapping;");
            Assert.Equal(fyp, connectionID("fyp"));
            Assert.Equal(pathwayapi, connectionID("pathwayapi"));
        }

        //A Run that forms no subnetworks ends after 50 permutation rounds, and Compare and Distribution still report on it.
        [Fact]
        public void WindowRunWithNoSubnetworksStopsAfterFiftyRounds()
        {
            using (UI ui = new UI())
            {
                ui.Show();
                Func<string, Control> control = name => ui.Controls.Find(name, true).Single();
                // The first Run uses the default beta and fills previous; the second uses beta 1,
                // and jumps counts only its dialogs. The return of 0 just gives closingJumps a
                // value to return.
                SampleRuns.closingJumps(() => { ((Button)control("buttonRun")).PerformClick(); return 0; });
                control("textBeta").Text = "1";
                SampleRuns.closingJumps(() => { ((Button)control("buttonRun")).PerformClick(); return 0; });
                Assert.Equal(1 + 50, SampleRuns.jumps);
                Assert.StartsWith("Run: 0 subnetworks, 0 pathways", control("textResults").Text);
                ((Button)control("buttonCompare")).PerformClick();
                Assert.Contains("Gene list overlap: ", control("textResults").Text);
                ((Button)control("buttonDistribution")).PerformClick();
                // An empty T-score list gives only the header, because rows puts nothing but line
                // breaks after it.
                Assert.Equal("T-score distribution (from, to, share):", control("textResults").Text.Trim());
            }
        }

        [Fact]
        public void ExtendAddsAnAlpha2GeneUnderItsOwnName()
        {
            List<Subnetwork> result = logic.alpha1alpha2(runs.changed, SampleRuns.Phenotype1, SampleRuns.Alpha2, SampleRuns.Beta, SampleRuns.SampleStart);
            // The gene hsa:16 that Extend adds must join a pathway 380 subnetwork under the name
            // G16 and no pathway 381 subnetwork.
            Gene added = result.Where(s => s.getPathwayID() == "380").SelectMany(s => s.getGenes()).Single(g => g.getGeneID() == "hsa:16");
            Assert.Equal("G16", added.getGeneName());
            Assert.DoesNotContain(result.Where(s => s.getPathwayID() == "381"), s => s.getGenes().Any(g => g.getGeneID() == "hsa:16"));
        }

        [Fact]
        public void MergeJoinsOnePathwaysSubnetworksThroughTheirNeighbour()
        {
            string directory = SampleRuns.newDirectory();
            List<Subnetwork> result = logic.detectNearSubnetwork(runs.changed, SampleRuns.Phenotype1, SampleRuns.Alpha, SampleRuns.Beta, SampleRuns.SampleStart, directory);
            // Merging links G12 to G14 and G15 through hsa:13, whose name is Null, and gives one
            // 381 subnetwork with three relations.
            Subnetwork merged = result.Single(s => s.getPathwayID() == "381" && s.getGenes().Count > 1);
            Assert.Equal(new[] { "381 hsa:12 hsa:13 activation", "381 hsa:13 hsa:14 activation", "381 hsa:14 hsa:15 binding" },
                merged.getGeneRelations().Select(r => r.getRelationString()).OrderBy(r => r));
            Assert.Equal(new[] { "hsa:12 G12", "hsa:13 Null", "hsa:14 G14", "hsa:15 G15" },
                merged.getGenes().Select(g => g.getGeneID() + " " + g.getGeneName()).OrderBy(g => g));
            Assert.Equal(2, result.Count(s => s.getGenes().Count > 1));
            // The log name has a prefix in front of the phenotype, so it is found by pattern; the
            // log must hold at least one ": ".
            Assert.Contains(": ", File.ReadAllText(Directory.GetFiles(directory, "*" + SampleRuns.Phenotype1 + "_mergedLog.rtf").Single()));
        }

        [Fact]
        public void SaveWritesReportCsvGenesAndCytoscapeFiles()
        {
            string directory = SampleRuns.newDirectory(), name = SampleRuns.Phenotype1;
            List<Subnetwork> found = significant(runs.current);
            logic.printSubnetworks(runs.current, directory, name);
            logic.printSubnetworksCSV(runs.current, directory, name);
            List<string> genes = logic.printGenes(runs.current, directory, name + "_genes");
            logic.drawSubnetworks(runs.current, directory, name, 1);

            // Report and CSV names carry a prefix and a space before the phenotype name, so each
            // is found by pattern.
            string report = File.ReadAllText(Directory.GetFiles(directory, "* " + name + ".rtf").Single());
            // Only significant subnetworks go into the report, with one Subnetwork: line each, and
            // line endings are stripped before matching.
            Assert.Equal(found.Count, report.Split('\n').Count(l => l.StartsWith("Subnetwork:")));
            Assert.All(found, s => Assert.Contains("Subnetwork:" + s.getID() + "\n", report.Replace("\r", "")));
            string[] csv = File.ReadAllLines(Directory.GetFiles(directory, "* " + name + ".csv").Single());
            // After the header, each significant subnetwork is one row of its ID, 0, 100 and its
            // gene count, in list order.
            Assert.Equal(found.Select(s => s.getID() + ",0,100," + s.getGenes().Count), csv.Skip(1));
            Assert.Equal("2,2,0,0,0,0,0,0,0,0,", File.ReadAllLines(Directory.GetFiles(directory, "*(BarChart)" + name + ".csv").Single())[1]);
            // Each gene appears once for each significant subnetwork that holds it: G12, G14 and
            // G15 each lie in both a 380 and a 381 subnetwork, which gives six lines.
            Assert.Equal(new[] { "G12", "G12", "G14", "G14", "G15", "G15" }, File.ReadAllLines(Directory.GetFiles(directory, "* " + name + "_genes.rtf").Single()).OrderBy(g => g));
            Assert.Equal(6, genes.Count);
            // The binding edge is written twice, once for each of the two significant subnetworks,
            // in pathways 380 and 381, that hold both hsa:14 and hsa:15.
            Assert.Equal(2, File.ReadAllLines(directory + name + "_edges.eda").Count(l => l == "hsa:14 (binding) hsa:15 = " + name));
            Assert.Contains("hsa:12\tG12\t1\t" + name, File.ReadAllLines(directory + name + "_nodes.txt"));
            Assert.Equal(new[] { "hsa:12\thsa:13\tactivation", "hsa:13\thsa:14\tactivation", "hsa:14\thsa:15\tbinding" }, File.ReadAllLines(directory + "pthwy_381.txt"));
        }

        [Fact]
        public void CompareFindsTheSameSubnetworksInBothRuns()
        {
            List<string> previousGenes = logic.getGeneList(runs.previous)[0];
            List<List<string>> pairs = logic.checkOverlap(runs.previous, runs.current, SampleRuns.Gamma);
            // Both Runs use the same data, so each of the 8 overlapping pairs has share 1 in its
            // third column.
            Assert.Equal(8, pairs.Count);
            Assert.All(pairs, p => Assert.Equal("1", p[2]));
            List<List<string>> withGenes = logic.checkOverlap(runs.current, previousGenes, SampleRuns.Gamma);
            // The second column is the overlap, and the four significant subnetworks give 1, 1, 2
            // and 2, matching their gene counts.
            Assert.Equal(new[] { "1", "1", "2", "2" }, withGenes.Select(r => r[1]).OrderBy(r => r));
            // Identical gene lists give 1, and a list sharing no gene with them gives 0.
            Assert.Equal(1, logic.checkOverlap(previousGenes, logic.getGeneList(runs.current)[0]));
            Assert.Equal(0, logic.checkOverlap(previousGenes, new List<string> { "G1", "G13" }));
            // After the two IDs come the overlap and the common gene count of the two Runs' first
            // subnetworks: 1 and 2.
            Assert.Equal(new[] { "1", "2" }, logic.checkSame(runs.previous[0], runs.current[0]).Skip(2));
        }

        [Fact]
        public void DistributionSharesTheLastRunsTScoresOutInTenths()
        {
            // On an empty reader a console read returns at once instead of waiting for input.
            Console.SetIn(new StringReader(""));
            List<double> tScores = logic._totalTScore;
            List<List<double>> distribution = logic.getDistribution(tScores);
            // One row for every ten T-scores by integer division; for example, 25 scores would
            // give 2 rows.
            Assert.Equal(tScores.Count / 10, distribution.Count);
            Assert.Equal(tScores.Min(), distribution[0][0]);
            // The row whose range holds 0 must have a share equal to the fraction of T-scores that
            // are exactly 0, to 10 decimal places.
            Assert.Equal((double)tScores.Count(t => t == 0) / tScores.Count, distribution.Single(r => r[0] <= 0 && 0 <= r[1])[2], 10);
        }

        [Fact]
        public void TestDatabasePrintsTheTopTenGenesOfEachNormalSample()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured and restored in the finally block, so a failing job
            // cannot leave the console redirected for later tests.
            Console.SetOut(output);
            Console.SetIn(new StringReader(""));
            try
            {
                logic.testDatabase();
            }
            finally
            {
                Console.SetOut(console);
            }
            string[] lines = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Ten non-empty lines, one per normal sample, each holding G1 to G10 in any order,
            // separated by spaces.
            Assert.Equal(10, lines.Length);
            Assert.All(lines, l => Assert.Equal(Enumerable.Range(1, 10).Select(i => "G" + i).OrderBy(g => g), l.Trim().Split(' ').OrderBy(g => g)));
        }
    }
}
