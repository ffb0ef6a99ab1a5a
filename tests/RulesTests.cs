/*
 * Checks Logic's p-value, t-score, gene-list and sorting rules on hand-built Subnetwork objects,
 * with Logic built from null so no database is reached. One helper makes subnetworks of a chosen
 * size and p-value, and another passes two score vectors through calculateTScore and reads back
 * the t-score.
 */
using System.Collections.Generic;
using System.Linq;
using SNet_V2._0.Module;
using Xunit;

namespace SNet.Tests
{
    //The rules that Run rests on, without a database.
    public class RulesTests
    {
        private readonly Logic logic = new Logic(null);

        /// <summary>
        /// Starts from one seed row, then adds genes - 1 edge rows that each name a new gene, so
        /// with genes = 3 two rows are added.
        /// </summary>
        private static Subnetwork subnetwork(int id, int genes, double pValue)
        {
            Subnetwork sn = new Subnetwork(new List<string> { "hsa:" + id, "G" + id, "1" }, "0", id);
            for (int i = 1; i < genes; i++)
                sn.Add(new List<string> { "0", "hsa:" + id, "hsa:" + id + "." + i, "binding", "G" + id, "1", "G" + id + "." + i, "1" });
            sn.addPValue(pValue);
            return sn;
        }

        private double tScore(double[] phenotype1, double[] phenotype2)
        {
            Subnetwork sn = subnetwork(1, 1, 0);
            sn.addScoreVector(phenotype1.ToList(), 0);
            sn.addScoreVector(phenotype2.ToList(), 1);
            return logic.calculateTScore(new List<Subnetwork> { sn })[0].getTScore();
        }

        [Fact]
        public void PValueCountsTheRandomTScoresAsFarOutOnTheSameSide()
        {
            List<double> sorted = new List<double> { -3, -1, 0, 1, 2, 5 };
            // The expected value counts the sorted values at or beyond the score on its side: for
            // 2 that is {2, 5}, giving 2 of 6, and for -1 it is {-3, -1}.
            Assert.Equal(2.0 / 6, logic.calPValue(2, sorted), 10);
            Assert.Equal(0, logic.calPValue(6, sorted));
            Assert.Equal(2.0 / 6, logic.calPValue(-1, sorted), 10);
            Assert.Equal(0, logic.calPValue(-4, sorted));
        }

        [Fact]
        public void TScoreWithoutVarianceIsZeroForEqualMeansElseHundred()
        {
            Assert.Equal(0, tScore(new double[] { 2, 2, 2 }, new double[] { 2, 2, 2 }));
            Assert.Equal(100, tScore(new double[] { 2, 2, 2 }, new double[] { 0, 0, 0 }));
            // Here the means are 2 and 0, so the expected value is that difference of 2 divided by
            // the product of square roots.
            Assert.Equal(2 / (System.Math.Sqrt(0.5) * System.Math.Sqrt(2.0 / 3)), tScore(new double[] { 1, 2, 3 }, new double[] { 0, 0, 0 }), 10);
        }

        [Fact]
        public void GeneListKeepsGenesInMoreThanBetaOfTheSamples()
        {
            List<List<string>> samples = new List<List<string>>
            {
                new List<string> { "A", "B", "C" }, new List<string> { "A", "B", "C" },
                new List<string> { "A", "B" }, new List<string> { "D" }
            };
            List<List<string>> geneList = logic.geneListGeneration(samples, 0.5);
            // A is in 3 of 4 samples (0.75) and B likewise; C is in exactly 0.5, which is not more
            // than beta, so it is dropped.
            Assert.Equal(new[] { "A:0.75", "B:0.75" }, geneList.Select(g => g[0] + ":" + g[1]));
        }

        [Fact]
        public void SortPutsZeroPValuesFirstLargestFirstThenAscending()
        {
            List<Subnetwork> sorted = logic.sortSubnetworksBasedOnPValue(new List<Subnetwork>
            {
                subnetwork(1, 1, 0.5), subnetwork(2, 1, 0), subnetwork(3, 1, 0.01), subnetwork(4, 3, 0), subnetwork(5, 2, 0.2)
            });
            // Zero p-values come first, 4 (three genes) before 2 (one gene), then the rest in
            // ascending order: 0.01, 0.2, 0.5.
            Assert.Equal(new[] { 4, 2, 3, 5, 1 }, sorted.Select(s => s.getID()));
        }
    }
}
