<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="manage_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
    <h2>管理员登录</h2>
    <p>用户名：<asp:TextBox ID="txt_UserName" runat="server" /></p>
    <p>密　码：<asp:TextBox ID="txt_Password" runat="server" TextMode="Password" /></p>
    <p><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /></p>
    <asp:Label ID="LblMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
