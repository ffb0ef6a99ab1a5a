/*
 * Records one link between two genes inside a pathway, together with a relation value kept as
 * text. The gene names are stored but left out of both the array view and the string view.
 */
using System;

namespace SNet_V2._0.Module
{
    class GeneRelation
    {
        private String _pathway_id;
        private String _gene_id1;
        private String _gene_id2;
        private String _gene_name1;
        private String _gene_name2;
        private String _rs;

        public GeneRelation(String pathway_id, String gene_id1, String gene_id2, String rs, String gene_name1, String gene_name2)
        {
            _pathway_id = pathway_id;
            _gene_id1 = gene_id1;
            _gene_id2 = gene_id2;
            _rs = rs;
            _gene_name1 = gene_name1;
            _gene_name2 = gene_name2;
        }

        public String[] getRelation()
        {
            // The order is pathway ID, first gene ID, second gene ID, then the relation value.
            String[] relation = { _pathway_id, _gene_id1, _gene_id2, _rs };
            return relation;
        }

        public String getRelationString()
        {
            // The same four fields are joined by single spaces, so "p", "g1", "g2" and "r" give "p
            // g1 g2 r".
            String relation = _pathway_id + " ";
            relation += _gene_id1 + " ";
            relation += _gene_id2 + " ";
            relation += _rs;
            return relation;
        }

        public String getPathwayID()
        {
            return _pathway_id;
        }
    }
}
