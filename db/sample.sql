-- Small made-up sample (not downloaded) for db/schema.sql; db/setup.sh loads it.
-- 30 genes G1..G30 (ids hsa:1..hsa:30); 10 disease and 10 normal samples (so a permutation round
--   rarely puts all the samples of one phenotype on one side); a value is the gene's rank in its sample.
-- G1..G10 rank top in every sample and sit in every pathway 0..397 with no relation between them, so each
--   permutation round forms 3980 random subnetworks and a Run needs two rounds.
-- G12, G14, G15 rank top (11-13) in every disease sample only: the disease genes. G13 ranks last everywhere.
--   Pathways 380 and 381 hold the chain G12-G13-G14-G15: a Run finds {G14, G15} and {G12} in each, and Merge
--   joins them through G13. G16 ranks 16 in the disease samples (top at alpha 2 = 20, not at alpha = 15) and
--   is related to G15 in pathway 380, for Extend.
-- G11 ranks 11 in every normal sample (pathway 5). The other genes rank top in half of the samples at most.
USE pathwayapi;

INSERT INTO gene_mapping (gene_id, gene_name) SELECT CONCAT('hsa:', seq), CONCAT('G', seq) FROM seq_1_to_30;

INSERT INTO pathway_genes (pathway_id, gene_id) SELECT p.seq, CONCAT('hsa:', g.seq) FROM seq_0_to_397 p, seq_1_to_10 g;
INSERT INTO pathway_genes (pathway_id, gene_id) VALUES
(5, 'hsa:11'),
(380, 'hsa:12'), (380, 'hsa:13'), (380, 'hsa:14'), (380, 'hsa:15'), (380, 'hsa:16'),
(381, 'hsa:12'), (381, 'hsa:13'), (381, 'hsa:14'), (381, 'hsa:15');

INSERT INTO pathway_rs (pathway_id, gene_id1, gene_id2, relation) VALUES
(380, 'hsa:12', 'hsa:13', 'activation'), (380, 'hsa:13', 'hsa:14', 'activation'), (380, 'hsa:14', 'hsa:15', 'binding'), (380, 'hsa:16', 'hsa:15', 'inhibition'),
(381, 'hsa:12', 'hsa:13', 'activation'), (381, 'hsa:13', 'hsa:14', 'activation'), (381, 'hsa:14', 'hsa:15', 'binding');

USE fyp;

