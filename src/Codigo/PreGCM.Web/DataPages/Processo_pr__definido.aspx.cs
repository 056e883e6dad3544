/*
 * Runs a fixed server-side process from a web page using two inputs, PARAM_FILTRO and MATERIAIS.
 * Each input is taken from the query string, then from session state, and then from a default. The
 * values are handed to the page provider as alias variables. The provider validates them before
 * the process runs, and the page reports either success or the collected errors. The page also
 * supplies a data item type for each of two named sub-providers.
 */
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using gcmenterprise.Main;
using gcmenterprise.DataProviders;
namespace gcmenterprise.DataPages
{
	public partial class Processo_pr__definido : GeneralDataProcess
	{
		public string PARAM_FILTRO="";
		public string MATERIAIS="";

		private Processo_pr__definidoProcessProvider PageProvider;

        /// <summary>
        /// Declaracao do objeto Profile
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return base.Context.Profile as System.Web.Profile.DefaultProfile;
            }
        }
        /// <summary>
        /// Declaracao do objeto ApplicationInstance
        /// </summary>
        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return base.Context.ApplicationInstance as ASP.global_asax;
            }
        }
        /// <summary>
        /// Identificador do Formulário
        /// </summary>
        public override string FormID
        {
            get
            {
                return "29315";
            }
        }
        /// <summary>
        /// Nome do Arquivo
        /// </summary>
        public override string PageName
        {
            get
            {
                return "Processo_pr__definido.aspx";
            }
        }


		//========= Funcoes e Rotinas
		
		public override void CreateProvider()
		{
			//Inicializando o provedor fixo da página
			PageProvider = new Processo_pr__definidoProcessProvider(this);
		}

		/// <summary>
		/// The query string wins over session state. A missing session key makes ToString throw on
		/// null, and the empty catch swallows that. Both fields are set before base.OnInit runs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//Resgatando campo PARAM_FILTRO
			PARAM_FILTRO = HttpContext.Current.Request.QueryString["PARAM_FILTRO"];

			if (string.IsNullOrEmpty(PARAM_FILTRO))
			{
				try { PARAM_FILTRO = HttpContext.Current.Session["PARAM_FILTRO"].ToString(); } catch {}
			}

			if (string.IsNullOrEmpty(PARAM_FILTRO)) 	PARAM_FILTRO="";

			//Resgatando campo MATERIAIS
			MATERIAIS = HttpContext.Current.Request.QueryString["MATERIAIS"];

			if (string.IsNullOrEmpty(MATERIAIS))
			{
				try { MATERIAIS = HttpContext.Current.Session["MATERIAIS"].ToString(); } catch {}
			}

			// If MATERIAIS is in neither the query string nor the session, it becomes "0".
			// PARAM_FILTRO falls back to an empty string instead.
			if (string.IsNullOrEmpty(MATERIAIS)) 	MATERIAIS="0";

			base.OnInit(e);
		}

		public override void ShowFormulas() 
		{
		}

		public override void GetScreenFieldsValues() 
		{
			// A fresh dictionary is built on every call, so calling it again never makes Add throw
			// on a duplicate key.
			PageProvider.AliasVariables = new Dictionary<string, object>();
						PageProvider.AliasVariables.Add( "PARAM_FILTRO" , PARAM_FILTRO );
						PageProvider.AliasVariables.Add( "MATERIAIS" , MATERIAIS );

		}

		/// <summary>
		/// Inputs are gathered first, then validated, and the process runs only when validation
		/// produced no errors.
		/// </summary>
		public void ExecutePreDefProcess()
		{
			try
			{
				GetScreenFieldsValues();

				//Validando viewstate
				GeneralDataProviderItem viewstate = new GeneralDataProviderItem();
				PageProvider.Validate(viewstate);

				bool Validado = (viewstate.Errors.Count == 0);
				
				if (Validado)
				{
					// Clears any earlier error text when a label is present.
					if (this.ErrorLabel != null)
						this.ErrorLabel.Text = "";

					PageProvider.ExecutePreDefinedProcess();

					OnProcessSucceeded();
				}
				else
					ShowErrors(viewstate.Errors);
			}
			catch(Exception Ex)
			{
				// Any exception from gathering, validating or executing is shown as a single
				// "Error" entry carrying its message.
				OnProcessFailed();

				NameValueCollection Errors = new NameValueCollection();
				Errors.Add("Error", Ex.Message);

				ShowErrors(Errors);
			}
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Returns an item type for each known provider name, and null for any other name.
			if (Provider.Name == "lancar_material") 
			{
				return new gcm_tb_mat_belicoItem("gcm");
			}

			if (Provider.Name == "AUX_tb_mat_belico_tb_item_saida_mat_bel") 
			{
				return new gcm_tb_item_saida_mat_belItem("gcm");
			}

			return null;
		}
		

	}
}
