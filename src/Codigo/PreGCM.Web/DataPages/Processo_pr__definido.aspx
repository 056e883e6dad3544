<%@ Page Language="C#" Src="Processo_pr__definido.aspx.cs" Inherits="gcmenterprise.DataPages.Processo_pr__definido" %>
<script runat="server">
	void Page_Load(object sender, EventArgs e)
	{
		ExecutePreDefProcess();
	}
</script>
<form runat="server"><asp:Label ID="ErrorLabel" runat="server" /></form>
