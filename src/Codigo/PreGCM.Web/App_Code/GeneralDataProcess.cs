/*
 * A base page creates its data provider during OnInit, before the base page's own initialisation
 * runs. It also reports outcomes through ErrorLabel. The provider and item classes carry a
 * provider name, a database alias, a table name and a collection of validation errors.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace gcmenterprise.Main
{
	public abstract class GeneralDataProcess : Page
	{
		protected Label ErrorLabel;

		public abstract string FormID { get; }
		public abstract string PageName { get; }
		public abstract void CreateProvider();
		public abstract void ShowFormulas();
		public abstract void GetScreenFieldsValues();
		public abstract GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);

		protected override void OnInit(EventArgs e)
		{
			// This call comes before base.OnInit, so the provider already exists when later
			// lifecycle steps use it.
			CreateProvider();
			base.OnInit(e);
		}

		protected virtual void OnProcessSucceeded()
		{
			ErrorLabel.Text = "Processo executado com sucesso";
		}

		protected virtual void OnProcessFailed()
		{
		}

		protected void ShowErrors(NameValueCollection Errors)
		{
			// Each message is added after the label's current text and followed by an HTML line
			// break; an empty collection leaves the label unchanged.
			foreach (string Chave in Errors)
				ErrorLabel.Text += Errors[Chave] + "<br/>";
		}
	}

	public class GeneralDataProvider
	{
		public string Name;
	}

	public class GeneralDataProviderItem
	{
		public NameValueCollection Errors = new NameValueCollection();
		public string DataBaseAlias;
		public string TableName;

		public GeneralDataProviderItem()
		{
		}

		public GeneralDataProviderItem(string DataBaseAlias, string TableName)
		{
			this.DataBaseAlias = DataBaseAlias;
			this.TableName = TableName;
		}
	}
}
