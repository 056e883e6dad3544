CREATE TABLE tb_mat_belico (id INTEGER PRIMARY KEY, descricao TEXT);
CREATE TABLE tb_item_saida_mat_bel (id INTEGER PRIMARY KEY, id_saida INTEGER, id_mat_belico INTEGER);
