<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddComClass.aspx.cs" Inherits="manage_Component_AddComClass" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>分类组件</title></head>
<body>
<form id="form1" runat="server">
    <p><a href="ComClassManage.aspx">分类组件管理</a> &gt;&gt; <asp:Literal ID="Literal1" runat="server" /></p>
    <h2><asp:Label ID="LblTitle" runat="server" Text="添加分类组件" /></h2>
    <p>分类名称：<asp:TextBox ID="txt_Name" runat="server" /></p>
    <p>排序号：<asp:TextBox ID="txt_OrderNum" runat="server" /></p>
    <p>说明：<asp:TextBox ID="txt_Remark" runat="server" TextMode="MultiLine" /></p>
    <p><asp:Button ID="btnSave" runat="server" Text="添加分类组件" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>
