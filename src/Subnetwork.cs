/*
 * Groups genes and their relations under a numeric ID and a pathway ID, and holds per-phenotype
 * score vectors and test statistics that callers set. Add takes one eight-field relation row, adds
 * each endpoint gene not already present and stores the relation, and the pathway ID then follows
 * the first stored relation. addRange appends another subnetwork's genes and relations without
 * removing duplicates. overlap counts shared gene IDs pairwise.
 */
using System;
using System.Collections.Generic;

namespace SNet_V2._0.Module
{
    class Subnetwork
    {
        private int _ID;
        private string _pathwayID;
        private List<Gene> _genes = new List<Gene>();
        private List<GeneRelation> _geneRelations = new List<GeneRelation>();
        /// <summary>
        /// Indexed by phenotype, 0 or 1. Each entry stays null until addScoreVector sets it.
        /// </summary>
        private List<double>[] _scoreVector = new List<double>[2];
        private List<double>[] _scoreVectorA1A2 = new List<double>[2];
        private List<double>[] _scoreVectorMerged = new List<double>[2];
        private double _tScore, _pValue;
        private double _tScoreA1A2, _pValueA1A2;
        private double _tScoreMerged, _pValueMerged;

        public Subnetwork(int SNID)
        {
            _ID = SNID;
        }

        /// <summary>
        /// Starts from one seed gene, given as a list whose first three items are ID, name and
        /// score.
        /// </summary>
        public Subnetwork(List<String> gene, String pathwayID, int SNID)
        {
            _ID = SNID;
            _genes.Add(new Gene(gene));
            _pathwayID = pathwayID;
        }

        /// <summary>
        /// The row layout is: 0 pathway ID, 1 and 2 gene IDs, 3 relation value, 4 and 5 the first
        /// gene's name and score, 6 and 7 the second gene's name and score. At least eight items
        /// are required.
        /// </summary>
        public void Add(List<String> geneRelation)
        {
            int hasGene1 = 0;
            int hasGene2 = 0;
            // Existing genes are matched by ID, so an endpoint already present is not added again.
            foreach (Gene gene in _genes)
            {
                if (gene.getGeneID() == geneRelation[1])
                    hasGene1 = 1;
                if (gene.getGeneID() == geneRelation[2])
                    hasGene2 = 1;
            }
            if (hasGene1 == 0)
            {
                Gene gene1 = new Gene(geneRelation[1], geneRelation[4], geneRelation[5]);
                _genes.Add(gene1);
            }
            if (hasGene2 == 0)
            {
                Gene gene2 = new Gene(geneRelation[2], geneRelation[6], geneRelation[7]);
                _genes.Add(gene2);
            }

            GeneRelation gr = new GeneRelation(geneRelation[0], geneRelation[1], geneRelation[2], geneRelation[3], geneRelation[4], geneRelation[6]);
            _geneRelations.Add(gr);
            // Only the first relation stored sets the pathway ID, so later rows from other
            // pathways leave it unchanged.
            updatePathwayID();
        }

        /// <summary>
        /// Genes held by both subnetworks end up listed twice, and the pathway ID is replaced by
        /// newSN's value.
        /// </summary>
        public void addRange(Subnetwork newSN)
        {
            this._genes.AddRange(newSN.getGenes());
            this._geneRelations.AddRange(newSN.getGeneRelations());
            this._pathwayID = newSN.getPathwayID();
        }

        public void addScoreVector(List<double> scoreVector, int phenotype)
        {
            // phenotype must be 0 or 1, or the index is out of range. The list reference itself is
            // stored, so later changes by the caller show up here.
            _scoreVector[phenotype] = scoreVector;
        }

        public void addTScore(double tScore)
        {
            _tScore = tScore;
        }

        public void addPValue(double pValue)
        {
            _pValue = pValue;
        }

        public void addPValueA1A2(double pValue)
        {
            _pValueA1A2 = pValue;
        }

        public void addPValueMerged(double pValue)
        {
            _pValueMerged = pValue;
        }

        public List<Gene> getGenes()
        {
            return _genes;
        }

        public List<GeneRelation> getGeneRelations()
        {
            return _geneRelations;
        }

        public List<double>[] getScoreVector()
        {
            return _scoreVector;
        }

        public double getTScore()
        {
            return _tScore;
        }

        public double getTScoreA1A2()
        {
            return _tScoreA1A2;
        }

        public double getTScoreMerged()
        {
            return _tScoreMerged;
        }

        public double getPValue()
        {
            return _pValue;
        }

        public double getPValueA1A2()
        {
            return _pValueA1A2;
        }

        public double getPValueMerged()
        {
            return _pValueMerged;
        }

        public int getID()
        {
            return _ID;
        }

        public void updatePathwayID()
        {
            if(_geneRelations.Count > 0)
                _pathwayID = _geneRelations[0].getPathwayID();    
        }

        public String getPathwayID()
        {
            return _pathwayID;
        }

        /// <summary>
        /// Resets only the gene list. Relations, scores and the pathway ID remain.
        /// </summary>
        public void clear()
        {
            _genes = new List<Gene>();
        }

        public bool isEmpty()
        {
            if (_genes.Count == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Every matching ID pair is counted, so duplicates inflate the result. For example, genes
        /// A and A against A give 2.
        /// </summary>
        public int overlap(Subnetwork sn)
        {
            int count = 0;
            foreach (Gene thisGene in this.getGenes())
            {
                foreach (Gene snGene in sn.getGenes())
                {
                    if (thisGene.getGeneID() == snGene.getGeneID())
                        count++;
                }
            }
            return count;
        }
    }
}
