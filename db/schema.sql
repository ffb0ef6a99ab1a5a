-- Tables as src/Logic.cs reads them (select * by column position).
CREATE DATABASE IF NOT EXISTS pathwayapi;
USE pathwayapi;

-- Column 0 gene id (as in pathway_genes and pathway_rs), column 1 gene name (as in the phenotype tables).
DROP TABLE IF EXISTS gene_mapping;
CREATE TABLE gene_mapping (gene_id VARCHAR(32) NOT NULL, gene_name VARCHAR(64) NOT NULL);

-- The genes of each pathway; pathway ids run 0..397.
DROP TABLE IF EXISTS pathway_genes;
CREATE TABLE pathway_genes (pathway_id INT NOT NULL, gene_id VARCHAR(32) NOT NULL, KEY (pathway_id));

-- The relations of each pathway: exactly these 4 columns (the code appends gene names and scores after them).
DROP TABLE IF EXISTS pathway_rs;
CREATE TABLE pathway_rs (pathway_id INT NOT NULL, gene_id1 VARCHAR(32) NOT NULL, gene_id2 VARCHAR(32) NOT NULL, relation VARCHAR(32) NOT NULL, KEY (pathway_id));

-- One table a phenotype, in GEO's GDS value-table layout: ID_REF, IDENTIFIER (gene name), then one numeric
-- column a sample (so the sample start column is 3). Per sample the genes with the lowest values rank top.
CREATE DATABASE IF NOT EXISTS fyp;
USE fyp;

DROP TABLE IF EXISTS genechip_disease;
CREATE TABLE genechip_disease (ID_REF VARCHAR(32) NOT NULL, IDENTIFIER VARCHAR(64) NOT NULL,
    GSM1 DOUBLE NOT NULL, GSM2 DOUBLE NOT NULL, GSM3 DOUBLE NOT NULL, GSM4 DOUBLE NOT NULL, GSM5 DOUBLE NOT NULL, GSM6 DOUBLE NOT NULL, GSM7 DOUBLE NOT NULL, GSM8 DOUBLE NOT NULL, GSM9 DOUBLE NOT NULL, GSM10 DOUBLE NOT NULL);

DROP TABLE IF EXISTS genechip_normal;
CREATE TABLE genechip_normal (ID_REF VARCHAR(32) NOT NULL, IDENTIFIER VARCHAR(64) NOT NULL,
    GSM11 DOUBLE NOT NULL, GSM12 DOUBLE NOT NULL, GSM13 DOUBLE NOT NULL, GSM14 DOUBLE NOT NULL, GSM15 DOUBLE NOT NULL, GSM16 DOUBLE NOT NULL, GSM17 DOUBLE NOT NULL, GSM18 DOUBLE NOT NULL, GSM19 DOUBLE NOT NULL, GSM20 DOUBLE NOT NULL);