INSERT INTO genechip_disease (ID_REF, IDENTIFIER, GSM1, GSM2, GSM3, GSM4, GSM5, GSM6, GSM7, GSM8, GSM9, GSM10) VALUES
('1001_at', 'G1', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
('1002_at', 'G2', 2, 2, 2, 2, 2, 2, 2, 2, 2, 2),
('1003_at', 'G3', 3, 3, 3, 3, 3, 3, 3, 3, 3, 3),
('1004_at', 'G4', 4, 4, 4, 4, 4, 4, 4, 4, 4, 4),
('1005_at', 'G5', 5, 5, 5, 5, 5, 5, 5, 5, 5, 5),
('1006_at', 'G6', 6, 6, 6, 6, 6, 6, 6, 6, 6, 6),
('1007_at', 'G7', 7, 7, 7, 7, 7, 7, 7, 7, 7, 7),
('1008_at', 'G8', 8, 8, 8, 8, 8, 8, 8, 8, 8, 8),
('1009_at', 'G9', 9, 9, 9, 9, 9, 9, 9, 9, 9, 9),
('1010_at', 'G10', 10, 10, 10, 10, 10, 10, 10, 10, 10, 10),
('1011_at', 'G11', 27, 27, 27, 27, 27, 27, 27, 27, 27, 27),
('1012_at', 'G12', 11, 11, 11, 11, 11, 11, 11, 11, 11, 11),
('1013_at', 'G13', 30, 30, 30, 30, 30, 30, 30, 30, 30, 30),
('1014_at', 'G14', 12, 12, 12, 12, 12, 12, 12, 12, 12, 12),
('1015_at', 'G15', 13, 13, 13, 13, 13, 13, 13, 13, 13, 13),
('1016_at', 'G16', 16, 16, 16, 16, 16, 16, 16, 16, 16, 16),
('1017_at', 'G17', 14, 14, 14, 14, 14, 21, 21, 21, 21, 21),
('1018_at', 'G18', 21, 21, 21, 21, 21, 14, 14, 14, 14, 14),
('1019_at', 'G19', 15, 15, 15, 15, 15, 22, 22, 22, 22, 22),
('1020_at', 'G20', 22, 22, 22, 22, 22, 15, 15, 15, 15, 15),
('1021_at', 'G21', 17, 17, 17, 17, 17, 23, 23, 23, 23, 23),
('1022_at', 'G22', 23, 23, 23, 23, 23, 17, 17, 17, 17, 17),
('1023_at', 'G23', 18, 18, 18, 18, 18, 24, 24, 24, 24, 24),
('1024_at', 'G24', 24, 24, 24, 24, 24, 18, 18, 18, 18, 18),
('1025_at', 'G25', 19, 19, 19, 19, 19, 25, 25, 25, 25, 25),
('1026_at', 'G26', 25, 25, 25, 25, 25, 19, 19, 19, 19, 19),
('1027_at', 'G27', 20, 20, 20, 20, 20, 26, 26, 26, 26, 26),
('1028_at', 'G28', 26, 26, 26, 26, 26, 20, 20, 20, 20, 20),
('1029_at', 'G29', 28, 28, 28, 28, 28, 28, 28, 28, 28, 28),
('1030_at', 'G30', 29, 29, 29, 29, 29, 29, 29, 29, 29, 29);

INSERT INTO genechip_normal (ID_REF, IDENTIFIER, GSM11, GSM12, GSM13, GSM14, GSM15, GSM16, GSM17, GSM18, GSM19, GSM20) VALUES
('1001_at', 'G1', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
('1002_at', 'G2', 2, 2, 2, 2, 2, 2, 2, 2, 2, 2),
('1003_at', 'G3', 3, 3, 3, 3, 3, 3, 3, 3, 3, 3),
('1004_at', 'G4', 4, 4, 4, 4, 4, 4, 4, 4, 4, 4),
('1005_at', 'G5', 5, 5, 5, 5, 5, 5, 5, 5, 5, 5),
('1006_at', 'G6', 6, 6, 6, 6, 6, 6, 6, 6, 6, 6),
('1007_at', 'G7', 7, 7, 7, 7, 7, 7, 7, 7, 7, 7),
('1008_at', 'G8', 8, 8, 8, 8, 8, 8, 8, 8, 8, 8),
('1009_at', 'G9', 9, 9, 9, 9, 9, 9, 9, 9, 9, 9),
('1010_at', 'G10', 10, 10, 10, 10, 10, 10, 10, 10, 10, 10),
('1011_at', 'G11', 11, 11, 11, 11, 11, 11, 11, 11, 11, 11),
('1012_at', 'G12', 29, 29, 29, 29, 29, 29, 29, 29, 29, 29),
('1013_at', 'G13', 30, 30, 30, 30, 30, 30, 30, 30, 30, 30),
('1014_at', 'G14', 28, 28, 28, 28, 28, 28, 28, 28, 28, 28),
('1015_at', 'G15', 27, 27, 27, 27, 27, 27, 27, 27, 27, 27),
('1016_at', 'G16', 26, 26, 26, 26, 26, 26, 26, 26, 26, 26),
('1017_at', 'G17', 20, 20, 20, 20, 20, 20, 20, 20, 20, 20),
('1018_at', 'G18', 21, 21, 21, 21, 21, 21, 21, 21, 21, 21),
('1019_at', 'G19', 22, 22, 22, 22, 22, 22, 22, 22, 22, 22),
('1020_at', 'G20', 23, 23, 23, 23, 23, 23, 23, 23, 23, 23),
('1021_at', 'G21', 12, 12, 12, 12, 12, 16, 16, 16, 16, 16),
('1022_at', 'G22', 16, 16, 16, 16, 16, 12, 12, 12, 12, 12),
('1023_at', 'G23', 13, 13, 13, 13, 13, 17, 17, 17, 17, 17),
('1024_at', 'G24', 17, 17, 17, 17, 17, 13, 13, 13, 13, 13),
('1025_at', 'G25', 14, 14, 14, 14, 14, 18, 18, 18, 18, 18),
('1026_at', 'G26', 18, 18, 18, 18, 18, 14, 14, 14, 14, 14),
('1027_at', 'G27', 15, 15, 15, 15, 15, 19, 19, 19, 19, 19),
('1028_at', 'G28', 19, 19, 19, 19, 19, 15, 15, 15, 15, 15),
('1029_at', 'G29', 24, 24, 24, 24, 24, 24, 24, 24, 24, 24),
('1030_at', 'G30', 25, 25, 25, 25, 25, 25, 25, 25, 25, 25);
