/*
 * Two item types fix the material and exit-item table names. The process provider checks
 * PARAM_FILTRO, then copies each material id listed in MATERIAIS into the item table under that
 * exit id. All inserts share one transaction on one connection. AliasVariables must be set before
 * either method runs.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using gcmenterprise.Main;
namespace gcmenterprise.DataProviders
{
	public class gcm_tb_mat_belicoItem : GeneralDataProviderItem
	{
		public gcm_tb_mat_belicoItem(string DataBaseAlias) : base(DataBaseAlias, "tb_mat_belico")
		{
		}
	}

	public class gcm_tb_item_saida_mat_belItem : GeneralDataProviderItem
	{
		public gcm_tb_item_saida_mat_belItem(string DataBaseAlias) : base(DataBaseAlias, "tb_item_saida_mat_bel")
		{
		}
	}

	public class Processo_pr__definidoProcessProvider
	{
		public Dictionary<string, object> AliasVariables;
		private GeneralDataProcess Page;

		public Processo_pr__definidoProcessProvider(GeneralDataProcess Page)
		{
			this.Page = Page;
		}

		public void Validate(GeneralDataProviderItem Item)
		{
			// Only the empty string is rejected here; a non-numeric value passes this check and
			// makes int.Parse throw later.
			if (AliasVariables["PARAM_FILTRO"].ToString() == "")
				Item.Errors.Add("PARAM_FILTRO", "Saída não informada");
		}

		/// <summary>
		/// Lança cada material existente como item da saída, numa só transação
		/// </summary>
		public void ExecutePreDefinedProcess()
		{
			GeneralDataProviderItem Materiais = Page.GetDataProviderItem(new GeneralDataProvider { Name = "lancar_material" });
			GeneralDataProviderItem Itens = Page.GetDataProviderItem(new GeneralDataProvider { Name = "AUX_tb_mat_belico_tb_item_saida_mat_bel" });
			// The connection comes from the materials item's alias, and the item-table inserts
			// also run over it.
			ConnectionStringSettings Banco = ConfigurationManager.ConnectionStrings[Materiais.DataBaseAlias];
			using (DbConnection Conexao = DbProviderFactories.GetFactory(Banco.ProviderName).CreateConnection())
			{
				Conexao.ConnectionString = Banco.ConnectionString;
				Conexao.Open();
				DbCommand Comando = Conexao.CreateCommand();
				Comando.Transaction = Conexao.BeginTransaction();
				int Saida = int.Parse(AliasVariables["PARAM_FILTRO"].ToString());
				// For example, MATERIAIS "3,7" with PARAM_FILTRO "12" runs two inserts with
				// id_saida 12; an id with no matching material row inserts nothing.
				foreach (string Id in AliasVariables["MATERIAIS"].ToString().Split(','))
				{
					Comando.CommandText = string.Format("INSERT INTO {0} (id_saida, id_mat_belico) SELECT {1}, id FROM {2} WHERE id = {3}", Itens.TableName, Saida, Materiais.TableName, int.Parse(Id));
					Comando.ExecuteNonQuery();
				}
				// The commit is reached only after every insert succeeds.
				Comando.Transaction.Commit();
			}
		}
	}
}
