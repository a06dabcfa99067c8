<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UserUpload.aspx.cs" Inherits="manage_Flex_UserUpload" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>上传文件</title></head>
<body>
<form id="form1" runat="server">
    <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
</form>
</body>
</html>
