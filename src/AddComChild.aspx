<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddComChild.aspx.cs" Inherits="manage_Component_AddComChild" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>子类组件</title></head>
<body>
<form id="form1" runat="server">
    <p><a href="ComTypeManage.aspx">子类组件管理</a> &gt;&gt; <asp:Literal ID="Literal1" runat="server" /></p>
    <h2><asp:Label ID="LblTitle" runat="server" Text="添加子类组件" /></h2>
    <p>所属分类：<asp:DropDownList ID="ParentTitle" runat="server" OnSelectedIndexChanged="ParentTitle_SelectedIndexChanged" /></p>
    <p>组件名称：<asp:TextBox ID="txt_Name" runat="server" /></p>
    <p>排序号：<asp:TextBox ID="txt_OrderNum" runat="server" /></p>
    <p>说明：<asp:TextBox ID="txt_Remark" runat="server" TextMode="MultiLine" /></p>
    <p><asp:Button ID="btnSave" runat="server" Text="添加子类组件" OnClick="btnSave_Click" />
       <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" /></p>
</form>
</body>
</html>
