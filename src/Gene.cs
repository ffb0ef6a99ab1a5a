/*
 * Holds one gene as a fixed three-slot string record of ID, name and score, with the score kept as
 * text and each slot read by its own getter. Two genes count as equal when their IDs match.
 */
using System;
using System.Collections.Generic;

namespace SNet_V2._0.Module
{
    class Gene : IEquatable<Gene>
    {
        private String[] _gene = new String[3];

        public Gene()
        {
        }

        /// <summary>
        /// The list must hold at least three items. Only the first three are copied.
        /// </summary>
        public Gene(List<String> gene)
        {
            for (int i = 0; i < 3; i++)
                _gene[i] = gene[i];
        }

        public Gene(String gene_id, String gene_name, String gScore)
        {
            _gene[0] = gene_id;
            _gene[1] = gene_name;
            _gene[2] = gScore;
        }

        public String[] getGene()
        {
            return _gene;
        }

        public String getGeneID()
        {
            return _gene[0];
        }

        public String getGeneName()
        {
            return _gene[1];
        }

        public String getGScore()
        {
            return _gene[2];
        }
        
        /// <summary>
        /// Only the ID slots are compared, by string value, so genes with different names or scores
        /// still match. The other gene must not be null.
        /// </summary>
        public bool Equals(Gene other)
        {
            if (_gene[0] == other._gene[0])
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
