cd "$(dirname "$0")"
D=src/Codigo/PreGCM.Web/App_Data/gcm.db
U=http://127.0.0.1:8080/DataPages/Processo_pr__definido.aspx
rm -f $D
sqlite3 $D < ${D%db}sql
sqlite3 $D "INSERT INTO tb_mat_belico VALUES (1, 'Pistola'), (2, 'Colete')"
setsid sh start.sh > /dev/null 2>&1 &
for i in $(seq 60); do curl -sf $U > /dev/null && break; sleep 3; done
P=0
F=0
Testa()
{
	if curl -s "$U?$2" | grep -q "$3" && [ "$(sqlite3 $D 'SELECT group_concat(id_saida || id_mat_belico) FROM tb_item_saida_mat_bel')" = 71,72 ]
	then P=$((P + 1))
	else F=$((F + 1)); echo "falhou: $1"
	fi
}
Testa "lança os materiais existentes" "PARAM_FILTRO=7&MATERIAIS=1,2,9" sucesso
Testa "exige a saída" "MATERIAIS=1" "Saída não informada"
Testa "desfaz tudo num erro" "PARAM_FILTRO=8&MATERIAIS=1,x" "correct format"
kill -- -$!
echo "$P passed, $F failed"
[ $F = 0 ]
