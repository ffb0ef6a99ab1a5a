/*
 * Finds gene subnetworks that separate two phenotypes. It reads per-sample gene rankings from a
 * MySQL expression table, keeps genes that rank high in enough samples, maps them to gene IDs, and
 * groups them into connected pieces of each pathway's relation graph, which come from a second
 * pathway database. core runs the sequence: subnetworkGeneration fills the shared _geneList and
 * _pathwayList caches; scoring gives each subnetwork per-sample score vectors for both phenotypes
 * and a pooled two-sample t statistic; validation builds a null t distribution by reshuffling
 * samples between the phenotypes to derive p-values; and sortSubnetworksBasedOnPValue orders the
 * result. detectNearSubnetwork and alpha1alpha2 grow or merge subnetworks through relations to
 * neighbouring genes, and checkOverlap reads the caches that generation fills. The remaining
 * methods write reports, Cytoscape edge and node files and overlap tables, mostly limited to
 * subnetworks with p-value at most 0.05.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using SNet_V2._0.Module;


namespace SNet_V2._0.Module {

    //Class use to do functionality implementation.
    class Logic
    {
        //List containing all relations, it is used as a reference for the application to use when adding relation to subnetworks.
        private List<List<string>> _geneList;
        /// <summary>
        /// Sorted copy of every t statistic produced by the randomized rounds in validation. Each
        /// validation call replaces it, and it stays null until the first call.
        /// </summary>
        public List<double> _totalTScore;
        //Class use to control the subnetwork id generation, generate a new subnetwork ID that is incremented from the last subnetwork.
        private int nextSNID;

        //UI shortcut passed in from the view.
        private UI ui;

        //Generic function, use only for temporary test.
        public void testDatabase()
        {
            // Prints one line per sample column: the first 10 identifiers of the genechip_normal
            // table ordered by that column, with the first two columns skipped because sampleStart
            // is 3. It then blocks on Console.Read until input arrives.
            List<List<string>> result;
            result = retrieveTopAlphaPercentGene(10, 3, "genechip_normal");
            foreach (List<string> r in result)
            {
                foreach (string p in r)
                {
                    Console.Write(p + " ");
                }
                Console.Write("\n");
            }
            Console.Read();
        }

        //Function to quote a table or column name so it can be used safely in a SQL statement.
        private string quoteIdentifier(string name)
        {
            // Wraps the name in MySQL backticks and doubles any backtick inside it, so a`b becomes
            // `a``b`. A null name becomes an empty quoted identifier.
            return "`" + (name ?? "").Replace("`", "``") + "`";
        }

        //Function to retrieve the genes that are relevant to tne specified phenotype.
        public List<List<string>> retrieveTopAlphaPercentGene(double alpha, int sampleStart, string tableName)
        {
            // Returns one list per sample column of the table. Each list holds the IDENTIFIER
            // values of the first alpha rows, ordered ascending by that column. alpha is pasted
            // into the LIMIT clause as a row count, so 10 yields ten identifiers per sample.
            List<List<string>> result = new List<List<string>>();
            List<string> geneIdentifiers = new List<string>();

            MySqlConnection conn = new MySqlConnection();
            MySqlDataAdapter adapter = new MySqlDataAdapter();

            //Set database login credentials.
            conn.ConnectionString = "server=localhost;database=fyp;uid=root;password=YOUR_DB_PASSWORD;";
            // One connection serves the column lookup and every per-sample query, and it is closed
            // after the loop.
            conn.Open();

            //Use INFORMATION_SCHEMA.COLUMNS to retrieve all list of gene identifiers, stored in geneIdentifiers List.
            MySqlCommand cmd = conn.CreateCommand();
            // The table name is bound as a parameter here because it is a value in the WHERE
            // clause. In the later queries it is an identifier, so it goes through quoteIdentifier
            // instead.
            cmd.CommandText = "select column_name from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @tableName";
            cmd.Parameters.AddWithValue("@tableName", tableName);
            adapter.SelectCommand = cmd;
            DataSet infoSet = new DataSet();
            adapter.Fill(infoSet, "sample_data");
            IDataReader reader = infoSet.CreateDataReader();
            // Parameters are cleared so that the @tableName value does not carry over to the
            // reused command, whose later SQL has no parameters.
            cmd.Parameters.Clear();

            // Column names are read in the order the schema query returns them, and the first
            // sampleStart - 1 are then dropped. With columns IDENTIFIER, C2, S1, S2 and
            // sampleStart 3, only S1 and S2 remain as sample columns.
            while (reader.Read())
            {
                geneIdentifiers.Add(reader.GetString(0));
            }

            //Remove recieved column_name until reaching the sample that is to read, remove the extra.
            for (int i = 0; i < sampleStart - 1; i++)
                geneIdentifiers.Remove(geneIdentifiers[0]);

            //Iteration to retrieve the top alpha percent genes associated with each sample.
            foreach (string geneIdentifier in geneIdentifiers)
            {
                // Each remaining column is treated as one sample. geneNames collects that sample's
                // identifiers in query order and becomes one entry of the result.
                List<string> geneNames = new List<string>();
                // otherGenes starts as null and gains one clause per sample column. With S1 and S2
                // it becomes " and `S1` <>0  and `S2` <>0 ", which keeps only rows that are
                // nonzero in every sample column, the current one included.
                string otherGenes = null;

                //Dynamically create SQL statements to only select samples that its gene identifier is differed from others.
                foreach (string gene in geneIdentifiers)
                    otherGenes = otherGenes + " and " + quoteIdentifier(gene) + " <>0 ";

                //Execute SQL statement via a command.
                cmd.CommandText = "select IDENTIFIER from " + quoteIdentifier(tableName) + " WHERE IDENTIFIER<>'0' " + otherGenes + " order by " + quoteIdentifier(geneIdentifier) + " limit " + alpha;
                // The SQL reads like select IDENTIFIER from `t` WHERE IDENTIFIER<>'0' and ...
                // order by `S1` limit 10, giving ascending order on the current sample's column.
                adapter.SelectCommand = cmd;
                DataSet geneSet = new DataSet();
                adapter.Fill(geneSet, "sample_data");
                reader = geneSet.CreateDataReader();

                //Input sample genes into list.
                while (reader.Read())
                {
                    geneNames.Add(reader.GetString(0));
                }

                result.Add(geneNames);
            }

            conn.Close();
            return result;
        }

        //Function to retrieve pathway API content from a separated database.
        public List<string>[] pathwayAPITableRetrieve(string query)
        {
                // Runs the given SQL text as-is against the pathwayapi database and returns every
                // row as a list of its column values converted to strings, in column order.
                // Callers build the query by appending a pathway number, so the row layout they
                // index into (for example columns 1 to 3) depends on the table queried.
                MySqlConnection conn = new MySqlConnection();
                MySqlDataAdapter adapter = new MySqlDataAdapter();

                conn.ConnectionString = "server=localhost;database=pathwayapi;uid=root;password=YOUR_DB_PASSWORD;";
                conn.Open();

                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = query ;
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                adapter.Fill(ds, "sample_data");

                // Rows are staged in a fixed array of 100000 pre-created lists, and j counts the
                // rows actually read.
                int length = 100000;
                IDataReader reader = ds.CreateDataReader();
                List<string>[] table = new List<string>[length];

                for (int i = 0; i < length; i++)
                    table[i] = new List<string>();

                int j=0;
                while (reader.Read())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table[j].Add(Convert.ToString(reader.GetValue(i)));
                    }
                    j++;
                }

                // The staged rows are copied into an array sized exactly to the row count, so
                // callers never iterate over unused empty lists. An empty result gives a
                // zero-length array.
                List<string>[] returnTable = new List<string>[j];
                for (int i = 0; i < j; i++)
                {
                    returnTable[i] = table[i];
                }

                conn.Close();
                return returnTable;
        }

        //This variable is use to store retrieved pathways to speed up the processing.
        List<List<string>>[] _pathwayList = new List<List<string>>[400];

        //Initialize the interface from the view.
        public Logic(UI _ui)
        {
            ui = _ui;
        }

        //Main functionality flow chart.
        public List<Subnetwork> core(string phenotype1, string phenotype2, double alpha, double alpha2, double beta, int sampleStart)
        {
            // IDs restart at 1 for every run, because getNextSNID increments before returning.
            nextSNID = 0;
            // Each of the 400 pathway slots gets an empty relation cache. formSubnetwork fills
            // slot n with pathway n's raw relations, which checkOverlap and drawSubnetworks later
            // read by pathway number.
            for (int i = 0; i < _pathwayList.Length; i++)
                _pathwayList[i] = new List<List<string>>();

            List<Subnetwork> subnetworks = subnetworkGeneration(phenotype1, alpha, beta, sampleStart);
            // The Jump dialog receives the number of generated subnetworks before scoring
            // continues.
            Jump j = new Jump(Convert.ToString(subnetworks.Count));
            j.ShowDialog();
            // The order matters: scoring needs the generated subnetworks, validation needs their t
            // scores to compute p-values, and the sort needs the p-values.
            subnetworks = scoring(subnetworks, phenotype1, phenotype2, alpha, sampleStart);
            subnetworks = validation(phenotype1, phenotype2, alpha, beta, sampleStart, subnetworks);
            subnetworks = sortSubnetworksBasedOnPValue(subnetworks);
            return subnetworks;
        }

        //Overall subnetworkGeneration function.
        public List<Subnetwork> subnetworkGeneration(string phenotype, double alpha, double beta, int sampleStart)
        {
            //Execution happens, includes calls to other functions.
            List<List<string>> topAlphaGenes = retrieveTopAlphaPercentGene(alpha, sampleStart, phenotype);
            // Genes pass through three stages: per-sample top lists, then [name, frequency] rows
            // for genes frequent across samples, then [gene ID, name, frequency] rows after the ID
            // join.
            List<List<string>> geneList = geneListGeneration(topAlphaGenes, beta);
            List<List<string>> geneList2 = addInGeneID(geneList);

            // _geneList gets its own outer list holding the same ID-joined rows. checkOverlap uses
            // it to attach gene names and scores to relations while merging.
            _geneList = new List<List<string>>();

            foreach (List<string> gene in geneList2)
                _geneList.Add(gene);

            List<Subnetwork> subnetworks = new List<Subnetwork>();
            // Pathway numbers 0 through 397 are scanned, each costing two database queries
            // (pathway_genes and pathway_rs). Every pathway's subnetworks are appended in pathway
            // order.
            for (int pathwayNumber = 0; pathwayNumber < 398; pathwayNumber++)
            {
                List<List<string>> selectedGenes = selectGenesOfThatPathway(geneList2, pathwayNumber);
                subnetworks.AddRange(formSubnetwork(selectedGenes, pathwayNumber));
            }

            return subnetworks;
        }

        //Function to generate a subnetwork from each significant gene's associated pathway.
        public List<List<string>> geneListGeneration(List<List<string>> topAlphaGenes, double beta)
        {
            // A gene is added at most once. count starts at 1 for the sample it was found in and
            // adds every other sample list, compared by reference, that also holds it, so a gene
            // that fails is re-checked with the same outcome whenever it reappears. With 10
            // samples and beta 0.3, a gene in 4 samples gives 4 > 3 and is stored as [gene,
            // "0.4"], while a gene in exactly 3 samples is dropped.
            List<List<string>> geneList = new List<List<string>>();
            List<string> addedGeneName = new List<string>();

            foreach (List<string> samples in topAlphaGenes)
            {
                foreach (string gene in samples)
                {
                    if (!addedGeneName.Contains(gene))
                    {
                        List<string> geneInformation = new List<string>();
                        int count = 1;
                        foreach (List<string> otherSamples in topAlphaGenes)
                        {
                            if (!ReferenceEquals(otherSamples, samples))
                            {
                                if (otherSamples.Contains(gene))
                                {
                                    count++;
                                }
                            }
                        }

                        if (count > Convert.ToDouble(topAlphaGenes.Count)*beta)
                        {
                            addedGeneName.Add(gene);
                            geneInformation.Add(gene);
                            geneInformation.Add(Convert.ToString(Convert.ToDouble(count) / Convert.ToDouble(topAlphaGenes.Count)));
                            geneList.Add(geneInformation);
                        }
                    }
                }
            }

            return geneList;
        }

        //Function to add in gene id, by using the gene name to form gene id.
        public List<List<string>> addInGeneID(List<List<string>> geneList)
        {
            // Inner-joins the gene list with the gene_mapping table on the gene name (mapping
            // column 1) and emits [mapping column 0, name, frequency] rows, which later code
            // treats as [gene ID, name, score]. Names missing from the mapping are dropped, and a
            // name matching several mapping rows yields one output row per match.
            List<string>[] geneNameTable;
            List<List<string>> newGeneList = new List<List<string>>();


            //Retrieve gene id list from kegg.
            geneNameTable = pathwayAPITableRetrieve("select * from gene_mapping;");

            var join = from p in geneList
                       join q in geneNameTable on p[0] equals q[1]
                       select new List<string> { q[0], p[0], p[1] };
             geneList = new List<List<string>>();

            foreach (var selected in join)
            {
                geneList.Add(selected);
            }

            return geneList;
        }

        //Function to select genes that are associated with the current iterated pathway
        public List<List<string>> selectGenesOfThatPathway(List<List<string>> geneList, int pathwayNumber)
        {
            // Keeps the rows of geneList whose gene ID (column 0) equals column 1 of a
            // pathway_genes row for this pathway. Output follows geneList order, and a gene listed
            // more than once for the pathway appears once per listing.
            List<string>[] queryResult;
            List<List<string>> geneOfThatPathway = new List<List<string>>();

            //Retrieve data from KEGG api according to the pathway id being iterated
            queryResult = pathwayAPITableRetrieve("select * from pathway_genes where pathway_id = " + pathwayNumber + ";");

            var join = from gene in geneList
                       join p in queryResult on gene[0] equals p[1]
                       select gene;

            foreach (var selected in join)
            {
                geneOfThatPathway.Add(selected);
            }

            return geneOfThatPathway;
        }

        //Function to form a subnetwork by connecting together the current pathway's genes and relations.
        public List<Subnetwork> formSubnetwork(List<List<string>> geneList, int pathwayNumber)
        {
            // Builds the pathway's subnetworks in three passes. It keeps only relations whose
            // endpoints are both selected genes, groups those relations into connected pieces, and
            // gives every selected gene left over its own single-gene subnetwork. Each new
            // subnetwork takes the next ID from the shared counter.
            List<Subnetwork> subnetworks = new List<Subnetwork>();
            List<string>[] queryResult;
            List<List<string>> relations = new List<List<string>>();

            //Retrieve data from KEGG api according to the pathway id being iterated
            queryResult = pathwayAPITableRetrieve("select * from pathway_rs where pathway_id = " + pathwayNumber + ";");

            // The slot is cleared before refilling, so repeated calls such as those in validation
            // do not duplicate cached relations. Copies are cached so that the name and score
            // columns appended below stay out of the cache.
            _pathwayList[pathwayNumber].Clear();
            foreach (List<string> q in queryResult)
            {
                relations.Add(q);
                _pathwayList[pathwayNumber].Add(new List<string>(q));
            }

            // Iterating a ToList snapshot lets relations be removed inside the loop. Each endpoint
            // match appends that gene's name and score, so a kept four-column relation ends as
            // [col0, id1, id2, col3, name1, score1, name2, score2], the layout read back through
            // indices 4 to 7 below.
            foreach (List<string> relation in relations.ToList())
            {
                int check1 = 0;
                int check2 = 0;
                foreach (List<string> g in geneList)
                {
                    if (g[0] == relation[1])
                    {
                        check1 = 1;
                        relation.Add(g[1]);
                        relation.Add(g[2]);
                    }
                }
                foreach (List<string> g in geneList)
                {
                    if (g[0] == relation[2])
                    {
                        check2 = 1;
                        relation.Add(g[1]);
                        relation.Add(g[2]);
                    }
                }
                // A relation with either endpoint outside the selected genes is discarded, even if
                // columns were already appended for the other endpoint.
                if (check1 == 0 || check2 == 0)
                {
                    relations.Remove(relation);
                }
            }

            // Seeds a subnetwork with the first remaining relation, then sweeps the rest again and
            // again, absorbing any relation that shares a gene with the subnetwork, until a full
            // sweep absorbs nothing. For relations A-B, C-D, B-C, the seed A-B absorbs B-C in the
            // first sweep. C-D joins in the second sweep, because it was checked before B-C
            // joined.
            while (relations.Count() > 0)
            {
                Subnetwork newSubnetwork = new Subnetwork(getNextSNID());
                newSubnetwork.Add(relations[0]);
                relations.Remove(relations[0]);
                int check = 0;
                do
                {
                    check = 0;
                    foreach (List<string> r in relations.ToList())
                    {
                        Gene gene1 = new Gene(r[1], r[4], r[5]);
                        Gene gene2 = new Gene(r[2], r[6], r[7]);

                        // Membership uses Contains on Gene objects built from the relation's ID,
                        // name and score, so matching depends on how Gene defines equality.
                        if (newSubnetwork.getGenes().Contains(gene1) || newSubnetwork.getGenes().Contains(gene2))
                        {
                            newSubnetwork.Add(r);
                            relations.Remove(r);
                            check++;
                        }
                    }
                }
                while (check > 0);
                subnetworks.Add(newSubnetwork);
            }

            // Selected genes not reached by any kept relation become single-gene subnetworks
            // tagged with this pathway number.
            foreach (List<string> gene in geneList)
            {
                int inSN = 0;
                Gene g = new Gene(gene);
                foreach (Subnetwork sn in subnetworks)
                {
                    if (sn.getGenes().Contains(g))
                        inSN = 1;
                }
                if (inSN == 0)
                {
                    Subnetwork singleGeneSubnetwork = new Subnetwork(gene, Convert.ToString(pathwayNumber), getNextSNID());
                    subnetworks.Add(singleGeneSubnetwork);
                }
            }

            return subnetworks;
        }

        //Function to generate a new subnetwork ID
        public int getNextSNID()
        {
            // Pre-increments, so the first ID after core resets the counter is 1. Generation in
            // core and the repeated generation in validation share this counter.
            nextSNID++;
            return nextSNID;
        }

        //Main scoring function
        public List<Subnetwork> scoring(List<Subnetwork> subnetworks, string phenotype1, string phenotype2, double alpha, int sampleStart)
        {
            //Retrieve topAlphaGenes Twice, for phenotype1 and phenotype2
            List<List<string>> topAlphaGenes1 = retrieveTopAlphaPercentGene(alpha, sampleStart, phenotype1);
            // Both tables are ranked with the same alpha and sampleStart. The first score vector
            // therefore has one entry per sample column of phenotype1, and the second one per
            // sample column of phenotype2.
            List<List<string>> topAlphaGenes2 = retrieveTopAlphaPercentGene(alpha, sampleStart, phenotype2);

            //Find the relation between phenotype1 and genes of subnetwork, store the score vector.
            subnetworks = addScoreVector(subnetworks, topAlphaGenes1, 1);

            //Find the relation between phenotype2 and gene of subnetwork, store the score vector.
            subnetworks = addScoreVector(subnetworks, topAlphaGenes2, 2);

            //Calculate t-Value of Subnetwork.
            subnetworks = calculateTScore(subnetworks);

            return subnetworks;
        }

        //Function to add score Vector into subnetworks.
        public List<Subnetwork> addScoreVector(List<Subnetwork> subnetworks, List<List<string>> topAlphaGenes, int whichPhenotype)
        {
            // Every sample contributes one entry per subnetwork: the sum of GScores of the
            // subnetwork's genes whose names are in that sample's top list. With genes A (0.4) and
            // B (0.6), a sample listing only A gives 0.4 and a sample listing neither gives 0.
            // whichPhenotype 1 or 2 is stored in slot 0 or 1.
            foreach (Subnetwork subnetwork in subnetworks)
            {
                List<double> scoreVector = new List<double>();

                //Find if top alpha genes is contained in subnetworks, if so, add its Gscore to the scorevector.
                foreach (List<string> alphaGenes in topAlphaGenes)
                {
                    double GSum = 0;

                    foreach (Gene gene in subnetwork.getGenes())
                    {
                        if (alphaGenes.Contains(gene.getGeneName()))
                            GSum += Convert.ToDouble(gene.getGScore());
                    }

                    scoreVector.Add(GSum);
                }

                //After finish, add it back into subnetwork object.
                subnetwork.addScoreVector(scoreVector, whichPhenotype - 1);
            }

            return subnetworks;
        }

        //Function to calculate tScore of subnetworks.
        public List<Subnetwork> calculateTScore(List<Subnetwork> subnetworks)
        {
            // Computes the pooled-variance two-sample t statistic between the slot 0 and slot 1
            // score vectors. For [1,2,3] against [0,0,0], variances 1 and 0 give a pooled
            // deviation of sqrt((2*1+2*0)/4) ≈ 0.707, and t = (2-0)/(0.707*sqrt(1/3+1/3)) ≈ 3.46.
            foreach (Subnetwork subnetwork in subnetworks)
            {
                List<double>[] vector = subnetwork.getScoreVector();
                double pooledStandardDeviation;
                double tValue;
                int Count1 = vector[0].Count();
                int Count2 = vector[1].Count();

                pooledStandardDeviation = Math.Sqrt(((Count1 - 1) * getVariance(vector[0]) + (Count2 - 1) * getVariance(vector[1])) / (Count1 + Count2 - 2));
                tValue = (vector[0].Average() - vector[1].Average()) / (pooledStandardDeviation * Math.Sqrt(1.0 / Convert.ToDouble(Count1) + 1.0 / Convert.ToDouble(Count2)));

                // When both vectors have zero variance, the division above is 0/0 or x/0. t is
                // then overridden so it stays finite: 0 for equal means and 100 otherwise.
                if (getVariance(vector[0]) + getVariance(vector[1]) == 0)
                {
                    if (vector[0].Average() == vector[1].Average())
                        tValue = 0;
                    else
                        tValue = 100;
                }

                subnetwork.addTScore(tValue);
            }

            return subnetworks;
        }

        //Function to calculate variance of a list of double.
        public double getVariance(List<double> list)
        {
            // Sample variance, dividing by n - 1. For [1, 2, 3] the mean is 2, the squared
            // deviations sum to 2, and the result is 1. A one-element list gives 0/0, which is NaN
            // in double arithmetic.
            double sum = 0;
            double mean;
            double sum2 = 0;
            double variance;

            //Calculate SUM
            foreach (double d in list)
            {
                sum = sum + d;
            }

            //Calculate MEAN
            mean = sum / list.Count;

            //Calculate SUM of Squared Mean
            foreach (double d in list)
            {
                sum2 = sum2 + (d - mean) * (d - mean);
            }

            //Calculate Variance
            variance = sum2 / (list.Count() - 1);
            return variance;
        }

        //Function to add relations between pathways and original subnetwork that are showing alpha1 level significance, to alpha2 level significance.
        public List<Subnetwork> alpha1alpha2(List<Subnetwork> subnetworks, string phenotype1, double alpha2 ,double beta, int sampleStart)
        {
            // Re-ranks phenotype1 with alpha2, applies the same beta frequency filter and ID join,
            // and keeps only the gene IDs as the set of genes that may be pulled in.
            List<List<string>> topAlphaGenes1 = retrieveTopAlphaPercentGene(alpha2, sampleStart, phenotype1);
            List<List<string>> geneList1 = geneListGeneration(topAlphaGenes1, beta);
            List<List<string>> geneList = addInGeneID(geneList1);
            List<string> selectedGenes = new List<string>();

            foreach (List<string> genePair in geneList)
                selectedGenes.Add(genePair[0]);

            foreach (Subnetwork subnetwork in subnetworks)
            {
                // Each subnetwork's pathway relations are re-read from the database here, not from
                // the _pathwayList cache.
                string pathwayNumber = subnetwork.getPathwayID();
                List<string> genesOutSubnetwork = new List<string>();
                List<List<string>> connectionOutSubnetwork = new List<List<string>>();
                List<string> subnetworkGeneID = new List<string>();

                //Take subnetworkGenes list and contain only its geneID, for comparison.
                foreach (Gene subnetworkGene in subnetwork.getGenes())
                    subnetworkGeneID.Add(subnetworkGene.getGeneID());

                //Overall List containing relations, that is associated with the current pathway being iterated.
                List<List<string>> relations = new List<List<string>>();
                List<string>[] queryResult;

                queryResult = pathwayAPITableRetrieve("select * from pathway_rs where pathway_id = " + pathwayNumber + ";");
                foreach (List<string> q in queryResult)
                {
                    relations.Add(q);
                }

                // A relation is a boundary edge when exactly one endpoint is in the subnetwork.
                // genesOutSubnetwork and connectionOutSubnetwork are appended in step, so index i
                // of one matches index i of the other.
                foreach (List<string> relation in relations)
                {
                    if (subnetworkGeneID.Contains(relation[1]) && !subnetworkGeneID.Contains(relation[2]))
                    {
                        genesOutSubnetwork.Add(relation[2]);
                        connectionOutSubnetwork.Add(relation);
                    }
                    if (subnetworkGeneID.Contains(relation[2]) && !subnetworkGeneID.Contains(relation[1]))
                    {
                        genesOutSubnetwork.Add(relation[1]);
                        connectionOutSubnetwork.Add(relation);
                    }
                }

                //Turn a pair into pair+gene detail to later be added into subnetwork.
                for (int i = 0; i < genesOutSubnetwork.Count; i++)
                {
                    // Only boundary edges whose outside gene ID passed the alpha2 selection are
                    // added. modifyRelation first trims each to four columns and appends both
                    // endpoints' names and scores.
                    if (selectedGenes.Contains(genesOutSubnetwork[i]))
                    {
                        connectionOutSubnetwork[i] = modifyRelation(connectionOutSubnetwork[i], geneList);
                        subnetwork.Add(connectionOutSubnetwork[i]);
                    }
                }
             }

            return subnetworks;
        }

        //string function to modify relation to add several parts into an entry, contains gene name and also an empty score entry.
        public List<string> modifyRelation(List<string> relation, List<List<string>> geneList)
        {
            // GetRange makes a new list, so the caller's row, possibly a cached pathway row, is
            // left unchanged; it requires at least four columns. Endpoints are looked up by ID in
            // geneList, defaulting to name "Null" and score "0.5". With only ["101","G1","0.7"] in
            // geneList, [p, 101, 202, t] becomes [p, 101, 202, t, G1, 0.7, Null, 0.5].
            relation = relation.GetRange(0, 4);
            for (int i = 1; i <= 2; i++)
            {
                List<string> g = geneList.Find(gene => gene[0] == relation[i]);
                relation.Add(g == null ? "Null" : g[1]);
                relation.Add(g == null ? "0.5" : g[2]);
            }

            return relation;
        }

        //Function to detect and merge overlapping subnetworks.
        public List<Subnetwork> detectNearSubnetwork(List<Subnetwork> subnetworks, string phenotype1, double alpha ,double beta, int sampleStart, string directory)
        {
            // Scans pairs of subnetworks from the same pathway and merges the first pair whose
            // checkOverlap result is non-empty, then restarts the scan from the beginning. It
            // stops after a full scan with no merge.
            int redo = 1;
            string log = null;
            // checkedPair is indexed by subnetwork ID, not list position, so IDs must not exceed
            // the initial list count. A pair is marked in both orders once checkOverlap fails for
            // it, so later rescans skip it.
            int[,] checkedPair = new int[subnetworks.Count() + 1, subnetworks.Count() + 1];

            for (int y = 0; y <= subnetworks.Count(); y++)
            {
                for (int z = 0; z <= subnetworks.Count(); z++)
                    checkedPair[y, z] = 0;
            }
            
            while (redo == 1)
            {
                redo = 0;
                for (int sn1 = 0; sn1 < subnetworks.Count(); sn1++)
                {
                    for (int sn2 = sn1 + 1; sn2 < subnetworks.Count(); sn2++)
                    {
                        if (subnetworks[sn1].getPathwayID() == subnetworks[sn2].getPathwayID())
                        {
                            int sn1ID = subnetworks[sn1].getID();
                            int sn2ID = subnetworks[sn2].getID();

                            if (checkedPair[sn1ID, sn2ID] == 0)
                            {
                                Subnetwork mergedSubnetwork = checkOverlap(subnetworks[sn1], subnetworks[sn2], phenotype1, alpha, beta, sampleStart);

                                if (!mergedSubnetwork.isEmpty())
                                {
                                    // The merged subnetwork keeps sn1's ID, so a log line reads
                                    // "merged: sn1, sn2" with the first two numbers equal. The
                                    // merged subnetwork replaces sn1 in place and sn2 is removed.
                                    log = log + mergedSubnetwork.getID() + ": " + subnetworks[sn1].getID() + ", " + subnetworks[sn2].getID() + "\n";
                                    subnetworks[sn1] = mergedSubnetwork;
                                    subnetworks.Remove(subnetworks[sn2]);
                                    sn2--;
                                    redo = 1;
                                    break;
                                }
                                else
                                {
                                    checkedPair[sn1ID, sn2ID] = 1;
                                    checkedPair[sn2ID, sn1ID] = 1;
                                }
                            }
                        }
                    }
                    if (redo == 1)
                        break;
                }
            }

            // The log gains one line per merge, starting from null. With no merges the written
            // file is empty, since writing a null string writes nothing.
            printString(log, directory, phenotype1+ "_mergedLog");

            return subnetworks;
        }

        //Function to check overlapping subnetworks, if its overlapping criteria is met, it will return a merged subnetwork.
        public Subnetwork checkOverlap(Subnetwork sn1, Subnetwork sn2, string phenotype1, double alpha, double beta, int sampleStart)
        {
            // The candidate merge starts as sn2's content followed by sn1's, under sn1's ID. Two
            // subnetworks merge when a boundary edge of each leads to the same outside gene, and
            // every matching pair adds both edges. A shared neighbour X, reached by A-X in sn1 and
            // B-X in sn2, thus links the two pieces through X.
            Subnetwork mergedSN = new Subnetwork(sn1.getID());
            mergedSN.addRange(sn2);
            mergedSN.addRange(sn1);
            int check = 0;

            string pathwayNumber = sn1.getPathwayID();
            List<string> genesOutSubnetwork = new List<string>();
            List<List<string>> connectionOutSubnetwork = new List<List<string>>();
            List<string> subnetworkGeneID = new List<string>();

            //Take subnetworkGenes list and contain only its geneID, for comparison.
            foreach (Gene subnetworkGene in sn1.getGenes())
                subnetworkGeneID.Add(subnetworkGene.getGeneID());

            //Overall List containing relations, that is associated with the current pathway being iterated.
            List<List<string>> relations = _pathwayList[Convert.ToInt16(pathwayNumber)];

            // Relations come from the _pathwayList cache that formSubnetwork fills, so this works
            // only after subnetworkGeneration has run. Convert.ToInt16 requires the pathway ID
            // string to be numeric.
            foreach (List<string> relation in relations)
            {
                if (subnetworkGeneID.Contains(relation[1]) && !subnetworkGeneID.Contains(relation[2]))
                {
                    genesOutSubnetwork.Add(relation[2]);
                    connectionOutSubnetwork.Add(relation);
                }
                if (subnetworkGeneID.Contains(relation[2]) && !subnetworkGeneID.Contains(relation[1]))
                {
                    genesOutSubnetwork.Add(relation[1]);
                    connectionOutSubnetwork.Add(relation);
                }
            }


            //Start detection of relations that are to be connected with others subnetworks, but allowed to be connected with own subnetwork for chance of merge.

            string pathwayNumber2 = sn2.getPathwayID();
            List<string> genesOutSubnetwork2 = new List<string>();
            List<List<string>> connectionOutSubnetwork2 = new List<List<string>>();
            List<string> subnetworkGeneID2 = new List<string>();

            //Take subnetworkGenes list and contain only its geneID, for comparison.
            foreach (Gene subnetworkGene in sn2.getGenes())
                subnetworkGeneID2.Add(subnetworkGene.getGeneID());

            //Overall List containing relations, that is associated with the current pathway being iterated.
            List<List<string>> relations2 = _pathwayList[Convert.ToInt16(pathwayNumber2)];

            foreach (List<string> relation in relations2)
            {
                if (subnetworkGeneID2.Contains(relation[1]) && !subnetworkGeneID2.Contains(relation[2]))
                {
                    genesOutSubnetwork2.Add(relation[2]);
                    connectionOutSubnetwork2.Add(relation);
                }
                if (subnetworkGeneID2.Contains(relation[2]) && !subnetworkGeneID2.Contains(relation[1]))
                {
                    genesOutSubnetwork2.Add(relation[1]);
                    connectionOutSubnetwork2.Add(relation);
                }
            }
            //End of detection of nearby nodes.

            //Start Merging process.
            List<List<string>> geneList = _geneList;

            // Names and scores come from _geneList, the current run's ID-joined gene rows. A
            // neighbour outside that list gets the Null/0.5 defaults from modifyRelation.
            for (int i = 0; i < genesOutSubnetwork.Count; i++)
            {
                for (int j = 0; j < genesOutSubnetwork2.Count; j++)
                {
                    if (genesOutSubnetwork[i] == genesOutSubnetwork2[j])
                    {
                        List<string> modifiedConnection1 = modifyRelation(connectionOutSubnetwork[i], geneList);
                        List<string> modifiedConnection2 = modifyRelation(connectionOutSubnetwork2[j], geneList);
                        //Suitable for any subnetwork sizes
                        mergedSN.Add(modifiedConnection1);
                        mergedSN.Add(modifiedConnection2);
                        check = 1;                       
                    }
                }
            }

            // With no shared neighbour the union is cleared, and detectNearSubnetwork reads the
            // empty result as no merge.
            if (check == 0)
            {
                mergedSN.clear();
            }

            return mergedSN;
        }

        //Function to do validation on subnewtroks, generate thousands of generated subnetworks to compare its tScore, to calculate p-Value.
        public List<Subnetwork> validation(string phenotype1, string phenotype2, double alpha, double beta, int sampleStart, List<Subnetwork> comingSubnetworks)
        {
            // Builds a null distribution of t statistics. Each round pools the per-sample top
            // lists of both phenotypes, draws as many lists as phenotype1 has into a random first
            // group, and keeps the rest as the second group. It then regenerates subnetworks from
            // the first group and scores them between the two groups. With 6 phenotype1 and 4
            // phenotype2 samples, each round splits the pooled 10 into a random 6 and the
            // remaining 4.
            List<Subnetwork> generatedSubnetworks = new List<Subnetwork>();
            List<double> tScore = new List<double>();

            //Generate subnetworks.
            int counter = 0;
            // Rounds stop once 5000 random subnetworks exist or after 50 rounds, whichever comes
            // first. The count is checked only between rounds, so the total can exceed 5000.
            while (generatedSubnetworks.Count < 5000 && counter < 50)
            {

                Jump j = new Jump(Convert.ToString(generatedSubnetworks.Count));
                j.ShowDialog();
                //Get top alpha genes of d1 and d2 to generate balancedTheta
                List<List<string>> topAlphaGenes = retrieveTopAlphaPercentGene(alpha, sampleStart, phenotype1);
                List<List<string>> topAlphaGenes2 = retrieveTopAlphaPercentGene(alpha, sampleStart, phenotype2);

                List<List<string>> balancedTopAlphaGenes = new List<List<string>>();
                balancedTopAlphaGenes.AddRange(topAlphaGenes);
                balancedTopAlphaGenes.AddRange(topAlphaGenes2);


                //Generate balancedTheta
                topAlphaGenes = randomSelect(balancedTopAlphaGenes, topAlphaGenes.Count);
                // randomSelect removes the drawn lists from balancedTopAlphaGenes, so after the
                // draw that list holds exactly the undrawn samples and becomes the second group.
                topAlphaGenes2 = balancedTopAlphaGenes;

                //generate subnetworks
                List<List<string>> geneList = geneListGeneration(topAlphaGenes, beta);
                // Regeneration goes through formSubnetwork, so it reloads the pathway caches and
                // uses up further subnetwork IDs, but it leaves _geneList untouched.
                List<List<string>> geneList2 = addInGeneID(geneList);
                List<Subnetwork> subnetworks = new List<Subnetwork>();

                for (int pathwayNumber = 0; pathwayNumber < 398; pathwayNumber++)
                {
                    List<List<string>> selectedGenes = selectGenesOfThatPathway(geneList2, pathwayNumber);
                    subnetworks.AddRange(formSubnetwork(selectedGenes, pathwayNumber));
                }

                subnetworks = addScoreVector(subnetworks, topAlphaGenes, 1);
                subnetworks = addScoreVector(subnetworks, topAlphaGenes2, 2);
                subnetworks = calculateTScore(subnetworks);

                generatedSubnetworks.AddRange(subnetworks);

                counter++;
            }

            //Get the tScore of all the generated subnetwork, store in a list.
            foreach (Subnetwork subnetwork in generatedSubnetworks)
            {
                tScore.Add(subnetwork.getTScore());
            }

            // The ascending sort is required by the tail-counting helpers that calPValue uses.
            tScore.Sort();

            //Calculate p-value of all the coming subnetworks.
            foreach (Subnetwork subnetwork in comingSubnetworks)
            {
                double t = subnetwork.getTScore();
                subnetwork.addPValue(calPValue(t, tScore));
            }

            // A fresh list is stored so that _totalTScore holds this run's sorted distribution.
            this._totalTScore = new List<double>();
            foreach (double t in tScore)
            {
                _totalTScore.Add(t);
            }

            return comingSubnetworks;
        }

        //Function to calculate  PValue in the validation phase.
        public double calPValue(double tScore, List<double> totalTScore)
        {
            // One-sided tail fraction chosen by sign. A non-negative t uses the share of generated
            // scores at or above it, a negative t the share at or below it. With sorted scores
            // [-2, -1, 0.5, 1, 3], t = 1 gives 2/5 = 0.4 and t = -1 also gives 2/5 = 0.4. An empty
            // distribution gives 0/0, which is NaN.
            double pValue;

            if (tScore >= 0)
            {
                int index = getGreaterThan(totalTScore, tScore);
                pValue = Convert.ToDouble(index) / Convert.ToDouble(totalTScore.Count);
            }
            else
            {
                int index = getSmallerThan(totalTScore, tScore);
                pValue = Convert.ToDouble(index) / Convert.ToDouble(totalTScore.Count);
            }

            return pValue;
        }

        /// <summary>
        /// Recursive search over an ascending list between start and end inclusive. It returns the
        /// index of an exact match met at start, end or mid; otherwise it narrows toward where
        /// tScore would fall, returning end + 1 when tScore exceeds both values of the final
        /// two-element range.
        /// </summary>
        private int binarySearchPositive(List<double> list, double tScore, int start, int end)
        {
            int mid = (start + end) / 2;

            if (list[start] == tScore)
                return start;
            else if (list[end] == tScore)
                return end;
            else if (list[mid] == tScore)
                return mid;
            else if (start == end)
                return start;
            else if (mid == start)
            {
                if (list[start] > tScore)
                    return start;
                else if (list[end] < tScore)
                    return end + 1;
                else
                    return end;
            }
            else if (list[mid] < tScore)
                return binarySearchPositive(list, tScore, mid, end);
            else
                return binarySearchPositive(list, tScore, start, mid);
        }

        /// <summary>
        /// Same search as binarySearchPositive, except that when the range shrinks to two elements
        /// and tScore exceeds both, it returns end instead of end + 1.
        /// </summary>
        private int binarySearchNegative(List<double> list, double tScore, int start, int end)
        {
            int mid = (start+end)/2;

            if (list[start] == tScore)
                return start;
            else if (list[end] == tScore)
                return end;
            else if (list[mid] == tScore)
                return mid;
            else if(start==end)
                return end;
            else if (mid == start)
            {
                if (list[start] > tScore)
                    return start;
                else if (list[end] < tScore)
                    return end;
                else
                    return end;
            }
            else if (list[mid] < tScore)
                return binarySearchNegative(list, tScore, mid, end);
            else
                return binarySearchNegative(list, tScore, start, mid);
        }

        /// <summary>
        /// Scans the ascending list from the front for the first value at or above tScore and
        /// returns how many values lie from there to the end. A result of 0 means every value is
        /// smaller.
        /// </summary>
        private int getGreaterThan(List<double> list, double tScore)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] >= tScore)
                    return list.Count - i;
            }

            return 0;
        }

        /// <summary>
        /// Scans from the back for the last value at or below tScore and returns its position plus
        /// one, which in an ascending list is the count of values up to and including it. A result
        /// of 0 means every value is larger.
        /// </summary>
        private int getSmallerThan(List<double> list, double tScore)
        {
            for (int i = list.Count() - 1; i >= 0; i--)
            {
                if (list[i] <= tScore)
                    return i + 1;
            }

            return 0;
        }

        //Function to do random select, suitable only when used in generating balanced theta for validation phase.
        public List<List<string>> randomSelect(List<List<string>> topAlphaGenes, int numberToSelect)
        {
            // Draws numberToSelect lists without replacement, each index uniform in 0 to length -
            // 1 via floor(NextDouble() * length). Each drawn list is removed from the caller's
            // list, and the caller relies on that to form the complementary group. numberToSelect
            // must not exceed the list's count.
            List<List<string>> selected = new List<List<string>>();
            Random rand = new Random();

            for (int i = 0; i < numberToSelect; i++)
            {
                int length = topAlphaGenes.Count();
                int number = Convert.ToInt16(Math.Floor(rand.NextDouble() * length));
                selected.Add(topAlphaGenes[number]);
                topAlphaGenes.Remove(topAlphaGenes[number]);
            }

            return selected;
        }

        //Function to get distribution of the generated t-score
        public List<List<double>> getDistribution(List<double> totalTScore)
        {
            //Workflow: 1. Summarize and remove extreme values, 2. Divides all the tScore into 10 types of values, 3. tScore belongs to distribution [0], 4. tScore totalCount is stored in distribution [2]
            List<List<double>> distribution = new List<List<double>>();
            // Each row is [lower bound, upper bound, frequency].
            List<double> cleanedTScore = new List<double>();

            //Step 1 Summarize and remove extreme values
            foreach (double t in totalTScore)
            {
                // Scores outside (-100000, 100000), including infinities and NaN, are left out
                // when finding the range. They still count in count, which divides the
                // frequencies.
                if (t < 100000 && t > -100000)
                    cleanedTScore.Add(t);
            }

            if (cleanedTScore.Count == 0)
                return distribution;

            double max = cleanedTScore.Max();
            double min = cleanedTScore.Min();
            int count = totalTScore.Count();

            // The number of bins is count / 10 in integer arithmetic, so 5000 scores give 500
            // bins, each (max - min) / 500 wide. Fewer than 10 scores give zero bins and an empty
            // result.
            double each = (max - min) / Convert.ToDouble(count / 10);

            // Prints the range figures and waits on Console.Read before binning.
            Console.WriteLine(max +" "+ min +" "+ count +" "+ each);
            Console.Read();

            //Step 2 Divides all the tScore into 10 types of values
            for (int i = 0; i < count / 10; i++)
            {
                List<double> row = new List<double>();
                row.Add(min); row.Add(min + each); row.Add(0);
                min = min + each;
                distribution.Add(row);
            }

            //Step 3 tScore belongs to distribution [0]
            foreach (double t in totalTScore)
            {
                foreach (List<double> row in distribution)
                {
                    // Bounds are inclusive on both sides, so because of the break a value on a
                    // shared edge goes to the lower bin. Values outside every bin, such as the
                    // excluded extremes, are not counted.
                    if (t >= row[0] && t <= row[1])
                    {
                        row[2]++;
                        break;
                    }
                }
            }

            //Step 4 tScore totalCount is stored in distribution [2]
            foreach (List<double>row in distribution)
            {
                // Frequencies are divided by the full score count, so when extremes were excluded
                // the row frequencies sum to less than 1.
                row[2] = row[2] / Convert.ToDouble(count);
            }

            return distribution;
        }

        //Function to sort subnetworks based on their PValue.
        public List<Subnetwork> sortSubnetworksBasedOnPValue(List<Subnetwork> subnetworks)
        {
            // The first pass is a selection sort by ascending p-value that empties the input list.
            // The <= test picks the last of equal p-values, and the starting bound of 10 lies
            // above any fraction calPValue produces.
            List<Subnetwork> newSubnetworks1 = new List<Subnetwork>();
            List<Subnetwork> newSubnetworks2 = new List<Subnetwork>();
            int count = subnetworks.Count;

            for (int i = 0; i < count; i++)
            {
                double min = 10;
                int index = 0;

                for (int j = 0; j < subnetworks.Count; j++)
                {
                    if (subnetworks[j].getPValue() <= min)
                    {
                        min = subnetworks[j].getPValue();
                        index = j;
                    }
                }

                newSubnetworks1.Add(subnetworks[index]);
                subnetworks.Remove(subnetworks[index]);
            }

            // The second pass moves subnetworks with p-value 0 to the front, largest gene count
            // first, with ties keeping the earlier one. Once no p-value 0 remains, index stays 0,
            // so the rest follow in first-pass order. For example, p-values 0 (3 genes), 0.02 and
            // 0 (7 genes) come out as the 7-gene, then the 3-gene, then the 0.02 subnetwork.
            count = newSubnetworks1.Count;
            for (int i = 0; i < count; i++)
            {
                double max = 0;
                int index = 0;

                for (int j = 0; j < newSubnetworks1.Count; j++)
                {
                    if (newSubnetworks1[j].getPValue() == 0)
                    {
                        if (newSubnetworks1[j].getGenes().Count > max)
                        {
                            max = newSubnetworks1[j].getGenes().Count;
                            index = j;
                        }
                    }
                }

                newSubnetworks2.Add(newSubnetworks1[index]);
                newSubnetworks1.Remove(newSubnetworks1[index]);
            }

            for (int i = 0; i < newSubnetworks1.Count; i++)
            {
                newSubnetworks2.Add(newSubnetworks1[i]);
            }

            return newSubnetworks2;
        }

        //Cytoscape function to draw subnetwork into EDA file.
        public void drawSubnetworks(List<Subnetwork> SNs, string directory, string dataName, int typeNumber)
        {
            // Sorts every relation of the given subnetworks into one bucket per pathway slot,
            // keeping positions 1 to 3 (input ID, output ID, column 3). It also collects each
            // gene's first three fields and hands both to draw. Pathway IDs must parse as integers
            // below 400 to index a bucket.
            List<List<List<string>>> setForSelectedRelations = new List<List<List<string>>>();
            List<List<string>> selectedGenes = new List<List<string>>();

            for (int i = 0; i < _pathwayList.Length; i++)
                setForSelectedRelations.Add(new List<List<string>>());

            foreach (Subnetwork sn in SNs)
            {
                foreach (GeneRelation r in sn.getGeneRelations())
                {
                    int PathwayNumber = Convert.ToInt16(r.getPathwayID());
                    List<string> temp = new List<string>();
                    temp.Add(r.getRelation()[1]);
                    temp.Add(r.getRelation()[2]);
                    temp.Add(r.getRelation()[3]);
                    setForSelectedRelations[PathwayNumber].Add(temp);
                }

                foreach (Gene g in sn.getGenes())
                {
                    List<string> temp = new List<string>();
                    temp.Add(g.getGene()[0]);
                    temp.Add(g.getGene()[1]);
                    temp.Add(g.getGene()[2]);
                    selectedGenes.Add(temp);
                }
            }

            draw(setForSelectedRelations, selectedGenes, directory, dataName, typeNumber);
        }

        //Function to print subnetwork into EDA.
        public void draw(List<List<List<string>>> selectedRelations, List<List<string>> selectedGenes, string directory, string dataName, int typeNumber)
        {
            int pathC = 0;

            // File names are built by plain concatenation, so directory must end with a path
            // separator. The edges file gets one line per selected relation, in the form "input
            // (label) output = dataName".
            StreamWriter swr = new StreamWriter(directory + dataName + "_edges.eda");
            swr.WriteLine("Interation_" + dataName + " (class=string)");

            StreamWriter swn = new StreamWriter(directory + dataName + "_nodes.txt");
            swn.WriteLine("GeneID\tGeneName\tGScore\tInTypeOne\tInTypeTwo");

            // pathC follows the bucket index, which equals the pathway number. Each pathway with
            // at least one selected relation also gets a pthwy_N.txt listing all of that pathway's
            // relations from the database.
            foreach (List<List<string>> pR in selectedRelations)
            {
                if (pR.Count > 0)
                {
                    StreamWriter swa = new StreamWriter(directory + "pthwy_" + pathC + ".txt");

                    List<string>[] queryResult;
                    //{ Selected_Relation[Pathway_x] := Pathway_directory + {pathwayid} + {input_id} + {output_id}          
                    queryResult = pathwayAPITableRetrieve("select * from pathway_rs where pathway_id = " + pathC + ";");
                    
                    foreach (List<string> s in queryResult)
                    {
                        swa.WriteLine(s[1] + "\t" + s[2] + "\t" + s[3]);
                    }

                    swa.Close();

                    foreach (List<string> sR in pR)
                    {
                        swr.WriteLine(sR[0] + " (" + sR[2] + ") " + sR[1] + " = " + dataName);
                    }
                }
                pathC++;
            }

            foreach (List<string> sG in selectedGenes)
            {
                swn.Write(sG[0] + "\t"); //Gene_ID

                swn.Write(sG[1] + "\t"); //Gene_Name

                swn.Write(sG[2] + "\t"); //GScore

                // typeNumber - 1 extra tabs shift dataName into the matching type column:
                // typeNumber 1 writes it under InTypeOne and 2 under InTypeTwo.
                for (int draw = 1; draw < typeNumber; draw++)
                    swn.Write("\t");

                swn.Write(dataName);

                swn.Write("\n");
            }

            swr.Close();
            swn.Close();
        }

        //Print out subnetworks into a rtf text file.
        public void printSubnetworks(List<Subnetwork> subnetworks, string directory, string fileName)
        {
            // The file name starts with the current local time as year-month-day
            // hour.minute.second.millisecond, without zero padding.
            DateTime thisDay = DateTime.Now;
            string filepath = thisDay.Year + "-" + thisDay.Month + "-" + thisDay.Day + " "
                                        + thisDay.Hour + "." + thisDay.Minute + "." + thisDay.Second + "." + thisDay.Millisecond;

            StreamWriter sw = new StreamWriter(@directory + filepath + " " + fileName + ".rtf");
                // The pathway total counts distinct pathway IDs over all subnetworks, while the
                // entries below cover only those with p-value at most 0.05.
                int pathwayCount = countPathway(subnetworks);

                sw.WriteLine("Total Pathways: " + pathwayCount);
                foreach (Subnetwork s in subnetworks)
                {
                    if (s.getPValue() <= 0.05)
                    {
                        sw.WriteLine("Subnetwork:" + s.getID());
                        sw.WriteLine("PathwayID:" + s.getPathwayID());
                        sw.WriteLine("TScore:" + s.getTScore() + " PValue: " + s.getPValue());
                        sw.WriteLine("Genes: ");
                        foreach (Gene gene in s.getGenes())
                        {
                            sw.Write(gene.getGeneName() + "(" + gene.getGeneID() + "),");
                        }
                        sw.Write("\nGene Relations: \n");
                        foreach (GeneRelation relation in s.getGeneRelations())
                        {
                            sw.WriteLine(relation.getRelationString());
                        }
                // The separator line sits inside the p-value test, so it is written only after a
                // listed subnetwork.
                sw.WriteLine("--------------------------------");
                }
            }

            sw.Close();
        }

        //Function to count pathways recurring in subnetworks.
        public int countPathway(List<Subnetwork> subnetworks)
        {
            // Counts distinct pathway ID strings, compared by value. An empty list gives 0.
            List<string> pathways = new List<string>();
            foreach (Subnetwork s in subnetworks)
            {
                if (!pathways.Contains(s.getPathwayID()))
                    pathways.Add(s.getPathwayID());
            }
            return pathways.Count;
        }

        //Function to get bar chart of subnetworks size.
        public List<int> getBarChart(List<Subnetwork> subnetworks)
        {
            // Ten size buckets for subnetworks with p-value at most 0.05, matching the CSV header:
            // 1, 2-5, 6-10, then 11-20 through 61-70 via the loop, and finally 71 or more. In the
            // loop, bucket 3 + i covers 11 + 10i to 20 + 10i. For example, 15 genes land in bucket
            // 3, 70 in bucket 8 and 71 in bucket 9. A subnetwork with 0 genes is counted nowhere.
            List<int> barChart = new List<int>();
            for (int i = 0; i < 10; i++)
                barChart.Add(0);

            int geneCount = 0;
            foreach (Subnetwork sn in subnetworks)
            {
                if (sn.getPValue() <= 0.05)
                {
                    geneCount = sn.getGenes().Count;
                    if (geneCount == 1)
                    {
                        barChart[0] = barChart[0] + 1;
                    }
                    else if (geneCount > 1 && geneCount < 6)
                    {
                        barChart[1] = barChart[1] + 1;
                    }
                    else if (geneCount >= 6 && geneCount < 11)
                    {
                        barChart[2] = barChart[2] + 1;
                    }

                    for (int i = 0; i < 6; i++)
                    {
                        if (geneCount >= (11 + i * 10) && geneCount < (21 + i * 10))
                        {
                            barChart[3 + (i)] = barChart[3 + (i)] + 1;
                        }
                    }

                    if (geneCount >= 71)
                    {
                        barChart[9] = barChart[9] + 1;
                    }
                }
            }

            return barChart;
        }

        //Print out Subnetworks into csv file if user desires
        public void printSubnetworksCSV(List<Subnetwork> subnetworks, string directory, string fileName)
        {
            // Writes two files that share one timestamp prefix: a per-subnetwork table for
            // p-values at most 0.05, and a bar chart file whose name inserts " (BarChart)" before
            // fileName.
            DateTime thisDay = DateTime.Now;
            string filepath = thisDay.Year + "-" + thisDay.Month + "-" + thisDay.Day + " "
                                        + thisDay.Hour + "." + thisDay.Minute + "." + thisDay.Second + "." + thisDay.Millisecond;

            StreamWriter sw = new StreamWriter(directory + filepath + " " + fileName + ".csv");
            sw.WriteLine("ID,PValue,TScore,Count");
            foreach (Subnetwork s in subnetworks)
            {
                if (s.getPValue() <= 0.05)
                {
                    sw.WriteLine(s.getID() + "," + s.getPValue() + "," + s.getTScore() + "," + s.getGenes().Count());
                }
            }
            sw.Close();

            sw = new StreamWriter(directory + filepath + " (BarChart)" + fileName + ".csv");
            sw.WriteLine("1, 2-5, 6-10, 11-20, 21-30, 31-40, 41-50, 51-60, 61-70, >70");
            // All bucket counts go on one line, each followed by a comma, the last one included.
            foreach (int i in getBarChart(subnetworks))
                sw.Write(i + ",");

            sw.Close();
        }

        //Output of genelist.
        public List<List<string>> getGeneList(List<Subnetwork> subnetworks)
        {
            // Returns two lists for subnetworks with p-value at most 0.05. The first holds every
            // gene name, repeated when a gene appears in several subnetworks; the second holds the
            // distinct pathway IDs in first-seen order.
            List<string> geneList = new List<string>();
            List<string> pathwayList = new List<string>();
            foreach (Subnetwork subnetwork in subnetworks)
            {
                if (subnetwork.getPValue() <= 0.05)
                {
                    foreach (Gene gene in subnetwork.getGenes())
                    {
                        geneList.Add(gene.getGeneName());
                    }
                    if (!pathwayList.Contains(subnetwork.getPathwayID()))
                        pathwayList.Add(subnetwork.getPathwayID());
                }
            }

            List<List<string>> result = new List<List<string>> { geneList, pathwayList };
            return result;
        }

        /// <summary>
        /// Writes the gene names of subnetworks with p-value at most 0.05, one per line, to a
        /// timestamped .rtf file. It returns the same names in the same order, with duplicates
        /// kept.
        /// </summary>
        public List<string> printGenes(List<Subnetwork> subnetworks, string directory, string fileName)
        {
            DateTime thisDay = DateTime.Now;
            string filepath = thisDay.Year + "-" + thisDay.Month + "-" + thisDay.Day + " "
                                        + thisDay.Hour + "." + thisDay.Minute + "." + thisDay.Second + "." + thisDay.Millisecond;
            StreamWriter sw = new StreamWriter(directory + filepath + " " + fileName + ".rtf");
            List<string> finalList = new List<string>();
            foreach (Subnetwork s in subnetworks)
            {
                if (s.getPValue() <= 0.05)
                {
                    foreach (Gene gene in s.getGenes())
                    {
                        sw.WriteLine(gene.getGeneName());
                        finalList.Add(gene.getGeneName());
                    }
                }
            }

            sw.Close();
            return finalList;
        }

        /// <summary>
        /// Writes the string unchanged to a timestamped .rtf file in directory. A null string
        /// produces an empty file.
        /// </summary>
        public void printString(string file, string directory, string fileName)
        {
            DateTime thisDay = DateTime.Now;
            string filepath = thisDay.Year + "-" + thisDay.Month + "-" + thisDay.Day + " "
                                        + thisDay.Hour + "." + thisDay.Minute + "." + thisDay.Second + "." + thisDay.Millisecond;
            StreamWriter sw = new StreamWriter(directory + filepath + " " + fileName + ".rtf");
            sw.Write(file);
            sw.Close();
        }

        //test function to check the amount of overlapped genes.
        public double checkOverlap(List<string> list1, List<string> list2)
        {
            // Returns the share of distinct shared strings relative to the smaller distinct list.
            // [a, b, c] and [b, c, d, e] share 2 of 3, giving about 0.667. If either list is empty
            // the result is 0/0, which is NaN.
            int overlap = 0;
            list1 = removeDuplication(list1);
            list2 = removeDuplication(list2);
            int min;
            //select min
            if (list1.Count < list2.Count)
                min = list1.Count;
            else
                min = list2.Count;

            //check overlap if greater, overlap++
            foreach (string s in list1)
            {
                if (list2.Contains(s))
                    overlap++;
            }
            //calculate percent and return
            return Convert.ToDouble(overlap) / Convert.ToDouble(min);
        }

        /// <summary>
        /// Keeps the first occurrence of each string in original order. The linear Contains check
        /// makes it quadratic in the list length.
        /// </summary>
        public List<string> removeDuplication(List<string> strList)
        {
            List<string> tempList = new List<string>();
            foreach (string s in strList)
            {
                if (!tempList.Contains(s))
                    tempList.Add(s);
            }

            return tempList;
        }

        //Check overlap between two lists of subnetworks.
        public List<List<string>> checkOverlap(List<Subnetwork> snList1, List<Subnetwork> snList2, double gama)
        {
            // Compares every pair of subnetworks with p-value at most 0.05, one taken from each
            // list. percent is the shared count from Subnetwork.overlap divided by the larger gene
            // count, so 3 shared genes between sizes 4 and 6 give 0.5. Pairs above gama are
            // returned as rows [id1, id2, percent, overlap, size1, size2, p1, p2, pathway1,
            // pathway2].
            List<List<string>> answer = new List<List<string>>();

            foreach (Subnetwork sn1 in snList1)
            {
                if (sn1.getPValue() <= 0.05)
                {
                    foreach (Subnetwork sn2 in snList2)
                    {
                        if (sn2.getPValue() <= 0.05)
                        {
                            int overlap = sn1.overlap(sn2);
                            double percent = Convert.ToDouble(overlap) / max(Convert.ToDouble(sn1.getGenes().Count),
                                Convert.ToDouble(sn2.getGenes().Count));

                            List<string> tempList = new List<string>();
                            tempList.Add(Convert.ToString(sn1.getID()));
                            tempList.Add(Convert.ToString(sn2.getID()));
                            tempList.Add(Convert.ToString(percent));
                            tempList.Add(Convert.ToString(overlap));
                            tempList.Add(Convert.ToString(sn1.getGenes().Count));
                            tempList.Add(Convert.ToString(sn2.getGenes().Count));
                            tempList.Add(Convert.ToString(sn1.getPValue()));
                            tempList.Add(Convert.ToString(sn2.getPValue()));
                            tempList.Add(Convert.ToString(sn1.getPathwayID()));
                            tempList.Add(Convert.ToString(sn2.getPathwayID()));

                            if (percent > gama)
                                answer.Add(tempList);
                        }
                    }
                }
            }
            return answer;
        }

        //Check overlap between a list of subnetworks and geneList
        public List<List<string>> checkOverlap(List<Subnetwork> snList, List<string> geneList, double gama)
        {
            // For each subnetwork with p-value at most 0.05, counts its genes whose names appear
            // in geneList and divides by its gene count. A row [id, count, percent, size, p-value,
            // pathway] is returned when percent exceeds gama.
            List<List<string>> answer = new List<List<string>>();

            foreach (Subnetwork sn in snList)
            {
                if (sn.getPValue() <= 0.05)
                {
                    double overlap = checkOverlap(sn, geneList);
                    double percent = overlap / Convert.ToDouble(sn.getGenes().Count);

                    List<string> tempList = new List<string>();
                    tempList.Add(Convert.ToString(sn.getID()));
                    tempList.Add(Convert.ToString(overlap));
                    tempList.Add(Convert.ToString(percent));
                    tempList.Add(Convert.ToString(sn.getGenes().Count));
                    tempList.Add(Convert.ToString(sn.getPValue()));
                    tempList.Add(Convert.ToString(sn.getPathwayID()));

                    if (percent > gama)
                        answer.Add(tempList);
                }
            }
            return answer;
        }

        //Check overlap between a subnetwork and geneList.
        public double checkOverlap(Subnetwork sn, List<string> geneList)
        {
            // Counts the subnetwork's genes whose names appear in geneList. A name repeated in the
            // subnetwork is counted each time.
            double allowed = 0;

            foreach (Gene subnetworkGene in sn.getGenes())
            {
                if (geneList.Contains(subnetworkGene.getGeneName()))
                    allowed++;
            }

            return allowed;
        }

        //Used to demonstrate checkOverlap gear two, check the number of similarity between 2 pathways and ouput the duplicated genes.
        public List<string> checkSame(Subnetwork sn1, Subnetwork sn2)
        {
            // Reports [id1, id2, overlap fraction, common count]. The fraction from checkOverlap
            // uses distinct names, while the multiplier is the smaller raw list size.
            // Convert.ToInt16 rounds the product, so 2/3 times 3 gives 2.
            List<string> result = new List<string>();
            List<string> s1 = new List<string>();
            List<string> s2 = new List<string>();

            foreach(Gene g in sn1.getGenes())
                s1.Add(g.getGeneName());

            foreach (Gene g in sn2.getGenes())
                s2.Add(g.getGeneName());

            double overlap = checkOverlap(s1,s2);
            int commonCount = Convert.ToInt16(overlap * min(s1.Count, s2.Count));

            result.Add(Convert.ToString(sn1.getID()));
            result.Add(Convert.ToString(sn2.getID()));
            result.Add(Convert.ToString(overlap));
            result.Add(Convert.ToString(commonCount));

            return result;
        }

        /// <summary>
        /// Returns b when the arguments are equal.
        /// </summary>
        private int min(int a, int b)
        {
            if (a < b)
                return a;
            else
                return b;
        }

        private double min(double a, double b)
        {
            if (a < b)
                return a;
            else
                return b;
        }

        /// <summary>
        /// Gives the larger gene count, which the subnetwork-pair overlap uses as its denominator;
        /// returns b on ties.
        /// </summary>
        private double max(double a, double b)
        {
            if (a > b)
                return a;
            else
                return b;
        }
    }
}
